/*
 * Typed wrapper around the embedded NCR1.rpt Crystal Reports layout; it pins the resource names
 * the engine loads it by and exposes the five sections by position, with no parameter field
 * properties.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Summary description for NCR1.
    ///</summary>
    public class NCR1 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public NCR1() {
        }
        
        /// <summary>
        /// The setter ignores assignments, so the short resource name cannot be changed at run
        /// time.
        /// </summary>
        public override string ResourceName {
            get {
                return "NCR1.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Must equal the manifest name the build gives the embedded file, namespace included;
        /// moving NCR1.rpt to another folder or namespace means changing this string.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"POS.JALNOREX.NCR1.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Indices map to band order in the layout: 0 report header, 1 page header, 2 detail, 3
        /// report footer, 4 page footer; each access looks the section up again in
        /// ReportDefinition.Sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
