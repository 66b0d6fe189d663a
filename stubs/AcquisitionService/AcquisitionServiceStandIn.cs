// Stand-in for the Renrivan acquisition service, a server that commands acquisition systems and is not
// rebuilt here: a net.tcp listener that answers FetchData from a CSV file of samples (tag, UTC time, value,
// quality), with the same gzip + binary message encoding as the client.
namespace AcquisitionService
{
    using System.Globalization;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Xml;

    using FendaVia.Renrivan.Services.Client;

    using Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService;

    public sealed class AcquisitionServiceStandIn : IDisposable
    {
        private const string ContractNamespace = "http://www.fendavia.com/renrivan/acquisition/1.0.0";
        private const string FetchDataAction = ContractNamespace + "/IAcquisitionService/FetchData";
        private const string AddressingNamespace = "http://www.w3.org/2005/08/addressing";

        private readonly TcpListener listener;
        private readonly string historyPath;
        private readonly TextWriter log;
        private readonly MessageEncoder encoder = new GZipMessageEncodingBindingElement(new BinaryMessageEncodingBindingElement()).CreateMessageEncoderFactory().Encoder;
        private readonly BufferManager bufferManager = BufferManager.CreateBufferManager(0, int.MaxValue);

        public AcquisitionServiceStandIn(IPAddress address, int port, string historyPath, TextWriter log)
        {
            this.listener = new TcpListener(address, port);
            this.historyPath = historyPath;
            this.log = TextWriter.Synchronized(log);
        }

        public int Port => ((IPEndPoint)this.listener.LocalEndpoint).Port;

        public void Start()
        {
            this.listener.Start();
            _ = this.AcceptAsync();
        }

        public void Dispose()
        {
            this.listener.Stop();
        }

        private static int ReadSize(Stream stream)
        {
            // 7-bit variable-length integer, low groups first.
            int size = 0, shift = 0, next;
            do
            {
                next = ReadBytes(stream, 1)[0];
                size |= (next & 0x7F) << shift;
                shift += 7;
            }
            while ((next & 0x80) != 0);
            return size;
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            var bytes = new byte[count];
            stream.ReadExactly(bytes);
            return bytes;
        }

        private static void WriteRecord(Stream stream, byte recordType, byte[] bytes)
        {
            stream.WriteByte(recordType);
            for (var size = (uint)bytes.Length; ; size >>= 7)
            {
                stream.WriteByte((byte)(size < 0x80 ? size : (size & 0x7F) | 0x80));
                if (size < 0x80)
                {
                    break;
                }
            }

            stream.Write(bytes);
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await this.listener.AcceptTcpClientAsync();
                }
                catch (Exception exception) when (exception is SocketException or ObjectDisposedException)
                {
                    return;
                }

