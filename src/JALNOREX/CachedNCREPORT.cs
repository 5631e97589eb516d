namespace POS.JALNOREX {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    
    
    /// <summary>
    /// Wrapper for the report used to manage the generation and refreshing of the
    ///  cached document and the retrieval of scoped instances of the cached report document.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedNCREPORT : Component, ICachedReport {
        
        /// <summary>
        /// Constructs a new instance of the CachedNCREPORT class.
        /// </summary>        
        public CachedNCREPORT() {
        }
        
        /// <summary>
        /// Determines if the cached report document can be shared across client sessions.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always true, so one generated NCREPORT may be cached and handed out as scoped
            // instances; the setter ignores any value.
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Determines if the cached report document can share the datasource connection and login credentials 
        /// that were used to generate the document when a new scoped instance of the report document is retrieved.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Always false, so every scoped instance gets its own datasource logon rather than
                // the one used when the cache was filled.
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Specifies the amount of time before the cached report document expires and needs to be regenerated.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // Shared library constant, so this report expires on the same schedule as the
                // other cached reports.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates a new instance of the ReportDocument used to generate the cached report data. 
        /// The scoped instance of the cached report document will be retrieved from this method
        /// instead of directly invoking the CreateReport method if a valid cached report exists.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            NCREPORT rpt = new NCREPORT();
            // Hands the report this component's Site; when the wrapper is not in a container both
            // are null.
            rpt.Site = Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns a value used to segment the cached reports returned by the cached report manager, a null value
        /// will share the cached report document across all users.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Null keeps one cache entry for all users, so nothing user-specific should end up in
            // the cached report.
            return null;
        }
    }
}
