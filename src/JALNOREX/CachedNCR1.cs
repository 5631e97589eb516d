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
    public class CachedNCR1 : Component, ICachedReport {
        
        /// <summary>
        /// Constructs a new instance of the CachedNCR1 class.
        /// </summary>        
        public CachedNCR1() {
        }
        
        /// <summary>
        /// Determines if the cached report document can be shared across client sessions.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always true whatever is assigned, so the cache manager may keep one generated
            // document and hand out scoped instances of it instead of building a new report each
            // time.
            get {
                return true;
            }
            // The setter discards the value, so designer or code assignments cannot turn caching
            // off; override the property in a subclass to change it.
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
                // Always false, so each scoped instance retrieved from the cache gets its own
                // datasource connection and logon details rather than reusing those of the
                // generating request.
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
                // Expiry comes from the shared library constant, so this report is regenerated on
                // the same schedule as the other cached reports here.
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
            NCR1 rpt = new NCR1();
            // Passing the component's Site gives the new report the same designer or container
            // context as this wrapper; outside a container Site is null and the report is unsited.
            rpt.Site = Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns a value used to segment the cached reports returned by the cached report manager, a null value
        /// will share the cached report document across all users.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Null means one cache entry is shared by every user and request, so nothing
            // user-specific may be baked into the cached document.
            return null;
        }
    }
}
