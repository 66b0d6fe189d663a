namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogLevel", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public enum LogLevel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trace = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debug = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warn = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fatal = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SamplingType", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public enum SamplingType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Average = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Min = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accumulation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fixed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Max = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TopkapiArchiveFileType", Namespace="http://schemas.fendavia.com/renrivan/acquisition/topkapi/1.0.0")]
    public enum TopkapiArchiveFileType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DT = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        His = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TopkapiSamplingType", Namespace="http://schemas.datacontract.org/2004/07/FendaVia.RENRIVAN.Acquisition.DataContrac" +
        "t.Topkapi.Enums")]
    public enum TopkapiSamplingType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedPeriod = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeadBand = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EdgeTriggered = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AverageHorodate = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MinHorodate = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaxHorodate = 6,
    }
}
