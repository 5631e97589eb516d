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
    public class CachedNCTHERMALREPORT : Component, ICachedReport {
        
        /// <summary>
        /// Constructs a new instance of the CachedNCTHERMALREPORT class.
        /// </summary>        
        public CachedNCTHERMALREPORT() {
        }
        
        /// <summary>
        /// Determines if the cached report document can be shared across client sessions.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                // Always true, so the cache manager may reuse one generated thermal report; the
                // setter discards any assignment.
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
                // Always false, so each scoped instance opens its own datasource logon rather than
                // sharing the generating one.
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
                // Shared library timeout, so expiry matches the other cached reports here.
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
            NCTHERMALREPORT rpt = new NCTHERMALREPORT();
            // Gives the report this component's container Site; it is null when the wrapper is not
            // sited.
            rpt.Site = Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns a value used to segment the cached reports returned by the cached report manager, a null value
        /// will share the cached report document across all users.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Null shares one cache entry across all users, so the cached output must not vary per
            // user.
            return null;
        }
    }
}
