namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErroneousVariableSubscription", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class ErroneousVariableSubscription : object {
        
        private string IdField;
        
        private string ReasonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                this.ReasonField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushValueRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class PushValueRequest : object {
        
        private PushValue[] ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PushValue[] Values {
            get {
                return this.ValuesField;
            }
            set {
                this.ValuesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushValue", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PushState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TopkapiSamplingType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableQuality))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Variable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Variable[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SamplingType[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SamplingType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetConfigurationLastModifiedDateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FetchDataRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableRequest[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FetchDataResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableData[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SerieValue[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SerieValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ArgumentFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AcquisitionFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FetchSubscriptionDataRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubscriptionRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubscriptionFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetAcquisitionTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AcquisitionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangeLogLevelRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LogLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLogLevelResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLogResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Log))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLogsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LogLevel[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLogsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Log[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateSubscriptionRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateSubscriptionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Subscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableSubscription[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VariableSubscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Sampling))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SubscribeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnSubscribeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReSamplingFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MoveToSubscriptionRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetSubscriptionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CheckSubscriptionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErroneousVariableSubscription[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErroneousVariableSubscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PushValueRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PushValue[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PushValueResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PushState[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BdgtcVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetBdgtcConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BdltV3Variable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetBdltV3ConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCDABranch))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCDABranch[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCDAVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetOPCDAConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCHDABranch))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCHDABranch[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OPCHDAVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetOPCHDAConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaccadesSite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaccadesSource[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaccadesSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaccadesVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetSaccadesConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaccadesSite[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TopkapiSite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TopkapiVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TopkapiArchiveFileType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetTopkapiConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TopkapiSite[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileServiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileFolder[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileFolderType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetResponse))]
    public class PushValue : object {
        
        private object ValueField;
        
        private string VariableIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VariableId {
            get {
                return this.VariableIdField;
            }
            set {
                this.VariableIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushState", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class PushState : PushValue {
        
        private string ErroMessageField;
        
        private bool SucceededField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErroMessage {
            get {
                return this.ErroMessageField;
            }
            set {
                this.ErroMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Succeeded {
            get {
                return this.SucceededField;
            }
            set {
                this.SucceededField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushValueResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class PushValueResponse : object {
        
        private PushState[] StatesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PushState[] States {
            get {
                return this.StatesField;
            }
            set {
                this.StatesField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AcquisitionType", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum AcquisitionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Topkapi = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OPCHDA = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BdltV3 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bdgtc = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saccades = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OPCDA = 5,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileServiceRequest", Namespace="http://schemas.fendavia.com/renrivan/file/1.0.0")]
    public class FileServiceRequest : object {
        
        private string PathField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ListResponse", Namespace="http://schemas.fendavia.com/renrivan/file/1.0.0")]
    public class ListResponse : object {
        
        private FileFolder[] FileFoldersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileFolder[] FileFolders {
            get {
                return this.FileFoldersField;
            }
            set {
                this.FileFoldersField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileFolder", Namespace="http://schemas.fendavia.com/renrivan/file/1.0.0")]
    public class FileFolder : object {
        
        private string PathField;
        
        private FileFolderType TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileFolderType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FileFolderType", Namespace="http://schemas.fendavia.com/renrivan/file/1.0.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum FileFolderType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        File = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 1,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetResponse", Namespace="http://schemas.fendavia.com/renrivan/file/1.0.0")]
    public class GetResponse : object {
        
        private byte[] FileContentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileContent {
            get {
                return this.FileContentField;
            }
            set {
                this.FileContentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class AcquisitionServiceClient : System.ServiceModel.ClientBase<IAcquisitionService>, IAcquisitionService {
        
        public AcquisitionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetConfigurationLastModifiedDateResponse GetConfigurationLastModifiedDate() {
            return base.Channel.GetConfigurationLastModifiedDate();
        }
        
        public System.Threading.Tasks.Task<GetConfigurationLastModifiedDateResponse> GetConfigurationLastModifiedDateAsync() {
            return base.Channel.GetConfigurationLastModifiedDateAsync();
        }
        
        public GetConfigurationResponse GetConfiguration() {
            return base.Channel.GetConfiguration();
        }
        
        public System.Threading.Tasks.Task<GetConfigurationResponse> GetConfigurationAsync() {
            return base.Channel.GetConfigurationAsync();
        }
        
        public FetchDataResponse FetchData(FetchDataRequest request) {
            return base.Channel.FetchData(request);
        }
        
        public System.Threading.Tasks.Task<FetchDataResponse> FetchDataAsync(FetchDataRequest request) {
            return base.Channel.FetchDataAsync(request);
        }
        
        public FetchDataResponse FetchSubscriptionData(FetchSubscriptionDataRequest request) {
            return base.Channel.FetchSubscriptionData(request);
        }
        
        public System.Threading.Tasks.Task<FetchDataResponse> FetchSubscriptionDataAsync(FetchSubscriptionDataRequest request) {
            return base.Channel.FetchSubscriptionDataAsync(request);
        }
        
        public void CommitFetch(SubscriptionRequest request) {
            base.Channel.CommitFetch(request);
        }
        
        public System.Threading.Tasks.Task CommitFetchAsync(SubscriptionRequest request) {
            return base.Channel.CommitFetchAsync(request);
        }
        
        public void RollbackFetch(SubscriptionRequest request) {
            base.Channel.RollbackFetch(request);
        }
        
        public System.Threading.Tasks.Task RollbackFetchAsync(SubscriptionRequest request) {
            return base.Channel.RollbackFetchAsync(request);
        }
        
        public GetAcquisitionTypeResponse GetAcquisitionType() {
            return base.Channel.GetAcquisitionType();
        }
        
        public System.Threading.Tasks.Task<GetAcquisitionTypeResponse> GetAcquisitionTypeAsync() {
            return base.Channel.GetAcquisitionTypeAsync();
        }
        
        public void ChangeLogLevel(ChangeLogLevelRequest request) {
            base.Channel.ChangeLogLevel(request);
        }
        
        public System.Threading.Tasks.Task ChangeLogLevelAsync(ChangeLogLevelRequest request) {
            return base.Channel.ChangeLogLevelAsync(request);
        }
        
        public GetLogLevelResponse GetLogLevel() {
            return base.Channel.GetLogLevel();
        }
        
        public System.Threading.Tasks.Task<GetLogLevelResponse> GetLogLevelAsync() {
            return base.Channel.GetLogLevelAsync();
        }
        
        public GetLogResponse GetLog(GetLogRequest request) {
            return base.Channel.GetLog(request);
        }
        
        public System.Threading.Tasks.Task<GetLogResponse> GetLogAsync(GetLogRequest request) {
            return base.Channel.GetLogAsync(request);
        }
        
        public GetLogsResponse GetLogs(GetLogsRequest request) {
            return base.Channel.GetLogs(request);
        }
        
        public System.Threading.Tasks.Task<GetLogsResponse> GetLogsAsync(GetLogsRequest request) {
            return base.Channel.GetLogsAsync(request);
        }
        
        public void PurgeLogs() {
            base.Channel.PurgeLogs();
        }
        
        public System.Threading.Tasks.Task PurgeLogsAsync() {
            return base.Channel.PurgeLogsAsync();
        }
        
        public CreateSubscriptionResponse CreateSubscription(CreateSubscriptionRequest request) {
            return base.Channel.CreateSubscription(request);
        }
        
        public System.Threading.Tasks.Task<CreateSubscriptionResponse> CreateSubscriptionAsync(CreateSubscriptionRequest request) {
            return base.Channel.CreateSubscriptionAsync(request);
        }
        
        public void DeleteSubscription(SubscriptionRequest request) {
            base.Channel.DeleteSubscription(request);
        }
        
        public System.Threading.Tasks.Task DeleteSubscriptionAsync(SubscriptionRequest request) {
            return base.Channel.DeleteSubscriptionAsync(request);
        }
        
        public void Subscribe(SubscribeRequest request) {
            base.Channel.Subscribe(request);
        }
        
        public System.Threading.Tasks.Task SubscribeAsync(SubscribeRequest request) {
            return base.Channel.SubscribeAsync(request);
        }
        
        public void UnSubscribe(UnSubscribeRequest request) {
            base.Channel.UnSubscribe(request);
        }
        
        public System.Threading.Tasks.Task UnSubscribeAsync(UnSubscribeRequest request) {
            return base.Channel.UnSubscribeAsync(request);
        }
        
        public void UpdateSubscribe(SubscribeRequest request) {
            base.Channel.UpdateSubscribe(request);
        }
        
        public System.Threading.Tasks.Task UpdateSubscribeAsync(SubscribeRequest request) {
            return base.Channel.UpdateSubscribeAsync(request);
        }
        
        public void MoveToSubscription(MoveToSubscriptionRequest request) {
            base.Channel.MoveToSubscription(request);
        }
        
        public System.Threading.Tasks.Task MoveToSubscriptionAsync(MoveToSubscriptionRequest request) {
            return base.Channel.MoveToSubscriptionAsync(request);
        }
        
        public GetSubscriptionResponse GetSubscription(SubscriptionRequest request) {
            return base.Channel.GetSubscription(request);
        }
        
        public System.Threading.Tasks.Task<GetSubscriptionResponse> GetSubscriptionAsync(SubscriptionRequest request) {
            return base.Channel.GetSubscriptionAsync(request);
        }
        
        public CheckSubscriptionResponse CheckSubscription(SubscriptionRequest request) {
            return base.Channel.CheckSubscription(request);
        }
        
        public System.Threading.Tasks.Task<CheckSubscriptionResponse> CheckSubscriptionAsync(SubscriptionRequest request) {
            return base.Channel.CheckSubscriptionAsync(request);
        }
        
        public PushValueResponse PushValue(PushValueRequest request) {
            return base.Channel.PushValue(request);
        }
        
        public System.Threading.Tasks.Task<PushValueResponse> PushValueAsync(PushValueRequest request) {
            return base.Channel.PushValueAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class FileServiceClient : System.ServiceModel.ClientBase<IFileService>, IFileService {
        
        public FileServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ListResponse List(FileServiceRequest request) {
            return base.Channel.List(request);
        }
        
        public System.Threading.Tasks.Task<ListResponse> ListAsync(FileServiceRequest request) {
            return base.Channel.ListAsync(request);
        }
        
        public GetResponse Get(FileServiceRequest request) {
            return base.Channel.Get(request);
        }
        
        public System.Threading.Tasks.Task<GetResponse> GetAsync(FileServiceRequest request) {
            return base.Channel.GetAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
    }
}
