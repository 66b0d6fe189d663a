// Stand-in for the Renrivan platform: the gzip message encoding of the platform's service clients.
namespace FendaVia.Renrivan.Services.Client
{
    using System.IO.Compression;
    using System.ServiceModel.Channels;
    using System.Xml;

    /// <summary>
    /// A message encoding that gzips what the inner encoding writes and gunzips what it reads.
    /// </summary>
    public sealed class GZipMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        private readonly MessageEncodingBindingElement innerBindingElement;

        public GZipMessageEncodingBindingElement(MessageEncodingBindingElement innerBindingElement)
        {
            this.innerBindingElement = innerBindingElement;
        }

        public override MessageVersion MessageVersion
        {
            get => this.innerBindingElement.MessageVersion;
            set => this.innerBindingElement.MessageVersion = value;
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new GZipMessageEncoderFactory(this.innerBindingElement.CreateMessageEncoderFactory());
        }

        public override BindingElement Clone()
        {
            return new GZipMessageEncodingBindingElement((MessageEncodingBindingElement)this.innerBindingElement.Clone());
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return typeof(T) == typeof(XmlDictionaryReaderQuotas) ? this.innerBindingElement.GetProperty<T>(context) : base.GetProperty<T>(context);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        /// <summary>
        /// Hands out the inner factory's plain encoder only, never its session encoder, so that both ends
        /// decode the same way.
        /// </summary>
        private sealed class GZipMessageEncoderFactory : MessageEncoderFactory
        {
            private readonly MessageEncoder encoder;

            public GZipMessageEncoderFactory(MessageEncoderFactory innerFactory)
            {
                this.encoder = new GZipMessageEncoder(innerFactory.Encoder);
            }

            public override MessageEncoder Encoder => this.encoder;

            public override MessageVersion MessageVersion => this.encoder.MessageVersion;
        }

        private sealed class GZipMessageEncoder : MessageEncoder
        {
            private const string GZipContentType = "application/x-gzip";

            private readonly MessageEncoder innerEncoder;

            public GZipMessageEncoder(MessageEncoder innerEncoder)
            {
                this.innerEncoder = innerEncoder;
            }

            public override string ContentType => GZipContentType;

            public override string MediaType => GZipContentType;

            public override MessageVersion MessageVersion => this.innerEncoder.MessageVersion;

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                byte[] decompressed;
                using (var input = new GZipStream(new MemoryStream(buffer.Array, buffer.Offset, buffer.Count), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    input.CopyTo(output);
                    decompressed = output.ToArray();
                }

                bufferManager.ReturnBuffer(buffer.Array);
                var innerBuffer = bufferManager.TakeBuffer(decompressed.Length);
                Array.Copy(decompressed, innerBuffer, decompressed.Length);
                return this.innerEncoder.ReadMessage(new ArraySegment<byte>(innerBuffer, 0, decompressed.Length), bufferManager, this.innerEncoder.ContentType);
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                return this.innerEncoder.ReadMessage(new GZipStream(stream, CompressionMode.Decompress, true), maxSizeOfHeaders, this.innerEncoder.ContentType);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                var inner = this.innerEncoder.WriteMessage(message, maxMessageSize, bufferManager, 0);
                byte[] compressed;
                using (var output = new MemoryStream())
                {
                    using (var gzip = new GZipStream(output, CompressionMode.Compress, true))
                    {
                        gzip.Write(inner.Array, inner.Offset, inner.Count);
                    }

                    compressed = output.ToArray();
                }

                bufferManager.ReturnBuffer(inner.Array);
                var buffer = bufferManager.TakeBuffer(messageOffset + compressed.Length);
                Array.Copy(compressed, 0, buffer, messageOffset, compressed.Length);
                return new ArraySegment<byte>(buffer, messageOffset, compressed.Length);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                using var gzip = new GZipStream(stream, CompressionMode.Compress, true);
                this.innerEncoder.WriteMessage(message, gzip);
            }
        }
    }
}
