/*
 * Defines the ULSTraceLog entity that Entity Framework maps to the ULSTraceLog type of
 * WSS_LoggingModel, marked serializable and data-contract enabled with reference tracking so
 * instances can cross service boundaries. Five non-nullable properties together form the entity
 * key; the rest are nullable columns. Every setter brackets its write with ReportPropertyChanging
 * and ReportPropertyChanged so the EntityObject change tracker sees it, and wraps that in partial
 * Changing and Changed hooks. A nested metadata class, linked through MetadataType, attaches
 * Display attributes that hide most columns from generated UI and show four in a fixed order.
 */
#region Designer generated code
#pragma warning disable 1591

namespace SPF_Logger.Web.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WSS_LoggingModel", Name="ULSTraceLog")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [MetadataType(typeof(ULSTraceLog.ULSTraceLogMetadata))]
    public partial class ULSTraceLog : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ULSTraceLog object.
        /// </summary>
        /// <param name="partitionId">Initial value of the PartitionId property.</param>
        /// <param name="rowId">Initial value of the RowId property.</param>
        /// <param name="logTime">Initial value of the LogTime property.</param>
        /// <param name="machineName">Initial value of the MachineName property.</param>
        /// <param name="rowCreatedTime">Initial value of the RowCreatedTime property.</param>
        public static ULSTraceLog CreateULSTraceLog(global::System.Byte partitionId, global::System.Guid rowId, global::System.DateTime logTime, global::System.String machineName, global::System.DateTime rowCreatedTime)
        {
            // Assigns only the five key properties and leaves every nullable column null. Each
            // assignment runs through its setter, so a key equal to its type's default, such as
            // partitionId 0 or Guid.Empty, matches the fresh backing field and skips the change
            // notifications entirely.
            ULSTraceLog uLSTraceLog = new ULSTraceLog();
            uLSTraceLog.PartitionId = partitionId;
            uLSTraceLog.RowId = rowId;
            uLSTraceLog.LogTime = logTime;
            uLSTraceLog.MachineName = machineName;
            uLSTraceLog.RowCreatedTime = rowCreatedTime;
            return uLSTraceLog;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte PartitionId
        {
            get
            {
                return _PartitionId;
            }
            set
            {
                // The equality guard makes reassigning the current key value a no-op: no hooks run
                // and the tracker is not told. Otherwise the order is fixed (Changing hook,
                // ReportPropertyChanging, write, ReportPropertyChanged, Changed hook), so the
                // tracker hears of the change before the field moves and listeners run after it.
                if (_PartitionId != value)
                {
                    // The hook receives the new value while the field still holds the old one, so
                    // an implementation can compare the two.
                    OnPartitionIdChanging(value);
                    ReportPropertyChanging("PartitionId");
                    // The value goes through the framework's helper before it is stored; a byte
                    // has no null to check.
                    _PartitionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PartitionId");
                    // Runs last, after the tracker has recorded the change.
                    OnPartitionIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field read by the getter; writing it directly would bypass change tracking.
        /// </summary>
        private global::System.Byte _PartitionId;
        /// <summary>
        /// These are partial hooks; if no other part of the class implements them, the language
        /// drops these declarations and every call to them.
        /// </summary>
        partial void OnPartitionIdChanging(global::System.Byte value);
        partial void OnPartitionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RowId
        {
            get
            {
                return _RowId;
            }
            set
            {
                // Same guard as PartitionId: assigning an unchanged Guid raises nothing.
                if (_RowId != value)
                {
                    OnRowIdChanging(value);
                    ReportPropertyChanging("RowId");
                    _RowId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RowId");
                    OnRowIdChanged();
                }
            }
        }
        /// <summary>
        /// Holds Guid.Empty until the factory or the setter assigns it.
        /// </summary>
        private global::System.Guid _RowId;
        partial void OnRowIdChanging(global::System.Guid value);
        partial void OnRowIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LogTime
        {
            get
            {
                return _LogTime;
            }
            set
            {
                // DateTime equality compares ticks only. Two values with the same ticks but a
                // different Kind count as equal, so the setter does nothing.
                if (_LogTime != value)
                {
                    OnLogTimeChanging(value);
                    ReportPropertyChanging("LogTime");
                    _LogTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogTime");
                    OnLogTimeChanged();
                }
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private global::System.DateTime _LogTime;
        partial void OnLogTimeChanging(global::System.DateTime value);
        partial void OnLogTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string from another
                // instance still counts as no change.
                if (_MachineName != value)
                {
                    OnMachineNameChanging(value);
                    ReportPropertyChanging("MachineName");
                    // The false argument declares the value non-nullable, matching
                    // IsNullable=false, so a null that reaches this line is rejected by the helper
                    // rather than stored.
                    _MachineName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MachineName");
                    OnMachineNameChanged();
                }
            }
        }
        /// <summary>
        /// Starts null, and the non-null check happens only when the setter body runs.
        /// </summary>
        private global::System.String _MachineName;
        partial void OnMachineNameChanging(global::System.String value);
        partial void OnMachineNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProcessID
        {
            get
            {
                return _ProcessID;
            }
            set
            {
                // Non-key properties have no equality guard. Every assignment, even of the current
                // value, runs both hooks and both tracker notifications.
                OnProcessIDChanging(value);
                ReportPropertyChanging("ProcessID");
                // Nullable<int> needs no conversion, and null is stored unchanged.
                _ProcessID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProcessID");
                OnProcessIDChanged();
            }
        }
        /// <summary>
        /// Stays null until assigned, because the factory never sets it.
        /// </summary>
        private Nullable<global::System.Int32> _ProcessID;
        partial void OnProcessIDChanging(Nullable<global::System.Int32> value);
        partial void OnProcessIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ProcessName
        {
            get
            {
                return _ProcessName;
            }
            set
            {
                OnProcessNameChanging(value);
                ReportPropertyChanging("ProcessName");
                // The true argument allows null, matching IsNullable=true on this column.
                _ProcessName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProcessName");
                OnProcessNameChanged();
            }
        }
        private global::System.String _ProcessName;
        partial void OnProcessNameChanging(global::System.String value);
        partial void OnProcessNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThreadID
        {
            get
            {
                return _ThreadID;
            }
            set
            {
                OnThreadIDChanging(value);
                ReportPropertyChanging("ThreadID");
                _ThreadID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThreadID");
                OnThreadIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ThreadID;
        partial void OnThreadIDChanging(Nullable<global::System.Int32> value);
        partial void OnThreadIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Area
        {
            get
            {
                return _Area;
            }
            set
            {
                OnAreaChanging(value);
                ReportPropertyChanging("Area");
                // Area follows the same nullable-string path as ProcessName.
                _Area = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Area");
                OnAreaChanged();
            }
        }
        private global::System.String _Area;
        partial void OnAreaChanging(global::System.String value);
        partial void OnAreaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                OnCategoryChanging(value);
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Category");
                OnCategoryChanged();
            }
        }
        private global::System.String _Category;
        partial void OnCategoryChanging(global::System.String value);
        partial void OnCategoryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Level
        {
            get
            {
                return _Level;
            }
            set
            {
                OnLevelChanging(value);
                ReportPropertyChanging("Level");
                // Level is stored as free text, so no fixed set of levels is enforced here.
                _Level = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Level");
                OnLevelChanged();
            }
        }
        private global::System.String _Level;
        partial void OnLevelChanging(global::System.String value);
        partial void OnLevelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EventID
        {
            get
            {
                return _EventID;
            }
            set
            {
                // EventID is kept as a string, so any text is accepted.
                OnEventIDChanging(value);
                ReportPropertyChanging("EventID");
                _EventID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EventID");
                OnEventIDChanged();
            }
        }
        private global::System.String _EventID;
        partial void OnEventIDChanging(global::System.String value);
        partial void OnEventIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                // These hooks fire even for a repeat assignment, so an implementation of
                // OnMessageChanging must tolerate a value equal to the current one.
                OnMessageChanging(value);
                ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Message");
                OnMessageChanged();
            }
        }
        private global::System.String _Message;
        partial void OnMessageChanging(global::System.String value);
        partial void OnMessageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CorrelationId
        {
            get
            {
                return _CorrelationId;
            }
            set
            {
                // The metadata class below makes this the first visible field.
                OnCorrelationIdChanging(value);
                ReportPropertyChanging("CorrelationId");
                _CorrelationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorrelationId");
                OnCorrelationIdChanged();
            }
        }
        private Nullable<global::System.Guid> _CorrelationId;
        partial void OnCorrelationIdChanging(Nullable<global::System.Guid> value);
        partial void OnCorrelationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime RowCreatedTime
        {
            get
            {
                return _RowCreatedTime;
            }
            set
            {
                // RowCreatedTime is the fifth key part, so it keeps the guard that only key
                // properties have.
                if (_RowCreatedTime != value)
                {
                    OnRowCreatedTimeChanging(value);
                    ReportPropertyChanging("RowCreatedTime");
                    _RowCreatedTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RowCreatedTime");
                    OnRowCreatedTimeChanged();
                }
            }
        }
        private global::System.DateTime _RowCreatedTime;
        partial void OnRowCreatedTimeChanging(global::System.DateTime value);
        partial void OnRowCreatedTimeChanged();

        #endregion
        
        /// <summary>
        /// Buddy class named by MetadataType on the entity. Its properties are matched to entity
        /// properties by name and exist only to carry attributes, and the private constructor means
        /// no code outside it creates one.
        /// </summary>
        internal sealed class ULSTraceLogMetadata
        {
            private ULSTraceLogMetadata()
            {
            }

            #region Metadata Properties
        
            /// <summary>
            /// AutoGenerateField=false hides the column from controls that build their fields from
            /// metadata, such as a generated grid or form.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public global::System.String Area { get; set; }
        
            [Display(AutoGenerateField=false)]
            public global::System.String Category { get; set; }
        
            /// <summary>
            /// The four fields with Order 1 to 4 (Correlation ID, Log Time, Machine Name and
            /// Message) are the only ones left visible, and they appear in that order.
            /// </summary>
            [Display(Name="Correlation ID", Description="The SharePoint Correlation ID of the Event", Order=1)]
            public global::System.String CorrelationId { get; set; }
        
            /// <summary>
            /// EventID, Level, Area and Category are all hidden even though the entity stores them.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public global::System.String EventID { get; set; }
        
            [Display(AutoGenerateField=false)]
            public global::System.String Level { get; set; }
        
            /// <summary>
            /// Order 2 places the timestamp right after the correlation id.
            /// </summary>
            [Display(Name="Log Time", Description="The system time at which the event was logged", Order=2)]
            public global::System.DateTime LogTime { get; set; }
        
            [Display(Name="Machine Name", Description="The machine name that the event was logged on", Order=3)]
            public global::System.String MachineName { get; set; }
        
            [Display(Name="Message", Description="The message related to the Correlation ID", Order=4)]
            public global::System.String Message { get; set; }
        
            /// <summary>
            /// Key parts PartitionId, RowId and RowCreatedTime are hidden, while LogTime and
            /// MachineName, also key parts, stay visible.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public global::System.Byte PartitionId { get; set; }
        
            /// <summary>
            /// Process and thread identifiers are hidden as well, so a generated grid shows no
            /// per-process detail.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public Nullable<global::System.Int32> ProcessID { get; set; }
        
            [Display(AutoGenerateField=false)]
            public global::System.String ProcessName { get; set; }
        
            [Display(AutoGenerateField=false)]
            public global::System.DateTime RowCreatedTime { get; set; }
        
            /// <summary>
            /// RowId is hidden too, so rows in a generated grid cannot be told apart by their Guid.
            /// </summary>
            [Display(AutoGenerateField=false)]
            public global::System.Guid RowId { get; set; }
        
            [Display(AutoGenerateField=false)]
            public Nullable<global::System.Int32> ThreadID { get; set; }
        
            #endregion
        }
    }
}

#pragma warning restore 1591
#endregion
