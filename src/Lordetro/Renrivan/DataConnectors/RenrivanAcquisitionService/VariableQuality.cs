#pragma warning disable 1591

namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
[System.Runtime.Serialization.DataContractAttribute(Name="VariableQuality", Namespace="http://schemas.datacontract.org/2004/07/FendaVia.RENRIVAN.Acquisition.DataC" +
    "ontract")]
public enum VariableQuality : int {
    
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Bad = 0,
    
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Uncertain = 1,
    
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Good = 2,
    
    [System.Runtime.Serialization.EnumMemberAttribute()]
    OverFlow = 3,
}
}

#pragma warning restore 1591
