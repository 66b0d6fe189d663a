namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FetchDataRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class FetchDataRequest : object {
        
        private VariableRequest[] VariableRequestsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VariableRequest[] VariableRequests {
            get {
                return this.VariableRequestsField;
            }
            set {
                this.VariableRequestsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FetchDataResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class FetchDataResponse : object {
        
        private VariableData[] VariableDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VariableData[] VariableData {
            get {
                return this.VariableDataField;
            }
            set {
                this.VariableDataField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerieValue", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class SerieValue : object {
        
        private VariableQuality QualityTypeField;
        
        private long UtcTimestampField;
        
        private System.Nullable<double> ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VariableQuality QualityType {
            get {
                return this.QualityTypeField;
            }
            set {
                this.QualityTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UtcTimestamp {
            get {
                return this.UtcTimestampField;
            }
            set {
                this.UtcTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArgumentFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class ArgumentFault : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AcquisitionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class AcquisitionFault : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscriptionFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class SubscriptionFault : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReSamplingFault", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class ReSamplingFault : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FetchSubscriptionDataRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class FetchSubscriptionDataRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscriptionRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class SubscriptionRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAcquisitionTypeResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetAcquisitionTypeResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeLogLevelRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class ChangeLogLevelRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLogLevelResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetLogLevelResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLogRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetLogRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLogResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetLogResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Log", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class Log : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLogsRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetLogsRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLogsResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetLogsResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateSubscriptionRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class CreateSubscriptionRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateSubscriptionResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class CreateSubscriptionResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Subscription", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class Subscription : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Sampling", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class Sampling : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscribeRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class SubscribeRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnSubscribeRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class UnSubscribeRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveToSubscriptionRequest", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class MoveToSubscriptionRequest : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSubscriptionResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetSubscriptionResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckSubscriptionResponse", Namespace="http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class CheckSubscriptionResponse : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OPCDABranch", Namespace="http://schemas.fendavia.com/renrivan/acquisition/opcda/1.0.0")]
    public class OPCDABranch : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OPCHDABranch", Namespace="http://schemas.fendavia.com/renrivan/acquisition/opchda/1.0.0")]
    public class OPCHDABranch : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaccadesSite", Namespace="http://schemas.fendavia.com/renrivan/acquisition/saccades/1.0.0")]
    public class SaccadesSite : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaccadesSource", Namespace="http://schemas.fendavia.com/renrivan/acquisition/saccades/1.0.0")]
    public class SaccadesSource : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaccadesVariable", Namespace="http://schemas.fendavia.com/renrivan/acquisition/saccades/1.0.0")]
    public class SaccadesVariable : Variable {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TopkapiSite", Namespace="http://schemas.fendavia.com/renrivan/acquisition/topkapi/1.0.0")]
    public class TopkapiSite : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TopkapiVariable", Namespace="http://schemas.fendavia.com/renrivan/acquisition/topkapi/1.0.0")]
    public class TopkapiVariable : Variable {
    }
}
