using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;

namespace SPF_Logger.Web.Models {
    /// <summary>
    /// Object context for the logging model. Every constructor names the container
    /// WSS_LoggingEntities, which must match the entity container in the model metadata.
    /// </summary>
    public class WSS_LoggingEntities : ObjectContext {
        private ObjectSet<NTEventLog> _NTEventLogs;
        private ObjectSet<RequestUsage> _RequestUsages;
        private ObjectSet<TimerJobUsage> _TimerJobUsages;
        private ObjectSet<ULSTraceLog> _ULSTraceLogs;

        #region Constructors

        /// <summary>
        /// Initializes a new WSS_LoggingEntities object using the connection string found in the 'WSS_LoggingEntities' section of the application configuration file.
        /// </summary>
        public WSS_LoggingEntities() : 
                base("name=WSS_LoggingEntities", "WSS_LoggingEntities") {
            // Lazy loading is switched on in each constructor, so the option holds however the
            // context is built. Keep all three constructors in step.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new WSS_LoggingEntities object.
        /// </summary>
        public WSS_LoggingEntities(string connectionString) : 
                base(connectionString, "WSS_LoggingEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new WSS_LoggingEntities object.
        /// </summary>
        public WSS_LoggingEntities(EntityConnection connection) : 
                base(connection, "WSS_LoggingEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<NTEventLog> NTEventLogs {
            get {
                // The set is built on first access and then reused for the life of this context.
                // The name passed in must equal the entity set name in the model, or creation
                // fails at run time.
                if ((this._NTEventLogs == null)) {
                    this._NTEventLogs = base.CreateObjectSet<NTEventLog>("NTEventLogs");
                }
                return this._NTEventLogs;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RequestUsage> RequestUsages {
            get {
                // Same create-once pattern as NTEventLogs. The name must match the RequestUsages
                // entity set.
                if ((this._RequestUsages == null)) {
                    this._RequestUsages = base.CreateObjectSet<RequestUsage>("RequestUsages");
                }
                return this._RequestUsages;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TimerJobUsage> TimerJobUsages {
            get {
                // Same create-once pattern. The name must match the TimerJobUsages entity set.
                if ((this._TimerJobUsages == null)) {
                    this._TimerJobUsages = base.CreateObjectSet<TimerJobUsage>("TimerJobUsages");
                }
                return this._TimerJobUsages;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ULSTraceLog> ULSTraceLogs {
            get {
                // Same create-once pattern. The name must match the ULSTraceLogs entity set.
                if ((this._ULSTraceLogs == null)) {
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
        public void AddToNTEventLogs(NTEventLog nTEventLog) {
            // AddObject takes the set name as text, so it must match NTEventLogs exactly. The
            // entity is tracked as added until the context saves changes.
            base.AddObject("NTEventLogs", nTEventLog);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the RequestUsages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRequestUsages(RequestUsage requestUsage) {
            base.AddObject("RequestUsages", requestUsage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the TimerJobUsages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimerJobUsages(TimerJobUsage timerJobUsage) {
            base.AddObject("TimerJobUsages", timerJobUsage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ULSTraceLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToULSTraceLogs(ULSTraceLog uLSTraceLog) {
            base.AddObject("ULSTraceLogs", uLSTraceLog);
        }

        #endregion
    }
    

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [MetadataType(typeof(NTEventLog.NTEventLogMetadata))]
    [EdmEntityType(NamespaceName="WSS_LoggingModel", Name="NTEventLog")]
    public class NTEventLog : EntityObject {
        /// <summary>
        /// Only RowId is marked as the entity key. Two rows with equal RowId are one entity to the
        /// context even if their PartitionId differs.
        /// </summary>
        private byte _PartitionId;
        private System.Guid _RowId;
        private System.DateTime _LogTime;
        private string _MachineName;
        private Nullable<byte> _LogType;
        private Nullable<byte> _Severity;
        private string _Source;
        private Nullable<long> _Event;
        private string _Category;
        private string _Description;
        private System.DateTime _RowCreatedTime;

        /// <summary>
        /// Create a new NTEventLog object.
        /// </summary>
        /// <param name="partitionId">Initial value of the PartitionId property.</param>
        /// <param name="rowId">Initial value of the RowId property.</param>
        /// <param name="logTime">Initial value of the LogTime property.</param>
        /// <param name="machineName">Initial value of the MachineName property.</param>
        /// <param name="rowCreatedTime">Initial value of the RowCreatedTime property.</param>
        public static NTEventLog CreateNTEventLog(byte partitionId, System.Guid rowId, System.DateTime logTime, string machineName, System.DateTime rowCreatedTime) {
            // Sets only the properties mapped as non-nullable. LogType, Severity, Source, Event,
            // Category and Description stay null until assigned.
            NTEventLog nTEventLog = new NTEventLog();
            nTEventLog.PartitionId = partitionId;
            nTEventLog.RowId = rowId;
            nTEventLog.LogTime = logTime;
            nTEventLog.MachineName = machineName;
            nTEventLog.RowCreatedTime = rowCreatedTime;
            return nTEventLog;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public byte PartitionId {
            get {
                return this._PartitionId;
            }
            set {
                // Changing is reported before the field is written and Changed after, so the
                // change tracker can capture the old value and mark the property modified. Unlike
                // RowId, this setter reports even when the new value equals the old one.
                this.ReportPropertyChanging("PartitionId");
                this._PartitionId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PartitionId");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public System.Guid RowId {
            get {
                return this._RowId;
            }
            set {
                // Only the key setter skips equal values. Entity Framework does not let a tracked
                // entity's key change, so reassigning the same RowId stays harmless, while a
                // different value on an attached entity is rejected.
                if (this._RowId != value) {
                    this.ReportPropertyChanging("RowId");
                    this._RowId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RowId");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime LogTime {
            get {
                return this._LogTime;
            }
            set {
                this.ReportPropertyChanging("LogTime");
                this._LogTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LogTime");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string MachineName {
            get {
                return this._MachineName;
            }
            set {
                this.ReportPropertyChanging("MachineName");
                // Passing false makes SetValidValue throw a ConstraintException on null, matching
                // the non-nullable MachineName column.
                this._MachineName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MachineName");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<byte> LogType {
            get {
                return this._LogType;
            }
            set {
                this.ReportPropertyChanging("LogType");
                this._LogType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LogType");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<byte> Severity {
            get {
                return this._Severity;
            }
            set {
                this.ReportPropertyChanging("Severity");
                this._Severity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Severity");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Source {
            get {
                return this._Source;
            }
            set {
                this.ReportPropertyChanging("Source");
                // Passing true lets null through, since Source is nullable in the model. Category
                // and Description follow the same rule.
                this._Source = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Source");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<long> Event {
            get {
                return this._Event;
            }
            set {
                this.ReportPropertyChanging("Event");
                this._Event = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Event");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Category {
            get {
                return this._Category;
            }
            set {
                this.ReportPropertyChanging("Category");
                this._Category = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Category");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime RowCreatedTime {
            get {
                return this._RowCreatedTime;
            }
            set {
                this.ReportPropertyChanging("RowCreatedTime");
                this._RowCreatedTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RowCreatedTime");
            }
        }


        /// <summary>
        /// Holds only attributes. MetadataType on NTEventLog merges them onto the entity properties
        /// of the same name, so names and types here must track the entity. The private constructor
        /// keeps the class from being built. Order sets the column sequence as EventTime 1, EventID
        /// 2, Event Source 3, EventCategory 4, EventDescription 5. MachineName and Severity carry
        /// no Order. AutoGenerateField=false hides LogType, PartitionId, RowCreatedTime and RowId
        /// from generated displays. AutoGenerateFilter=true offers a filter on every shown field
        /// except Description.
        /// </summary>
        internal sealed class NTEventLogMetadata {
            
            private NTEventLogMetadata() {}
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true, Name="EventCategory", Description="The Windows Event Log Category", Order=4)]
            public string Category { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(Name="EventDescription", Description="The Windows Event Log Description", Order=5)]
            public string Description { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true, Name="EventID", Description="The Windows Event Log Event ID", Order=2)]
            public Nullable<long> Event { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true, Name="EventTime", Description="The time the event was logged", Order=1)]
            public System.DateTime LogTime { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public Nullable<byte> LogType { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true)]
            public string MachineName { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public byte PartitionId { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public System.DateTime RowCreatedTime { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public System.Guid RowId { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true)]
            public Nullable<byte> Severity { get; set; }
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [Display(AutoGenerateFilter=true, Name="Event Source", Description="The source system responsible for the event", Order=3)]
            public string Source { get; set; }
        }
    }

    #endregion

    #region Complex Types

    #endregion
    
}
