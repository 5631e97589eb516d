/*
 * Typed wrapper around the embedded OrderTypeItemSaleReport.rpt layout; the engine loads it by
 * FullResourceName, and the properties expose five sections and four parameter fields purely by
 * index, so they stay correct only while the layout keeps the same band and parameter order.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Summary description for OrderTypeItemSaleReport.
    ///</summary>
    public class OrderTypeItemSaleReport : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public OrderTypeItemSaleReport() {
        }
        
        /// <summary>
        /// Fixed short resource name; assigning to it has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "OrderTypeItemSaleReport.rpt";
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
        /// Namespace-qualified manifest resource name; it must match the name under which the build
        /// embeds the file, or the layout cannot be found.
        /// </summary>
        public override string FullResourceName {
            get {
                return @"POS.JALNOREX.OrderTypeItemSaleReport.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// The report footer is at 3 and the page footer at 4, after the detail at 2; these
        /// positions come from the layout, not from the property names.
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
        /// First parameter field, index 0; callers reach it here to set a value before the report
        /// runs.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Index 1; inserting a parameter ahead of it in the layout would make this property return
        /// a different field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RPHEAD {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Index 2, read from DataDefinition.ParameterFields on every access rather than kept in a
        /// field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Header {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Index 3, the last of the four; the layout must define at least four parameters for this
        /// lookup to succeed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }
}
