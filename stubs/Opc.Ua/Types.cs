// Stand-in for the OPC UA client stack (Opc.Ua): the node ids, status codes and service types that the
// connectors call, in the form they call them.
namespace Opc.Ua
{
    /// <summary>
    /// A node id in its text form: an optional <c>ns=N;</c> then <c>i=number</c> or <c>s=text</c>; text with no
    /// identifier prefix is a string identifier.
    /// </summary>
    public class NodeId
    {
        public NodeId(uint value, ushort namespaceIndex = 0)
        {
            this.Identifier = value;
            this.NamespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Only the i= and s= forms are parsed in this stub. A g= or b= id, which the library reads
        /// as a Guid or opaque identifier, stays a string identifier that keeps its prefix, so
        /// "ns=2;g=…" gives namespace 2 and the text "g=…".
        /// </summary>
        public NodeId(string text)
        {
            var identifier = text;
            if (identifier.StartsWith("ns=", StringComparison.Ordinal))
            {
                var end = identifier.IndexOf(';');
                this.NamespaceIndex = ushort.Parse(identifier[3..end]);
                identifier = identifier[(end + 1)..];
            }

            if (identifier.StartsWith("i=", StringComparison.Ordinal) && uint.TryParse(identifier[2..], out var number))
            {
                this.Identifier = number;
            }
            else
            {
                this.Identifier = identifier.StartsWith("s=", StringComparison.Ordinal) ? identifier[2..] : identifier;
            }
        }

        public ushort NamespaceIndex { get; }

        public object Identifier { get; }

        public override string ToString() => (this.NamespaceIndex == 0 ? string.Empty : $"ns={this.NamespaceIndex};") + (this.Identifier is uint ? "i=" : "s=") + this.Identifier;

        public override bool Equals(object obj) => obj is NodeId other && other.ToString() == this.ToString();

        public override int GetHashCode() => this.ToString().GetHashCode();
    }

    /// <summary>
    /// A node id as a reference hands it out; this stand-in only knows local namespaces.
    /// </summary>
    public class ExpandedNodeId
    {
        private readonly NodeId nodeId;

        public ExpandedNodeId(NodeId nodeId)
        {
            this.nodeId = nodeId;
        }

        public static NodeId ToNodeId(ExpandedNodeId nodeId, NamespaceTable namespaceTable) => nodeId?.nodeId;

        public override string ToString() => this.nodeId.ToString();
    }

    public class NamespaceTable
    {
    }

    public class NodeIdCollection : List<NodeId>
    {
    }

    public static class ObjectIds
    {
        public static readonly NodeId ObjectsFolder = new NodeId(85);
    }

    public static class ReferenceTypeIds
    {
        public static readonly NodeId HierarchicalReferences = new NodeId(33);
    }

