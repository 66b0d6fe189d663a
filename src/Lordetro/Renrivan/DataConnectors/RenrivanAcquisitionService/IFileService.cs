namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.fendavia.com/renrivan/file/1.0.0", ConfigurationName="Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.IFileService")]
    public interface IFileService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/List", ReplyAction="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/ListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/ListArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ListResponse List(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FileServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/List", ReplyAction="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/ListResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ListResponse> ListAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FileServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/Get", ReplyAction="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/GetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.ArgumentFault), Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/GetArgumentFaultFault", Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
        Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetResponse Get(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FileServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/Get", ReplyAction="http://www.fendavia.com/renrivan/file/1.0.0/IFileService/GetResponse")]
        System.Threading.Tasks.Task<Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.GetResponse> GetAsync(Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService.FileServiceRequest request);
    }
}
