/*
 * Exposes one embedded Crystal Reports layout as a typed ReportClass. The two resource name
 * properties identify the .rpt file the base class works with. The remaining properties return
 * that report's sections and parameter fields by fixed position. CachedNCREPORT in the same
 * namespace creates instances with new and copies its own Site onto them. Each accessor reads the
 * report definition on every call and stores nothing, so the hard-coded positions must stay in
 * step with the order inside NCREPORT.rpt.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Loading, data binding and export come from ReportClass; this subclass only adds fixed names
    /// and positions for one report file.
    /// </summary>
    public class NCREPORT : ReportClass {
        
        /// <summary>
        /// The constructor does no work of its own, so all setup is left to the base class.
        /// </summary>
        public NCREPORT() {
        }
        
        /// <summary>
        ///Gets the filename of the report.
        ///</summary>
        public override string ResourceName {
            // Short file name of the report; the setter discards any value, so the name stays the
            // same for every instance.
            get {
                return "NCREPORT.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always returns true; the empty setter means assigning false has no effect.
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
            // Namespace-qualified name of the embedded report; if the .rpt file or the
            // POS.JALNOREX namespace is renamed, this string must change with it, or the report
            // resource no longer matches.
            get {
                return "POS.JALNOREX.NCREPORT.rpt";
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
                // Index 0 is the first section in the report's layout order. Each accessor below
                // hard-codes one position, so inserting, deleting or reordering sections in
                // NCREPORT.rpt shifts which section each property returns.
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
        ///Gets the GroupHeaderSection3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                // Group headers occupy indexes 4 to 6, and their names don't follow numeric order:
                // GroupHeaderSection3 sits at 4, GroupHeaderSection1 at 5 and GroupHeaderSection2
                // at 6. Go by the index, not by the number in the name.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        ///Gets the GroupHeaderSection1 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        ///Gets the GroupHeaderSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        ///Gets the Section3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // Section3 at index 7 lies between the last group header (6) and the first group
                // footer (8).
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection2 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                // Group footers run from index 8 to 11 in the order 2, 1, 3, 4. That is four
                // footers against only three group headers, so footer numbers can't be paired with
                // header numbers by name.
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection1 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection3 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        /// <summary>
        ///Gets the GroupFooterSection4 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        ///Gets the Section4 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                // Section4 and Section5 take the last two positions, 12 and 13, after every group
                // footer.
                return this.ReportDefinition.Sections[12];
            }
        }
        
        /// <summary>
        ///Gets the Section5 section.
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 13 is the highest of the 14 sections this class names; no accessor covers
                // a later index.
                return this.ReportDefinition.Sections[13];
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
                // Parameters are taken by position in DataDefinition.ParameterFields, from 0 to 2.
                // If the report's parameter list is reordered, Parameter_FIRM would return
                // whichever field then sits first.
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
                // Index 1 here matches index 1 in NCTHERMALREPORT, so code that fills
                // Parameter_HEADER works the same way for both report classes.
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
                // Index 2 is the last parameter this class exposes; no field keeps the result, so
                // each get reads the collection again.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        #endregion
    }
}
