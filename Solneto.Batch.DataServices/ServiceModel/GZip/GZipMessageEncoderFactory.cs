/*
 * Adds gzip compression around another WCF message encoder. The factory builds one
 * GZipMessageEncoder around the inner factory's encoder and returns that same instance from every
 * Encoder call. On write, the inner encoder serializes the message into a GZipStream, so only
 * compressed bytes reach the transport. On read, the bytes are decompressed first and then given
 * to the inner encoder with the inner encoder's own content type, because the content type on the
 * wire is the gzip one.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.ServiceModel.Channels;

namespace Solneto.Batch.DataServices.ServiceModel.GZip
{
    /// <summary>
    /// Gives the gzip encoder: a message is written by the inner encoder and then compressed, and
    /// read by decompressing it for the inner encoder.
    /// </summary>
    internal sealed class GZipMessageEncoderFactory : MessageEncoderFactory
    {
        private readonly MessageEncoder _encoder;

        internal GZipMessageEncoderFactory(MessageEncoderFactory innerFactory)
        {
            // The inner factory's encoder is read once, here, and kept for the life of this
            // factory.
            _encoder = new GZipMessageEncoder(innerFactory.Encoder);
        }

        public override MessageEncoder Encoder
        {
            get { return _encoder; }
        }

        public override MessageVersion MessageVersion
        {
            get { return _encoder.MessageVersion; }
        }

        private sealed class GZipMessageEncoder : MessageEncoder
        {
            /// <summary>
            /// Both ContentType and MediaType report this value, so every message is labelled gzip
            /// whatever the inner encoding is.
            /// </summary>
            private const string GZipContentType = "application/x-gzip";

            private readonly MessageEncoder _innerEncoder;

            internal GZipMessageEncoder(MessageEncoder innerEncoder)
            {
                _innerEncoder = innerEncoder;
            }

            public override string ContentType
            {
                get { return GZipContentType; }
            }

            public override string MediaType
            {
                get { return GZipContentType; }
            }

            public override MessageVersion MessageVersion
            {
                get { return _innerEncoder.MessageVersion; }
            }

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                byte[] decompressed;
                // The whole compressed segment is inflated into memory first, because its
                // decompressed length is needed to size the pooled buffer.
                using (var input = new GZipStream(new MemoryStream(buffer.Array, buffer.Offset, buffer.Count), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    input.CopyTo(output);
                    decompressed = output.ToArray();
                }

                bufferManager.ReturnBuffer(buffer.Array);
                // TakeBuffer may return a larger array than asked for, so the segment passed on is
                // sized by the decompressed length, not by the array length.
                byte[] innerBuffer = bufferManager.TakeBuffer(decompressed.Length);
                Array.Copy(decompressed, innerBuffer, decompressed.Length);
                return _innerEncoder.ReadMessage(new ArraySegment<byte>(innerBuffer, 0, decompressed.Length), bufferManager, _innerEncoder.ContentType);
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                // For streamed reads, data is decompressed as the inner encoder pulls from the
                // stream.
                return _innerEncoder.ReadMessage(new GZipStream(stream, CompressionMode.Decompress), maxSizeOfHeaders, _innerEncoder.ContentType);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                byte[] compressed;
                using (var output = new MemoryStream())
                {
                    // Compresses through the stream overload below; the bytes are read only after
                    // that call returns, because disposing the GZipStream there writes the final
                    // block.
                    WriteMessage(message, output);
                    compressed = output.ToArray();
                }

                // Space is reserved before the payload at messageOffset. For example, an offset of
                // 8 with 100 compressed bytes takes a buffer of at least 108 bytes and returns the
                // segment (8, 100).
                byte[] buffer = bufferManager.TakeBuffer(messageOffset + compressed.Length);
                Array.Copy(compressed, 0, buffer, messageOffset, compressed.Length);
                return new ArraySegment<byte>(buffer, messageOffset, compressed.Length);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                // leaveOpen true keeps the caller's stream usable after this GZipStream is
                // disposed, and that disposal writes the gzip trailer.
                using (var output = new GZipStream(stream, CompressionMode.Compress, true))
                {
                    _innerEncoder.WriteMessage(message, output);
                }
            }
        }
    }
}
