/*
 * Supplies the Crystal Reports caching layer with new GT3_B26 report instances through
 * ICachedReport. Its caching settings are fixed: reports may be cached, database logon info is not
 * shared, and the timeout is CachedReportConstants.DEFAULT_TIMEOUT. Each setter throws away what
 * it is given.
 */
namespace POS.JALNOREX {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///Summary description for CachedGT3_B26.
    ///</summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGT3_B26 : Component, ICachedReport {
        
        public CachedGT3_B26() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Left empty, so the getter keeps returning true whatever a caller or the designer
            // assigns.
            set {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            // An assigned true is dropped here, so logon info stays unshared.
            set {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Every call builds a separate GT3_B26 and copies this component's Site onto it, so the
        /// report sits in the same container as the component that made it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            GT3_B26 rpt = new GT3_B26();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request is ignored and null is returned for every request, so no customized key is
        /// supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            return null;
        }
    }
}
