namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.fendavia.com/renrivan/acquisition/1.0.0", ConfigurationName="Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.IAcquisitionService")]
    public interface IAcquisitionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationLastModifiedDate", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationLastModifiedDateResponse")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetConfigurationLastModifiedDateResponse GetConfigurationLastModifiedDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationLastModifiedDate", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationLastModifiedDateResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetConfigurationLastModifiedDateResponse> GetConfigurationLastModifiedDateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "uration", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationResponse")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetConfigurationResponse GetConfiguration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "uration", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetConfig" +
            "urationResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetConfigurationResponse> GetConfigurationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchData", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Fetch" +
            "DataArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataResponse FetchData(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchData", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchDataResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataResponse> FetchDataAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchSu" +
            "bscriptionData", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchSu" +
            "bscriptionDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Fetc" +
            "hSubscriptionDataArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Fetc" +
            "hSubscriptionDataSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataResponse FetchSubscriptionData(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchSubscriptionDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchSu" +
            "bscriptionData", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/FetchSu" +
            "bscriptionDataResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchDataResponse> FetchSubscriptionDataAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FetchSubscriptionDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/CommitF" +
            "etch", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/CommitF" +
            "etchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Comm" +
            "itFetchArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Comm" +
            "itFetchSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void CommitFetch(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/CommitF" +
            "etch", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/CommitF" +
            "etchResponse")]
        System.Threading.Tasks.Task CommitFetchAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Rollba" +
            "ckFetch", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Rollba" +
            "ckFetchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Roll" +
            "backFetchArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Roll" +
            "backFetchSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void RollbackFetch(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Rollba" +
            "ckFetch", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Rollba" +
            "ckFetchResponse")]
        System.Threading.Tasks.Task RollbackFetchAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetAcqui" +
            "sitionType", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetAcqui" +
            "sitionTypeResponse")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetAcquisitionTypeResponse GetAcquisitionType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetAcqui" +
            "sitionType", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetAcqui" +
            "sitionTypeResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetAcquisitionTypeResponse> GetAcquisitionTypeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Change" +
            "LogLevel", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Change" +
            "LogLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Chan" +
            "geLogLevelArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void ChangeLogLevel(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ChangeLogLevelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Change" +
            "LogLevel", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Change" +
            "LogLevelResponse")]
        System.Threading.Tasks.Task ChangeLogLevelAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ChangeLogLevelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogL" +
            "evel", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogL" +
            "evelResponse")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogLevelResponse GetLogLevel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogL" +
            "evel", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogL" +
            "evelResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogLevelResponse> GetLogLevelAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLog", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLo" +
            "gArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogResponse GetLog(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLog", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogResponse> GetLogAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogs", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLo" +
            "gsArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogsResponse GetLogs(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogs", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetLogsResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogsResponse> GetLogsAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetLogsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PurgeL" +
            "ogs", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PurgeL" +
            "ogsResponse")]
        void PurgeLogs();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PurgeL" +
            "ogs", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PurgeL" +
            "ogsResponse")]
        System.Threading.Tasks.Task PurgeLogsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Create" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Create" +
            "SubscriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Creat" +
            "eSubscriptionArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CreateSubscriptionResponse CreateSubscription(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CreateSubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Create" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Create" +
            "SubscriptionResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CreateSubscriptionResponse> CreateSubscriptionAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CreateSubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delete" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delete" +
            "SubscriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delet" +
            "eSubscriptionArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delet" +
            "eSubscriptionSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void DeleteSubscription(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delete" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Delete" +
            "SubscriptionResponse")]
        System.Threading.Tasks.Task DeleteSubscriptionAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subscr" +
            "ibe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subscr" +
            "ibeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subsc" +
            "ribeArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subsc" +
            "ribeSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void Subscribe(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subscr" +
            "ibe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Subscr" +
            "ibeResponse")]
        System.Threading.Tasks.Task SubscribeAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSubs" +
            "cribe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSubs" +
            "cribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSub" +
            "scribeArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSub" +
            "scribeSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ReSamplingFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSub" +
            "scribeReSamplingFaultFault", Name="ReSamplingFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void UnSubscribe(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.UnSubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSubs" +
            "cribe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/UnSubs" +
            "cribeResponse")]
        System.Threading.Tasks.Task UnSubscribeAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.UnSubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Updat" +
            "eSubscribe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Updat" +
            "eSubscribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Upda" +
            "teSubscribeArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Upda" +
            "teSubscribeSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void UpdateSubscribe(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Updat" +
            "eSubscribe", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Updat" +
            "eSubscribeResponse")]
        System.Threading.Tasks.Task UpdateSubscribeAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/MoveT" +
            "oSubscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/MoveT" +
            "oSubscriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Move" +
            "ToSubscriptionArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Move" +
            "ToSubscriptionSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        void MoveToSubscription(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.MoveToSubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/MoveT" +
            "oSubscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/MoveT" +
            "oSubscriptionResponse")]
        System.Threading.Tasks.Task MoveToSubscriptionAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.MoveToSubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetSubs" +
            "cription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetSubs" +
            "criptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetS" +
            "ubscriptionArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetS" +
            "ubscriptionSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetSubscriptionResponse GetSubscription(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetSubs" +
            "cription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/GetSubs" +
            "criptionResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetSubscriptionResponse> GetSubscriptionAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Check" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Check" +
            "SubscriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Chec" +
            "kSubscriptionArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Chec" +
            "kSubscriptionSubscriptionFaultFault", Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CheckSubscriptionResponse CheckSubscription(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Check" +
            "Subscription", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Check" +
            "SubscriptionResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.CheckSubscriptionResponse> CheckSubscriptionAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.SubscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PushV" +
            "alue", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PushV" +
            "alueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/Push" +
            "ValueArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.PushValueResponse PushValue(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.PushValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PushV" +
            "alue", ReplyAction="http://www.fendavia.com/renrivan/acquisition/1.0.0/IAcquisitionService/PushV" +
            "alueResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.PushValueResponse> PushValueAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.PushValueRequest request);
    }
}
