/*
 * Typed wrapper around a Crystal Reports layout embedded in the assembly: the engine finds the
 * layout through FullResourceName, and the read-only properties return its five sections and one
 * parameter field by position, looked up in ReportDefinition or DataDefinition on each access.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Summary description for GT3_K2.
    ///</summary>
    public class GT3_K2 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public GT3_K2() {
        }
        
        /// <summary>
        /// Assignments are ignored, so the name stays fixed; the file name uses a hyphen where the
        /// class name has an underscore.
        /// </summary>
        public override string ResourceName {
            get {
                return "GT3-K2.rpt";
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
        /// Namespace-qualified manifest resource name; it has to match the name the build gives the
        /// embedded .rpt file, so moving the file or renaming the namespace means editing this
        /// string.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"POS.JALNOREX.GT3-K2.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section indices follow the layout's band order, with the report footer at 3 before the
        /// page footer at 4; reordering bands in the layout would make these properties return the
        /// wrong section.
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
        
        /// <summary>
        /// Parameter field at position 0, the only one this class exposes; if parameters are added
        /// ahead of it or reordered in the layout, this index must follow.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
    }
}
