namespace SPF_Logger.Web.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class WSS_LoggingEntities : global::System.Data.Objects.ObjectContext
    {
        #region Private Fields
    
        private global::System.Data.Objects.ObjectSet<NTEventLog> _NTEventLogs;
        private global::System.Data.Objects.ObjectSet<RequestUsage> _RequestUsages;
        private global::System.Data.Objects.ObjectSet<TimerJobUsage> _TimerJobUsages;
        private global::System.Data.Objects.ObjectSet<ULSTraceLog> _ULSTraceLogs;

        #endregion

        #region Constructors
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public WSS_LoggingEntities() :
            base("name=WSS_LoggingEntities", "WSS_LoggingEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public WSS_LoggingEntities(string connectionString) : 
                base(connectionString, "WSS_LoggingEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public WSS_LoggingEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "WSS_LoggingEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<NTEventLog> NTEventLogs
        {
            get
            {
                if ((this._NTEventLogs == null))
                {
                    this._NTEventLogs = base.CreateObjectSet<NTEventLog>("NTEventLogs");
                }
                return this._NTEventLogs;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<RequestUsage> RequestUsages
        {
            get
            {
                if ((this._RequestUsages == null))
                {
                    this._RequestUsages = base.CreateObjectSet<RequestUsage>("RequestUsages");
                }
                return this._RequestUsages;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<TimerJobUsage> TimerJobUsages
        {
            get
            {
                if ((this._TimerJobUsages == null))
                {
                    this._TimerJobUsages = base.CreateObjectSet<TimerJobUsage>("TimerJobUsages");
                }
                return this._TimerJobUsages;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ULSTraceLog> ULSTraceLogs
        {
            get
            {
                if ((this._ULSTraceLogs == null))
                {
                    this._ULSTraceLogs = base.CreateObjectSet<ULSTraceLog>("ULSTraceLogs");
                }
                return this._ULSTraceLogs;
            }
        }

        #endregion
    
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NTEventLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNTEventLogs(NTEventLog nTEventLog)
        {
            base.AddObject("NTEventLogs", nTEventLog);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the RequestUsages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRequestUsages(RequestUsage requestUsage)
        {
            base.AddObject("RequestUsages", requestUsage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the TimerJobUsages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimerJobUsages(TimerJobUsage timerJobUsage)
        {
            base.AddObject("TimerJobUsages", timerJobUsage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ULSTraceLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToULSTraceLogs(ULSTraceLog uLSTraceLog)
        {
            base.AddObject("ULSTraceLogs", uLSTraceLog);
        }

        #endregion

    }
}