    public class QualifiedName
    {
        public QualifiedName(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    public class LocalizedText
    {
        public LocalizedText(string text)
        {
            this.Text = text;
        }

        public string Text { get; }
    }

    [Flags]
    public enum NodeClass
    {
        Unspecified = 0,
        Object = 1,
        Variable = 2,
    }

    public enum BrowseDirection
    {
        Forward = 0,
    }

    public enum TimestampsToReturn
    {
        Source = 0,
    }

    public class Node
    {
        public NodeId NodeId { get; set; }

        public NodeClass NodeClass { get; set; }

        public QualifiedName BrowseName { get; set; }

        public LocalizedText DisplayName { get; set; }
    }

    public class ReferenceDescription
    {
        public ExpandedNodeId NodeId { get; set; }

        public QualifiedName BrowseName { get; set; }

        public LocalizedText DisplayName { get; set; }

        public NodeClass NodeClass { get; set; }
    }

    public class ReferenceDescriptionCollection : List<ReferenceDescription>
    {
    }

    /// <summary>
    /// A status code: the two top bits tell good (00), uncertain (01) or bad (10).
    /// </summary>
    public readonly struct StatusCode : IEquatable<StatusCode>
    {
        public StatusCode(uint code)
        {
            this.Code = code;
        }

        public uint Code { get; }

        public static implicit operator StatusCode(uint code) => new StatusCode(code);

        public static bool operator ==(StatusCode left, StatusCode right) => left.Code == right.Code;

        public static bool operator !=(StatusCode left, StatusCode right) => left.Code != right.Code;

        public static bool IsGood(StatusCode code) => (code.Code & 0xC0000000) == 0;

        public static bool IsBad(StatusCode code) => (code.Code & 0x80000000) != 0;

        public bool Equals(StatusCode other) => this.Code == other.Code;

        public override bool Equals(object obj) => obj is StatusCode other && this.Equals(other);

        public override int GetHashCode() => (int)this.Code;

        public override string ToString() => StatusCodes.GetName(this.Code) ?? $"0x{this.Code:X8}";
    }

    public static class StatusCodes
    {
        public const uint Good = 0x00000000;
        public const uint BadCertificateInvalid = 0x80120000;
        public const uint BadCertificateUntrusted = 0x801A0000;
        public const uint BadUserAccessDenied = 0x801F0000;
        public const uint BadNodeIdUnknown = 0x80340000;
        public const uint BadContinuationPointInvalid = 0x804A0000;
        public const uint BadAttributeIdInvalid = 0x80350000;
        public const uint BadSecurityPolicyRejected = 0x80550000;
        public const uint BadConfigurationError = 0x80890000;
        public const uint BadNotConnected = 0x808A0000;
        public const uint BadSensorFailure = 0x808D0000;

        /// <summary>
        /// Gets the name of a code, or null for a code not listed here.
        /// </summary>
        public static string GetName(uint code) => typeof(StatusCodes).GetFields().FirstOrDefault(f => (uint)f.GetRawConstantValue() == code)?.Name;
    }

    public class ServiceResult
    {
        public ServiceResult(StatusCode statusCode)
        {
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// This stub builds a new instance every time Good is read, whereas the library hands out
        /// one shared static instance.
        /// </summary>
        public static ServiceResult Good => new ServiceResult(StatusCodes.Good);

        public StatusCode StatusCode { get; }

        public override string ToString() => this.StatusCode.ToString();
    }

    public class ServiceResultException : Exception
    {
        public ServiceResultException(StatusCode statusCode, string message)
            : base(message)
        {
            this.StatusCode = statusCode;
        }

        public StatusCode StatusCode { get; }
    }

    public class DataValue
    {
        public object Value { get; set; }

        public StatusCode StatusCode { get; set; }

        public DateTime SourceTimestamp { get; set; }
    }

    public class DataValueCollection : List<DataValue>
    {
        public DataValueCollection(IEnumerable<DataValue> values)
            : base(values)
        {
        }
    }

    public class ExtensionObject
    {
        public ExtensionObject(object body)
        {
            this.Body = body;
        }

        public object Body { get; }
    }

    public class ReadRawModifiedDetails
    {
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool ReturnBounds { get; set; }

        public bool IsReadModified { get; set; }
    }

    public class HistoryReadValueId
    {
        public NodeId NodeId { get; set; }

        public byte[] ContinuationPoint { get; set; }
    }

    public class HistoryReadValueIdCollection : List<HistoryReadValueId>
    {
        public HistoryReadValueIdCollection(IEnumerable<HistoryReadValueId> values)
            : base(values)
        {
        }
    }

    public class HistoryData
    {
        public DataValueCollection DataValues { get; set; }
    }

    public class HistoryReadResult
    {
        public StatusCode StatusCode { get; set; }

        public ExtensionObject HistoryData { get; set; }

        public byte[] ContinuationPoint { get; set; }
    }

    public class HistoryReadResultCollection : List<HistoryReadResult>
    {
    }

    public class RequestHeader
    {
    }

    public class ResponseHeader
    {
        public StatusCode ServiceResult { get; set; }
    }

    public class ViewDescription
    {
    }

    public class DiagnosticInfoCollection
    {
    }
}
