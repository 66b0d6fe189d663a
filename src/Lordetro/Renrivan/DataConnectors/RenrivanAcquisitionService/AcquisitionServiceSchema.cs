namespace Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetConfigurationLastModifiedDateResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class GetConfigurationLastModifiedDateResponse
    {
        private System.DateTime LastModifiedDateField;

        [DataMember]
        public System.DateTime LastModifiedDate
        {
            get
            {
                return this.LastModifiedDateField;
            }

            set
            {
                this.LastModifiedDateField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    [KnownType(typeof(GetBdgtcConfigurationResponse))]
    [KnownType(typeof(GetBdltV3ConfigurationResponse))]
    [KnownType(typeof(GetOPCDAConfigurationResponse))]
    [KnownType(typeof(GetOPCHDAConfigurationResponse))]
    [KnownType(typeof(GetSaccadesConfigurationResponse))]
    [KnownType(typeof(GetTopkapiConfigurationResponse))]
    public class GetConfigurationResponse
    {
        private Variable[] VariablesField;

        [DataMember]
        public Variable[] Variables
        {
            get
            {
                return this.VariablesField;
            }

            set
            {
                this.VariablesField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetBdgtcConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/bdgtc/1.0.0")]
    public class GetBdgtcConfigurationResponse : GetConfigurationResponse
    {
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetBdltV3ConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/bdltv3/1.0.0")]
    public class GetBdltV3ConfigurationResponse : GetConfigurationResponse
    {
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetOPCDAConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/opcda/1.0.0")]
    public class GetOPCDAConfigurationResponse : GetConfigurationResponse
    {
        private SamplingType[] AvailableResamplingTypesField;

        private OPCDABranch RootNodeField;

        [DataMember]
        public SamplingType[] AvailableResamplingTypes
        {
            get
            {
                return this.AvailableResamplingTypesField;
            }

            set
            {
                this.AvailableResamplingTypesField = value;
            }
        }

        [DataMember]
        public OPCDABranch RootNode
        {
            get
            {
                return this.RootNodeField;
            }

            set
            {
                this.RootNodeField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetOPCHDAConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/opchda/1.0.0")]
    public class GetOPCHDAConfigurationResponse : GetConfigurationResponse
    {
        private SamplingType[] AvailableResamplingTypesField;

        private OPCHDABranch RootNodeField;

        [DataMember]
        public SamplingType[] AvailableResamplingTypes
        {
            get
            {
                return this.AvailableResamplingTypesField;
            }

            set
            {
                this.AvailableResamplingTypesField = value;
            }
        }

        [DataMember]
        public OPCHDABranch RootNode
        {
            get
            {
                return this.RootNodeField;
            }

            set
            {
                this.RootNodeField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetSaccadesConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/saccades/1.0.0")]
    public class GetSaccadesConfigurationResponse : GetConfigurationResponse
    {
        private SaccadesSite[] SitesField;

        [DataMember]
        public SaccadesSite[] Sites
        {
            get
            {
                return this.SitesField;
            }

            set
            {
                this.SitesField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "GetTopkapiConfigurationResponse", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/topkapi/1.0.0")]
    public class GetTopkapiConfigurationResponse : GetConfigurationResponse
    {
        private TopkapiSite[] SitesField;

        [DataMember]
        public TopkapiSite[] Sites
        {
            get
            {
                return this.SitesField;
            }

            set
            {
                this.SitesField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "Variable", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    [KnownType(typeof(VariableRequest))]
    [KnownType(typeof(VariableData))]
    [KnownType(typeof(VariableSubscription))]
    [KnownType(typeof(BdgtcVariable))]
    [KnownType(typeof(BdltV3Variable))]
    [KnownType(typeof(OPCDAVariable))]
    [KnownType(typeof(OPCHDAVariable))]
    [KnownType(typeof(SaccadesVariable))]
    [KnownType(typeof(TopkapiVariable))]
    public class Variable
    {
        private string IdField;

        [DataMember]
        public string Id
        {
            get
            {
                return this.IdField;
            }

            set
            {
                this.IdField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "VariableRequest", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class VariableRequest : Variable
    {
        private long CursorField;

        private string HashCheckField;

        private System.Nullable<System.TimeSpan> ShiftedPeriodField;

        private System.Nullable<System.DateTime> StartUtcDateField;

        private System.Nullable<System.DateTime> StopUtcDateField;

        [DataMember]
        public long Cursor
        {
            get
            {
                return this.CursorField;
            }

            set
            {
                this.CursorField = value;
            }
        }

        [DataMember]
        public string HashCheck
        {
            get
            {
                return this.HashCheckField;
            }

            set
            {
                this.HashCheckField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.TimeSpan> ShiftedPeriod
        {
            get
            {
                return this.ShiftedPeriodField;
            }

            set
            {
                this.ShiftedPeriodField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.DateTime> StartUtcDate
        {
            get
            {
                return this.StartUtcDateField;
            }

            set
            {
                this.StartUtcDateField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.DateTime> StopUtcDate
        {
            get
            {
                return this.StopUtcDateField;
            }

            set
            {
                this.StopUtcDateField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "VariableData", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class VariableData : Variable
    {
        private long CursorField;

        private string HashField;

        private SerieValue[] ValuesField;

        [DataMember]
        public long Cursor
        {
            get
            {
                return this.CursorField;
            }

            set
            {
                this.CursorField = value;
            }
        }

        [DataMember]
        public string Hash
        {
            get
            {
                return this.HashField;
            }

            set
            {
                this.HashField = value;
            }
        }

        [DataMember]
        public SerieValue[] Values
        {
            get
            {
                return this.ValuesField;
            }

            set
            {
                this.ValuesField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "VariableSubscription", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/1.0.0")]
    public class VariableSubscription : Variable
    {
        private long CursorField;

        private System.Nullable<float> DeadBandField;

        private string HashCheckField;

        private Sampling ReSamplingField;

        private System.Nullable<System.TimeSpan> ShiftedPeriodField;

        private System.Nullable<int> UpdateRateField;

        [DataMember]
        public long Cursor
        {
            get
            {
                return this.CursorField;
            }

            set
            {
                this.CursorField = value;
            }
        }

        [DataMember]
        public System.Nullable<float> DeadBand
        {
            get
            {
                return this.DeadBandField;
            }

            set
            {
                this.DeadBandField = value;
            }
        }

        [DataMember]
        public string HashCheck
        {
            get
            {
                return this.HashCheckField;
            }

            set
            {
                this.HashCheckField = value;
            }
        }

        [DataMember]
        public Sampling ReSampling
        {
            get
            {
                return this.ReSamplingField;
            }

            set
            {
                this.ReSamplingField = value;
            }
        }

        [DataMember]
        public System.Nullable<System.TimeSpan> ShiftedPeriod
        {
            get
            {
                return this.ShiftedPeriodField;
            }

            set
            {
                this.ShiftedPeriodField = value;
            }
        }

        [DataMember]
        public System.Nullable<int> UpdateRate
        {
            get
            {
                return this.UpdateRateField;
            }

            set
            {
                this.UpdateRateField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "BdgtcVariable", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/bdgtc/1.0.0")]
    public class BdgtcVariable : Variable
    {
        private string MnemonicField;

        private string NameField;

        private string SiteField;

        private System.Nullable<int> TypeField;

        private string UnityField;

        [DataMember]
        public string Mnemonic
        {
            get
            {
                return this.MnemonicField;
            }

            set
            {
                this.MnemonicField = value;
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return this.NameField;
            }

            set
            {
                this.NameField = value;
            }
        }

        [DataMember]
        public string Site
        {
            get
            {
                return this.SiteField;
            }

            set
            {
                this.SiteField = value;
            }
        }

        [DataMember]
        public System.Nullable<int> Type
        {
            get
            {
                return this.TypeField;
            }

            set
            {
                this.TypeField = value;
            }
        }

        [DataMember]
        public string Unity
        {
            get
            {
                return this.UnityField;
            }

            set
            {
                this.UnityField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "BdltV3Variable", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/bdltv3/1.0.0")]
    public class BdltV3Variable : Variable
    {
        private string NameField;

        private string SiteField;

        private string TypeField;

        [DataMember]
        public string Name
        {
            get
            {
                return this.NameField;
            }

            set
            {
                this.NameField = value;
            }
        }

        [DataMember]
        public string Site
        {
            get
            {
                return this.SiteField;
            }

            set
            {
                this.SiteField = value;
            }
        }

        [DataMember]
        public string Type
        {
            get
            {
                return this.TypeField;
            }

            set
            {
                this.TypeField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "OPCDAVariable", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/opcda/1.0.0")]
    public class OPCDAVariable : Variable
    {
        private string BranchIdField;

        private string TagField;

        [DataMember]
        public string BranchId
        {
            get
            {
                return this.BranchIdField;
            }

            set
            {
                this.BranchIdField = value;
            }
        }

        [DataMember]
        public string Tag
        {
            get
            {
                return this.TagField;
            }

            set
            {
                this.TagField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [DataContract(Name = "OPCHDAVariable", Namespace = "http://schemas.fendavia.com/renrivan/acquisition/opchda/1.0.0")]
    public class OPCHDAVariable : Variable
    {
        private string BranchIdField;

        private string TagField;

        [DataMember]
        public string BranchId
        {
            get
            {
                return this.BranchIdField;
            }

            set
            {
                this.BranchIdField = value;
            }
        }

        [DataMember]
        public string Tag
        {
            get
            {
                return this.TagField;
            }

            set
            {
                this.TagField = value;
            }
        }
    }
}