                _ = Task.Run(() => this.Serve(client));
            }
        }

        /// <summary>
        /// Reads the framing records of one connection: the preamble (again after each end record, as a pooled
        /// client may reuse the socket), then sized envelopes, each answered with one envelope.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    for (var record = stream.ReadByte(); record != -1; record = stream.ReadByte())
                    {
                        switch (record)
                        {
                            case 0x00: // version
                                ReadBytes(stream, 2);
                                break;
                            // The mode and encoding bytes are read and ignored here, whereas a WCF
                            // net.tcp listener checks them and answers an unsupported value with a
                            // framing fault.
                            case 0x01: // mode
                            case 0x03: // known encoding
                                ReadBytes(stream, 1);
                                break;
                            case 0x02: // via
                            case 0x04: // extensible encoding
                                ReadBytes(stream, ReadSize(stream));
                                break;
                            case 0x0C: // preamble end
                                stream.WriteByte(0x0B);
                                break;
                            case 0x06: // sized envelope
                                WriteRecord(stream, 0x06, this.Answer(ReadBytes(stream, ReadSize(stream))));
                                break;
                            case 0x07: // end
                                this.log.WriteLine("Channel closed");
                                stream.WriteByte(0x07);
                                break;
                            default:
                                WriteRecord(stream, 0x08, Encoding.UTF8.GetBytes("http://schemas.microsoft.com/ws/2006/05/framing/faults/UnsupportedMode"));
                                return;
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private byte[] Answer(byte[] envelope)
        {
            var request = this.encoder.ReadMessage(new ArraySegment<byte>(envelope), this.bufferManager, this.encoder.ContentType);
            var action = request.Headers.Action;
            this.log.WriteLine("Request " + action);
            Message reply;
            if (action != FetchDataAction)
            {
                var code = new FaultCode("Sender", new FaultCode("ActionNotSupported", AddressingNamespace));
                reply = Message.CreateMessage(request.Version, code, "The action " + action + " is not supported.", AddressingNamespace + "/fault");
            }
            else
            {
                try
                {
                    reply = Message.CreateMessage(request.Version, FetchDataAction + "Response", new FetchDataResponseWriter(this.FetchData(ReadFetchDataRequest(request))));
                }
                catch (IOException exception)
                {
                    reply = Message.CreateMessage(request.Version, new FaultCode("Receiver", new FaultCode("HistoryUnavailable", ContractNamespace)), exception.Message, AddressingNamespace + "/soap/fault");
                }
            }

            reply.Headers.RelatesTo = request.Headers.MessageId;
            var segment = this.encoder.WriteMessage(reply, int.MaxValue, this.bufferManager);
            return segment.AsSpan().ToArray();
        }

        private static FetchDataRequest ReadFetchDataRequest(Message request)
        {
            using var reader = request.GetReaderAtBodyContents();
            reader.ReadStartElement("FetchData", ContractNamespace);
            return (FetchDataRequest)new DataContractSerializer(typeof(FetchDataRequest), "request", ContractNamespace).ReadObject(reader);
        }

        /// <summary>
        /// For each requested tag found in the file, whatever its case, the file's samples from the start to the
        /// stop date, both included, under the tag as the file spells it.
        /// </summary>
        private FetchDataResponse FetchData(FetchDataRequest request)
        {
            var rows = File.ReadLines(this.historyPath)
                .Select(line => line.Split(','))
                .Where(fields => fields.Length == 4 && !fields[0].Equals("tag", StringComparison.OrdinalIgnoreCase))
                .ToList();
            var variables = new List<VariableData>();
            foreach (var variable in request.VariableRequests)
            {
                var values = rows
                    .Where(f => f[0].Equals(variable.Id, StringComparison.OrdinalIgnoreCase))
                    .Select(f => (Tag: f[0], Value: new SerieValue
                    {
                        UtcTimestamp = DateTime.Parse(f[1], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal).Ticks,
                        Value = f[2].Length == 0 ? null : double.Parse(f[2], CultureInfo.InvariantCulture),
                        QualityType = Enum.Parse<VariableQuality>(f[3]),
                    }))
                    .ToList();
                if (values.Count > 0)
                {
                    var start = variable.StartUtcDate?.Ticks ?? long.MinValue;
                    var stop = variable.StopUtcDate?.Ticks ?? long.MaxValue;
                    variables.Add(new VariableData { Id = values[0].Tag, Values = values.Select(v => v.Value).Where(v => v.UtcTimestamp >= start && v.UtcTimestamp <= stop).ToArray() });
                }
            }

            this.log.WriteLine($"FetchData answered {variables.Count} of {request.VariableRequests.Length} variables");
            return new FetchDataResponse { VariableData = variables.ToArray() };
        }

        /// <summary>
        /// Writes <c>&lt;FetchDataResponse&gt;&lt;FetchDataResult&gt;…</c> in the contract namespace.
        /// </summary>
        private sealed class FetchDataResponseWriter : BodyWriter
        {
            private readonly FetchDataResponse response;

            public FetchDataResponseWriter(FetchDataResponse response)
                : base(true)
            {
                this.response = response;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("FetchDataResponse", ContractNamespace);
                new DataContractSerializer(typeof(FetchDataResponse), "FetchDataResult", ContractNamespace).WriteObject(writer, this.response);
                writer.WriteEndElement();
            }
        }
    }
}
