/*
 * Gives the Crystal Reports caching layer a way to create GT3_K2 reports through ICachedReport.
 * Its settings are constants: caching is on, database logon info is not shared, and the timeout is
 * CachedReportConstants.DEFAULT_TIMEOUT. The setters discard what they are given.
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
    ///Summary description for CachedGT3_K2.
    ///</summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGT3_K2 : Component, ICachedReport {
        
        public CachedGT3_K2() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assignments are dropped, so IsCacheable cannot be switched off from outside.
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
            // Setting a different timeout has no effect, and DEFAULT_TIMEOUT is still returned.
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each call builds a new GT3_K2 and passes on this component's Site before returning it as
        /// a ReportDocument.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            GT3_K2 rpt = new GT3_K2();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for any request, so no custom key is provided.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            return null;
        }
    }
}
