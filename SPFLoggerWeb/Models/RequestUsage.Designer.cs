using System;

namespace SPF_Logger.Web.Models
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WSS_LoggingModel", Name="RequestUsage")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(RequestUsage.RequestUsageMetadata))]
    public partial class RequestUsage : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new RequestUsage object.
        /// </summary>
        /// <param name="partitionId">Initial value of the PartitionId property.</param>
        /// <param name="rowId">Initial value of the RowId property.</param>
        /// <param name="logTime">Initial value of the LogTime property.</param>
        /// <param name="machineName">Initial value of the MachineName property.</param>
        /// <param name="rowCreatedTime">Initial value of the RowCreatedTime property.</param>
        public static RequestUsage CreateRequestUsage(global::System.Byte partitionId, global::System.Guid rowId, global::System.DateTime logTime, global::System.String machineName, global::System.DateTime rowCreatedTime)
        {
            RequestUsage requestUsage = new RequestUsage();
            requestUsage.PartitionId = partitionId;
            requestUsage.RowId = rowId;
            requestUsage.LogTime = logTime;
            requestUsage.MachineName = machineName;
            requestUsage.RowCreatedTime = rowCreatedTime;
            return requestUsage;
        }

        #endregion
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
                return _RowId;
            }
            set
            {
                if (_RowId != value)
                {
                    OnRowIdChanging(value);
                    ReportPropertyChanging("RowId");
                    _RowId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RowId");
                    OnRowIdChanged();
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
                return _LogTime;
            }
            set
            {
                if (_LogTime != value)
                {
                    OnLogTimeChanging(value);
                    ReportPropertyChanging("LogTime");
                    _LogTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogTime");
                    OnLogTimeChanged();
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
                return _MachineName;
            }
            set
            {
                if (_MachineName != value)
                {
                    OnMachineNameChanging(value);
                    ReportPropertyChanging("MachineName");
                    _MachineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MachineName");
                    OnMachineNameChanged();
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
        public Nullable<global::System.Guid> FarmId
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
        private Nullable<global::System.Guid> _FarmId;
        partial void OnFarmIdChanging(Nullable<global::System.Guid> value);
        partial void OnFarmIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> SiteSubscriptionId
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
        private Nullable<global::System.Guid> _SiteSubscriptionId;
        partial void OnSiteSubscriptionIdChanging(Nullable<global::System.Guid> value);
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
        public Nullable<global::System.Guid> CorrelationId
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
        private Nullable<global::System.Guid> _CorrelationId;
        partial void OnCorrelationIdChanging(Nullable<global::System.Guid> value);
        partial void OnCorrelationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> WebApplicationId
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
        private Nullable<global::System.Guid> _WebApplicationId;
        partial void OnWebApplicationIdChanging(Nullable<global::System.Guid> value);
        partial void OnWebApplicationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ServerUrl
        {
            get
            {
                return _ServerUrl;
            }
            set
            {
                OnServerUrlChanging(value);
                ReportPropertyChanging("ServerUrl");
                _ServerUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ServerUrl");
                OnServerUrlChanged();
            }
        }
        private global::System.String _ServerUrl;
        partial void OnServerUrlChanging(global::System.String value);
        partial void OnServerUrlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> SiteId
        {
            get
            {
                return _SiteId;
            }
            set
            {
                OnSiteIdChanging(value);
                ReportPropertyChanging("SiteId");
                _SiteId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SiteId");
                OnSiteIdChanged();
            }
        }
        private Nullable<global::System.Guid> _SiteId;
        partial void OnSiteIdChanging(Nullable<global::System.Guid> value);
        partial void OnSiteIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SiteUrl
        {
            get
            {
                return _SiteUrl;
            }
            set
            {
                OnSiteUrlChanging(value);
                ReportPropertyChanging("SiteUrl");
                _SiteUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SiteUrl");
                OnSiteUrlChanged();
            }
        }
        private global::System.String _SiteUrl;
        partial void OnSiteUrlChanging(global::System.String value);
        partial void OnSiteUrlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> WebId
        {
            get
            {
                return _WebId;
            }
            set
            {
                OnWebIdChanging(value);
                ReportPropertyChanging("WebId");
                _WebId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WebId");
                OnWebIdChanged();
            }
        }
        private Nullable<global::System.Guid> _WebId;
        partial void OnWebIdChanging(Nullable<global::System.Guid> value);
        partial void OnWebIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WebUrl
        {
            get
            {
                return _WebUrl;
            }
            set
            {
                OnWebUrlChanging(value);
                ReportPropertyChanging("WebUrl");
                _WebUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebUrl");
                OnWebUrlChanged();
            }
        }
        private global::System.String _WebUrl;
        partial void OnWebUrlChanging(global::System.String value);
        partial void OnWebUrlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DocumentPath
        {
            get
            {
                return _DocumentPath;
            }
            set
            {
                OnDocumentPathChanging(value);
                ReportPropertyChanging("DocumentPath");
                _DocumentPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DocumentPath");
                OnDocumentPathChanged();
            }
        }
        private global::System.String _DocumentPath;
        partial void OnDocumentPathChanging(global::System.String value);
        partial void OnDocumentPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ContentTypeId
        {
            get
            {
                return _ContentTypeId;
            }
            set
            {
                OnContentTypeIdChanging(value);
                ReportPropertyChanging("ContentTypeId");
                _ContentTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContentTypeId");
                OnContentTypeIdChanged();
            }
        }
        private global::System.String _ContentTypeId;
        partial void OnContentTypeIdChanging(global::System.String value);
        partial void OnContentTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String QueryString
        {
            get
            {
                return _QueryString;
            }
            set
            {
                OnQueryStringChanging(value);
                ReportPropertyChanging("QueryString");
                _QueryString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QueryString");
                OnQueryStringChanged();
            }
        }
        private global::System.String _QueryString;
        partial void OnQueryStringChanging(global::System.String value);
        partial void OnQueryStringChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BytesConsumed
        {
            get
            {
                return _BytesConsumed;
            }
            set
            {
                OnBytesConsumedChanging(value);
                ReportPropertyChanging("BytesConsumed");
                _BytesConsumed = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BytesConsumed");
                OnBytesConsumedChanged();
            }
        }
        private Nullable<global::System.Int32> _BytesConsumed;
        partial void OnBytesConsumedChanging(Nullable<global::System.Int32> value);
        partial void OnBytesConsumedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> HttpStatus
        {
            get
            {
                return _HttpStatus;
            }
            set
            {
                OnHttpStatusChanging(value);
                ReportPropertyChanging("HttpStatus");
                _HttpStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HttpStatus");
                OnHttpStatusChanged();
            }
        }
        private Nullable<global::System.Int16> _HttpStatus;
        partial void OnHttpStatusChanging(Nullable<global::System.Int16> value);
        partial void OnHttpStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                OnSessionIdChanging(value);
                ReportPropertyChanging("SessionId");
                _SessionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SessionId");
                OnSessionIdChanged();
            }
        }
        private global::System.String _SessionId;
        partial void OnSessionIdChanging(global::System.String value);
        partial void OnSessionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReferrerUrl
        {
            get
            {
                return _ReferrerUrl;
            }
            set
            {
                OnReferrerUrlChanging(value);
                ReportPropertyChanging("ReferrerUrl");
                _ReferrerUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReferrerUrl");
                OnReferrerUrlChanged();
            }
        }
        private global::System.String _ReferrerUrl;
        partial void OnReferrerUrlChanging(global::System.String value);
        partial void OnReferrerUrlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReferrerQueryString
        {
            get
            {
                return _ReferrerQueryString;
            }
            set
            {
                OnReferrerQueryStringChanging(value);
                ReportPropertyChanging("ReferrerQueryString");
                _ReferrerQueryString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReferrerQueryString");
                OnReferrerQueryStringChanged();
            }
        }
        private global::System.String _ReferrerQueryString;
        partial void OnReferrerQueryStringChanging(global::System.String value);
        partial void OnReferrerQueryStringChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Browser
        {
            get
            {
                return _Browser;
            }
            set
            {
                OnBrowserChanging(value);
                ReportPropertyChanging("Browser");
                _Browser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Browser");
                OnBrowserChanged();
            }
        }
        private global::System.String _Browser;
        partial void OnBrowserChanging(global::System.String value);
        partial void OnBrowserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserAgent
        {
            get
            {
                return _UserAgent;
            }
            set
            {
                OnUserAgentChanging(value);
                ReportPropertyChanging("UserAgent");
                _UserAgent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserAgent");
                OnUserAgentChanged();
            }
        }
        private global::System.String _UserAgent;
        partial void OnUserAgentChanging(global::System.String value);
        partial void OnUserAgentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserAddress
        {
            get
            {
                return _UserAddress;
            }
            set
            {
                OnUserAddressChanging(value);
                ReportPropertyChanging("UserAddress");
                _UserAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserAddress");
                OnUserAddressChanged();
            }
        }
        private global::System.String _UserAddress;
        partial void OnUserAddressChanging(global::System.String value);
        partial void OnUserAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> RequestCount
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
        private Nullable<global::System.Int16> _RequestCount;
        partial void OnRequestCountChanging(Nullable<global::System.Int16> value);
        partial void OnRequestCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> QueryCount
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
        private Nullable<global::System.Int16> _QueryCount;
        partial void OnQueryCountChanging(Nullable<global::System.Int16> value);
        partial void OnQueryCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> QueryDurationSum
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
        private Nullable<global::System.Int64> _QueryDurationSum;
        partial void OnQueryDurationSumChanging(Nullable<global::System.Int64> value);
        partial void OnQueryDurationSumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ServiceCallCount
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
        private Nullable<global::System.Int16> _ServiceCallCount;
        partial void OnServiceCallCountChanging(Nullable<global::System.Int16> value);
        partial void OnServiceCallCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> ServiceCallDurationSum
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
        private Nullable<global::System.Int64> _ServiceCallDurationSum;
        partial void OnServiceCallDurationSumChanging(Nullable<global::System.Int64> value);
        partial void OnServiceCallDurationSumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> OperationCount
        {
            get
            {
                return _OperationCount;
            }
            set
            {
                OnOperationCountChanging(value);
                ReportPropertyChanging("OperationCount");
                _OperationCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationCount");
                OnOperationCountChanged();
            }
        }
        private Nullable<global::System.Int64> _OperationCount;
        partial void OnOperationCountChanging(Nullable<global::System.Int64> value);
        partial void OnOperationCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> Duration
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
        private Nullable<global::System.Int64> _Duration;
        partial void OnDurationChanging(Nullable<global::System.Int64> value);
        partial void OnDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RequestType
        {
            get
            {
                return _RequestType;
            }
            set
            {
                OnRequestTypeChanging(value);
                ReportPropertyChanging("RequestType");
                _RequestType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestType");
                OnRequestTypeChanged();
            }
        }
        private global::System.String _RequestType;
        partial void OnRequestTypeChanging(global::System.String value);
        partial void OnRequestTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime RowCreatedTime
        {
            get
            {
                return _RowCreatedTime;
            }
            set
            {
                if (_RowCreatedTime != value)
                {
                    OnRowCreatedTimeChanging(value);
                    ReportPropertyChanging("RowCreatedTime");
                    _RowCreatedTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RowCreatedTime");
                    OnRowCreatedTimeChanged();
                }
            }
        }
        private global::System.DateTime _RowCreatedTime;
        partial void OnRowCreatedTimeChanging(global::System.DateTime value);
        partial void OnRowCreatedTimeChanged();

        #endregion

        #region Global Structural Type - RequestUsageMetadata
        internal sealed class RequestUsageMetadata
        {
            private RequestUsageMetadata()
            {
            }

            public global::System.String Browser { get; set; }
            public Nullable<global::System.Int32> BytesConsumed { get; set; }
            public global::System.String ContentTypeId { get; set; }
            public Nullable<global::System.Guid> CorrelationId { get; set; }
            public global::System.String DocumentPath { get; set; }
            public Nullable<global::System.Int64> Duration { get; set; }
            public Nullable<global::System.Guid> FarmId { get; set; }
            public Nullable<global::System.Int16> HttpStatus { get; set; }
            public global::System.DateTime LogTime { get; set; }
            public global::System.String MachineName { get; set; }
            public Nullable<global::System.Int64> OperationCount { get; set; }
            public global::System.Byte PartitionId { get; set; }
            public Nullable<global::System.Int16> QueryCount { get; set; }
            public Nullable<global::System.Int64> QueryDurationSum { get; set; }
            public global::System.String QueryString { get; set; }
            public global::System.String ReferrerQueryString { get; set; }
            public global::System.String ReferrerUrl { get; set; }
            public Nullable<global::System.Int16> RequestCount { get; set; }
            public global::System.String RequestType { get; set; }
            public global::System.DateTime RowCreatedTime { get; set; }
            public global::System.Guid RowId { get; set; }
            public global::System.String ServerUrl { get; set; }
            public Nullable<global::System.Int16> ServiceCallCount { get; set; }
            public Nullable<global::System.Int64> ServiceCallDurationSum { get; set; }
            public global::System.String SessionId { get; set; }
            public Nullable<global::System.Guid> SiteId { get; set; }
            public Nullable<global::System.Guid> SiteSubscriptionId { get; set; }
            public global::System.String SiteUrl { get; set; }
            public global::System.String Title { get; set; }
            public global::System.String UserAddress { get; set; }
            public global::System.String UserAgent { get; set; }
            public global::System.String UserLogin { get; set; }
            public Nullable<global::System.Guid> WebApplicationId { get; set; }
            public Nullable<global::System.Guid> WebId { get; set; }
            public global::System.String WebUrl { get; set; }
        }
        #endregion
    }

    #endregion
}
