/*
 * Exposes the embedded thermal-layout report as a typed ReportClass, in the same shape as
 * NCREPORT. The resource name properties identify which .rpt file the base class works with. The
 * remaining properties hand out its sections and parameter fields by hard-coded position.
 * CachedNCTHERMALREPORT creates instances with new and copies its Site onto them. The three
 * parameters share NCREPORT's indexes. There are two extra sections, PageHeaderSection2 and
 * GroupFooterSection5, for 16 in all. As a result, many properties with the same name as in
 * NCREPORT point to a different index here.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    /// A separate ReportClass subclass rather than a derivative of NCREPORT, because its section
    /// indexes differ even where the property names match.
    /// </summary>
    public class NCTHERMALREPORT : ReportClass {
        
        /// <summary>
        /// The constructor adds nothing; setup is entirely the base class's.
        /// </summary>
        public NCTHERMALREPORT() {
        }
        
        /// <summary>
        ///Gets the filename of the report.
        ///</summary>
        public override string ResourceName {
            // Fixed short file name; the setter ignores assignments, so it can't be redirected to
            // another file.
            get {
                return "NCTHERMALREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always returns true; setting it has no effect.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        ///Gets the full name of the report.
        ///</summary>
        public override string FullResourceName {
            // Must match the embedded resource name of NCTHERMALREPORT.rpt within the POS.JALNOREX
            // namespace; renaming the file or the namespace without updating this string breaks
            // the match.
            get {
                return "POS.JALNOREX.NCTHERMALREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
        #region Sections
        
        /// <summary>
        ///Gets the ReportHeaderSection3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3 {
            get {
                // Indexes 0 to 3 name the same sections as in NCREPORT. From index 4 onward the
                // extra page header shifts every later same-named section up by one.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        ///Gets the Section1 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        ///Gets the ReportHeaderSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        ///Gets the Section2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        ///Gets the PageHeaderSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                // PageHeaderSection2 at index 4 has no counterpart in NCREPORT. Its presence moves
                // GroupHeaderSection3 from 4 to 5 when compared across the two classes.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        ///Gets the GroupHeaderSection3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                // Group headers occupy indexes 5 to 7 in the name order 3, 1, 2, one place later
                // than in NCREPORT.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        ///Gets the GroupHeaderSection1 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        ///Gets the GroupHeaderSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        ///Gets the Section3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                // Group footers occupy indexes 9 to 13 in the name order 2, 5, 1, 3, 4.
                // GroupFooterSection5 at 10 is the second of these, not the last, so it pushes
                // footers 1, 3 and 4 two places later than in NCREPORT.
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection5 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5 {
            get {
                // GroupFooterSection5 exists only in this report. Code shared with NCREPORT that
                // reaches footers by index would read a different section here.
                return this.ReportDefinition.Sections[10];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection1 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                // GroupFooterSection1 is at 11 here but at 9 in NCREPORT; for example, code
                // passing index 9 would get GroupFooterSection2 from this report.
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return this.ReportDefinition.Sections[12];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection4 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return this.ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        ///Gets the Section4 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                // Section4 and Section5 take the final positions, 14 and 15.
                return this.ReportDefinition.Sections[14];
            }
        }
        
        /// <summary>
        ///Gets the Section5 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 15 is the highest of the 16 sections named here; a layout with fewer
                // sections would leave the later accessors pointing past its end.
                return this.ReportDefinition.Sections[15];
            }
        }
        #endregion
        
        #region Parameter fields
        
        /// <summary>
        ///Gets the Parameter_FIRM parameter field.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
            get {
                // Parameters use the same three positions as in NCREPORT (FIRM 0, HEADER 1, SNO
                // 2), so a value can be set the same way on either report.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        ///Gets the Parameter_HEADER parameter field.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HEADER {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        ///Gets the Parameter_SNO parameter field.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO {
            get {
                // Last exposed parameter. Each get re-reads DataDefinition.ParameterFields, so the
                // result follows the loaded definition's order.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        #endregion
    }
}
