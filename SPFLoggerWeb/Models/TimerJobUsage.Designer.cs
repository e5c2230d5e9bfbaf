#pragma warning disable 1591

namespace SPF_Logger.Web.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WSS_LoggingModel", Name="TimerJobUsage")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(TimerJobUsage.TimerJobUsageMetadata))]
    public partial class TimerJobUsage : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new TimerJobUsage object.
        /// </summary>
        /// <param name="partitionId">Initial value of the PartitionId property.</param>
        /// <param name="rowId">Initial value of the RowId property.</param>
        /// <param name="logTime">Initial value of the LogTime property.</param>
        /// <param name="machineName">Initial value of the MachineName property.</param>
        /// <param name="rowCreatedTime">Initial value of the RowCreatedTime property.</param>
        public static TimerJobUsage CreateTimerJobUsage(global::System.Byte partitionId, global::System.Guid rowId, global::System.DateTime logTime, global::System.String machineName, global::System.DateTime rowCreatedTime)
        {
            TimerJobUsage timerJobUsage = new TimerJobUsage();
            timerJobUsage.PartitionId = partitionId;
            timerJobUsage.RowId = rowId;
            timerJobUsage.LogTime = logTime;
            timerJobUsage.MachineName = machineName;
            timerJobUsage.RowCreatedTime = rowCreatedTime;
            return timerJobUsage;
        }

        #endregion Factory Method

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte PartitionId
        {
            get
            {
                return _PartitionId;
            }
            set
            {
                if (_PartitionId != value)
                {
                    OnPartitionIdChanging(value);
                    ReportPropertyChanging("PartitionId");
                    _PartitionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PartitionId");
                    OnPartitionIdChanged();
                }
            }
        }
        private global::System.Byte _PartitionId;
        partial void OnPartitionIdChanging(global::System.Byte value);
        partial void OnPartitionIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid RowId
        {
            get
            {
                return this._RowId;
            }
            set
            {
                if (this._RowId != value)
                {
                    this.OnRowIdChanging(value);
                    this.ReportPropertyChanging("RowId");
                    this._RowId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RowId");
                    this.OnRowIdChanged();
                }
            }
        }
        private global::System.Guid _RowId;
        partial void OnRowIdChanging(global::System.Guid value);
        partial void OnRowIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LogTime
        {
            get
            {
                return this._LogTime;
            }
            set
            {
                if (this._LogTime != value)
                {
                    this.OnLogTimeChanging(value);
                    this.ReportPropertyChanging("LogTime");
                    this._LogTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LogTime");
                    this.OnLogTimeChanged();
                }
            }
        }
        private global::System.DateTime _LogTime;
        partial void OnLogTimeChanging(global::System.DateTime value);
        partial void OnLogTimeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MachineName
        {
            get
            {
                return this._MachineName;
            }
            set
            {
                if (this._MachineName != value)
                {
                    this.OnMachineNameChanging(value);
                    this.ReportPropertyChanging("MachineName");
                    this._MachineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("MachineName");
                    this.OnMachineNameChanged();
                }
            }
        }
        private global::System.String _MachineName;
        partial void OnMachineNameChanging(global::System.String value);
        partial void OnMachineNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> FarmId
        {
            get
            {
                return _FarmId;
            }
            set
            {
                OnFarmIdChanging(value);
                ReportPropertyChanging("FarmId");
                _FarmId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FarmId");
                OnFarmIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _FarmId;
        partial void OnFarmIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFarmIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SiteSubscriptionId
        {
            get
            {
                return _SiteSubscriptionId;
            }
            set
            {
                OnSiteSubscriptionIdChanging(value);
                ReportPropertyChanging("SiteSubscriptionId");
                _SiteSubscriptionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SiteSubscriptionId");
                OnSiteSubscriptionIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _SiteSubscriptionId;
        partial void OnSiteSubscriptionIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnSiteSubscriptionIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserLogin
        {
            get
            {
                return _UserLogin;
            }
            set
            {
                OnUserLoginChanging(value);
                ReportPropertyChanging("UserLogin");
                _UserLogin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserLogin");
                OnUserLoginChanged();
            }
        }
        private global::System.String _UserLogin;
        partial void OnUserLoginChanging(global::System.String value);
        partial void OnUserLoginChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CorrelationId
        {
            get
            {
                return _CorrelationId;
            }
            set
            {
                OnCorrelationIdChanging(value);
                ReportPropertyChanging("CorrelationId");
                _CorrelationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorrelationId");
                OnCorrelationIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _CorrelationId;
        partial void OnCorrelationIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnCorrelationIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ServiceId
        {
            get
            {
                return _ServiceId;
            }
            set
            {
                OnServiceIdChanging(value);
                ReportPropertyChanging("ServiceId");
                _ServiceId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceId");
                OnServiceIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ServiceId;
        partial void OnServiceIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnServiceIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> WebApplicationId
        {
            get
            {
                return _WebApplicationId;
            }
            set
            {
                OnWebApplicationIdChanging(value);
                ReportPropertyChanging("WebApplicationId");
                _WebApplicationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WebApplicationId");
                OnWebApplicationIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _WebApplicationId;
        partial void OnWebApplicationIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnWebApplicationIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                OnJobIdChanging(value);
                ReportPropertyChanging("JobId");
                _JobId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JobId");
                OnJobIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _JobId;
        partial void OnJobIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnJobIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ServerId
        {
            get
            {
                return _ServerId;
            }
            set
            {
                OnServerIdChanging(value);
                ReportPropertyChanging("ServerId");
                _ServerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServerId");
                OnServerIdChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ServerId;
        partial void OnServerIdChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnServerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Status;
        partial void OnStatusChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnStatusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                OnStartTimeChanging(value);
                ReportPropertyChanging("StartTime");
                _StartTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
                OnStartTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _StartTime;
        partial void OnStartTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnStartTimeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                OnEndTimeChanging(value);
                ReportPropertyChanging("EndTime");
                _EndTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
                OnEndTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _EndTime;
        partial void OnEndTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnEndTimeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WebApplicationName
        {
            get
            {
                return _WebApplicationName;
            }
            set
            {
                OnWebApplicationNameChanging(value);
                ReportPropertyChanging("WebApplicationName");
                _WebApplicationName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebApplicationName");
                OnWebApplicationNameChanged();
            }
        }
        private global::System.String _WebApplicationName;
        partial void OnWebApplicationNameChanging(global::System.String value);
        partial void OnWebApplicationNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String JobTitle
        {
            get
            {
                return _JobTitle;
            }
            set
            {
                OnJobTitleChanging(value);
                ReportPropertyChanging("JobTitle");
                _JobTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JobTitle");
                OnJobTitleChanged();
            }
        }
        private global::System.String _JobTitle;
        partial void OnJobTitleChanging(global::System.String value);
        partial void OnJobTitleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RequestCount
        {
            get
            {
                return _RequestCount;
            }
            set
            {
                OnRequestCountChanging(value);
                ReportPropertyChanging("RequestCount");
                _RequestCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestCount");
                OnRequestCountChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RequestCount;
        partial void OnRequestCountChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRequestCountChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> QueryCount
        {
            get
            {
                return _QueryCount;
            }
            set
            {
                OnQueryCountChanging(value);
                ReportPropertyChanging("QueryCount");
                _QueryCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QueryCount");
                OnQueryCountChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _QueryCount;
        partial void OnQueryCountChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnQueryCountChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> QueryDurationSum
        {
            get
            {
                return _QueryDurationSum;
            }
            set
            {
                OnQueryDurationSumChanging(value);
                ReportPropertyChanging("QueryDurationSum");
                _QueryDurationSum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QueryDurationSum");
                OnQueryDurationSumChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _QueryDurationSum;
        partial void OnQueryDurationSumChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnQueryDurationSumChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> ServiceCallCount
        {
            get
            {
                return _ServiceCallCount;
            }
            set
            {
                OnServiceCallCountChanging(value);
                ReportPropertyChanging("ServiceCallCount");
                _ServiceCallCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceCallCount");
                OnServiceCallCountChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _ServiceCallCount;
        partial void OnServiceCallCountChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnServiceCallCountChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ServiceCallDurationSum
        {
            get
            {
                return _ServiceCallDurationSum;
            }
            set
            {
                OnServiceCallDurationSumChanging(value);
                ReportPropertyChanging("ServiceCallDurationSum");
                _ServiceCallDurationSum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceCallDurationSum");
                OnServiceCallDurationSumChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ServiceCallDurationSum;
        partial void OnServiceCallDurationSumChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnServiceCallDurationSumChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _Duration;
        partial void OnDurationChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnDurationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime RowCreatedTime
        {
            get
            {
                return this._RowCreatedTime;
            }
            set
            {
                if (this._RowCreatedTime != value)
                {
                    this.OnRowCreatedTimeChanging(value);
                    this.ReportPropertyChanging("RowCreatedTime");
                    this._RowCreatedTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RowCreatedTime");
                    this.OnRowCreatedTimeChanged();
                }
            }
        }
        private global::System.DateTime _RowCreatedTime;
        partial void OnRowCreatedTimeChanging(global::System.DateTime value);
        partial void OnRowCreatedTimeChanged();

        #endregion

        internal sealed class TimerJobUsageMetadata
        {
            // Metadata classes are not meant to be instantiated.
            private TimerJobUsageMetadata()
            {
            }

            public global::System.Nullable<global::System.Guid> CorrelationId { get; set; }

            public global::System.Nullable<global::System.Int64> Duration { get; set; }

            public global::System.Nullable<global::System.DateTime> EndTime { get; set; }

            public global::System.Nullable<global::System.Guid> FarmId { get; set; }

            public global::System.Nullable<global::System.Guid> JobId { get; set; }

            public global::System.String JobTitle { get; set; }

            public global::System.DateTime LogTime { get; set; }

            public global::System.String MachineName { get; set; }

            public global::System.Byte PartitionId { get; set; }

            public global::System.Nullable<global::System.Int32> QueryCount { get; set; }

            public global::System.Nullable<global::System.Int64> QueryDurationSum { get; set; }

            public global::System.Nullable<global::System.Int32> RequestCount { get; set; }

            public global::System.DateTime RowCreatedTime { get; set; }

            public global::System.Guid RowId { get; set; }

            public global::System.Nullable<global::System.Guid> ServerId { get; set; }

            public global::System.Nullable<global::System.Int16> ServiceCallCount { get; set; }

            public global::System.Nullable<global::System.Int64> ServiceCallDurationSum { get; set; }

            public global::System.Nullable<global::System.Guid> ServiceId { get; set; }

            public global::System.Nullable<global::System.Guid> SiteSubscriptionId { get; set; }

            public global::System.Nullable<global::System.DateTime> StartTime { get; set; }

            public global::System.Nullable<global::System.Int32> Status { get; set; }

            public global::System.String UserLogin { get; set; }

            public global::System.Nullable<global::System.Guid> WebApplicationId { get; set; }

            public global::System.String WebApplicationName { get; set; }
        }
    }
}
#pragma warning restore 1591
