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
    public class CachedOrderTypeItemSaleReport : Component, ICachedReport {
        
        /// <summary>
        /// Constructs a new instance of the CachedOrderTypeItemSaleReport class.
        /// </summary>        
        public CachedOrderTypeItemSaleReport() {
        }
        
        /// <summary>
        /// Determines if the cached report document can be shared across client sessions.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                // Always true, making the order-type sales report cacheable; the empty setter
                // means this cannot be turned off at runtime.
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
                // Always false, so retrieved instances do not reuse the connection and credentials
                // of the request that generated the cached document.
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
                // Expiry follows the shared library constant, the same as the other wrappers here.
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
            OrderTypeItemSaleReport rpt = new OrderTypeItemSaleReport();
            // Copies this component's Site onto the report so both share one container; with no
            // container it stays null.
            rpt.Site = Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns a value used to segment the cached reports returned by the cached report manager, a null value
        /// will share the cached report document across all users.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Null gives every user the same cache entry, so per-user filtering must not be stored
            // in the cached document.
            return null;
        }
    }
}
