/*
 * Filters incoming buffered messages byte by byte before the wrapped WCF message encoder parses
 * them. ReplaceEncodingBindingElement puts a WorkflowMessageBindingElement in place of a binding's
 * encoding element. That element hands out a WorkflowMessageEncoderFactory, whose encoders pass
 * every call to the inner encoder except buffered ReadMessage. ReadMessage keeps bytes 0x09 to
 * 0x7f and holds bytes of 0x80 and up in a static queue shared by all encoders. A held run is
 * written back only when it decodes as strict UTF-8, and other bytes are dropped. Outgoing
 * messages pass through unchanged, and streamed reads and writes throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Text;
using System.Xml;

namespace Dorneno.Workflow.Designer
{
    /// <summary>
    /// Wraps another encoding binding element, so the wrapped element still decides content type
    /// and message version.
    /// </summary>
    public class WorkflowMessageBindingElement : MessageEncodingBindingElement
    {
        public class WorkflowMessageEncoderFactory : MessageEncoderFactory
        {
            /// <summary>
            /// The factory produced by the wrapped binding element; each encoder it yields gets
            /// wrapped.
            /// </summary>
            private MessageEncoderFactory messageEncoderFactory;

            public WorkflowMessageEncoderFactory(MessageEncoderFactory messageEncoderFactory)
            {
                this.messageEncoderFactory = messageEncoderFactory;
            }

            public override MessageEncoder Encoder
            {
                // Each read of this property builds a new wrapper around the inner factory's
                // encoder.
                get { return new WorkflowMessageEncoder(this.messageEncoderFactory.Encoder); }
            }

            public override MessageVersion MessageVersion
            {
                get { return this.messageEncoderFactory.MessageVersion; }
            }

            public override MessageEncoder CreateSessionEncoder()
            {
                return new WorkflowMessageEncoder(this.messageEncoderFactory.CreateSessionEncoder());
            }
        }

        /// <summary>
        /// Intercepts incoming buffered messages and removes invalid bytes, re-inserting skipped byte sequences that form valid UTF-8
        /// </summary>
        public class WorkflowMessageEncoder : MessageEncoder
        {
            private MessageEncoder messageEncoder;
            /// <summary>
            /// Holds a run of bytes of 0x80 and up until the next byte in the 0x09 to 0x7f range
            /// ends the run. Because it is static, every encoder instance uses this one queue, so
            /// ReadMessage locks it for the whole scan.
            /// </summary>
            private static ConcurrentQueue<byte> SkippedBytes = new ConcurrentQueue<byte>();

            public WorkflowMessageEncoder(MessageEncoder messageEncoder)
            {
                this.messageEncoder = messageEncoder;
            }

            public override string ContentType
            {
                get { return this.messageEncoder.ContentType; }
            }

            public override string MediaType
            {
                get { return this.messageEncoder.MediaType; }
            }

            public override MessageVersion MessageVersion
            {
                get { return this.messageEncoder.MessageVersion; }
            }

            public override bool IsContentTypeSupported(string contentType)
            {
                return this.messageEncoder.IsContentTypeSupported(contentType);
            }

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                // Receives the filtered bytes; its length can only be equal to or smaller than
                // buffer.Count.
                var ms = new MemoryStream();
                lock (SkippedBytes)
                {
                    for (var i = 0; i < buffer.Count; i++)
                    {
                        var b = buffer.Array[buffer.Offset + i];
                        // Bytes below 0x09 fall into the else branch but are not queued, so they
                        // vanish without a trace and do not end a pending run.
                        if (b >= 0x09 && b <= 0x7f)
                        {
                            // The pending run must be flushed before this byte so multi-byte
                            // characters keep their place in the text.
                            WriteSkippedValidUtf8Bytes(ms);
                            ms.WriteByte(b);
                        }
                        else
                        {
                            // Bug fix for HfD-3877
                            KeepPossiblyValidUtf8SkippedByte(b, contentType);
                        }
                    }
                    // Flushes a run that reaches the end of the buffer, such as a message ending
                    // in C3 A9.
                    WriteSkippedValidUtf8Bytes(ms);
                }
                var count = (int)ms.Position;
                // Copy buffer offset space unconditionally to avoid wrong width; this will most likely require a new buffer instead of a reused/taken buffer
                var dst = bufferManager.TakeBuffer(count + buffer.Offset);
                Array.Copy(buffer.Array, 0, dst, 0, buffer.Offset);
                // GetBuffer can be longer than the written data, so only count bytes are copied.
                Array.Copy(ms.GetBuffer(), 0, dst, buffer.Offset, count);
                var arraySegment = new ArraySegment<byte>(dst, buffer.Offset, count);
                // The original array goes back to the buffer manager, because only dst is handed
                // on from here.
                bufferManager.ReturnBuffer(buffer.Array);
                return this.messageEncoder.ReadMessage(arraySegment, bufferManager, contentType);
            }

            private static void KeepPossiblyValidUtf8SkippedByte(byte b, string contentType)
            {
                // Only high bytes are kept as possible parts of a multi-byte sequence, and
                // contentType does not affect the choice.
                if (b >= 0x80)
                {
                    SkippedBytes.Enqueue(b);
                }
            }

            private static void WriteSkippedValidUtf8Bytes(MemoryStream ms)
            {
                byte b;
                // An empty queue means nothing is pending, and nothing is written or traced.
                if (SkippedBytes.TryDequeue(out b))
                {
                    var skippedBytes = new List<byte>();
                    do
                    {
                        skippedBytes.Add(b);
                    }
                    while (SkippedBytes.TryDequeue(out b));
                    bool bResult;
                    // A run is tried only if it has at least two bytes and starts with a lead byte
                    // of 0xc0 or more. For example, a lone A9 fails this test and is removed.
                    if (skippedBytes.Count >= 2 && skippedBytes[0] >= 0xc0)
                    {
                        try
                        {
                            var bytesToReinsert = skippedBytes.ToArray();
                            // The second argument makes the decoder throw on any invalid sequence.
                            // The whole run is judged as one unit, so C3 A9 FF throws and all
                            // three bytes are removed, while C3 A9 decodes to a single character
                            // and is kept.
                            var s = new UTF8Encoding(false, true).GetString(bytesToReinsert);
                            bResult = true;
                            foreach (var byteToReinsert in bytesToReinsert)
                            {
                                // Bytes go back in their original order, directly after the text
                                // that preceded them.
                                ms.WriteByte(byteToReinsert);
                            }
                            Trace.WriteLine("Re-inserted valid UTF-8 sequence: " + s);
                        }
                        catch
                        {
                            bResult = false;
                        }
                    }
                    else
                    {
                        bResult = false;
                    }
                    if (!bResult)
                    {
                        // Lists each removed byte as two hex digits, for example "Removed invalid
                        // UTF-8 byte(s): c3 ff".
                        var sb = new StringBuilder("Removed invalid UTF-8 byte(s):");
                        foreach (var skippedByte in skippedBytes)
                        {
                            sb.AppendFormat(" {0:x2}", skippedByte);
                        }
                        Trace.WriteLine(sb.ToString());
                    }
                }
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                // Only buffered transfer is handled, because the byte filter works on a complete
                // buffer.
                throw new NotSupportedException("Streamed not supported");
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                // Outgoing messages are not filtered.
                return this.messageEncoder.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                throw new NotSupportedException("Streamed not supported");
            }
        }

        private MessageEncodingBindingElement inner;

        public WorkflowMessageBindingElement(MessageEncodingBindingElement inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// Used by Clone; the copy refers to the same inner element object, not a clone of it.
        /// </summary>
        private WorkflowMessageBindingElement(WorkflowMessageBindingElement other)
        {
            this.inner = other.inner;
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new WorkflowMessageEncoderFactory(this.inner.CreateMessageEncoderFactory());
        }

        public override MessageVersion MessageVersion
        {
            get { return this.inner.MessageVersion; }
            // The setter writes through, so changing the version here changes it on the wrapped
            // element.
            set { this.inner.MessageVersion = value; }
        }

        public override BindingElement Clone()
        {
            return new WorkflowMessageBindingElement(this);
        }

        private class AddBodyNamespacesBodyWriter : BodyWriter
        {
            private Dictionary<string, string> prefixToNamespaceMapping;
            private XmlDictionaryReader bodyReader;

            public AddBodyNamespacesBodyWriter(Dictionary<string, string> prefixToNamespaceMapping, XmlDictionaryReader bodyReader)
                : base(true)
            {
                this.prefixToNamespaceMapping = prefixToNamespaceMapping;
                this.bodyReader = bodyReader;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                foreach (var prefix in this.prefixToNamespaceMapping.Keys)
                {
                    // Add the namespace mapping via writer.WriteAttributeString() instead of a single writer.WriteStartElement()
                    // because the XmlWriter intercepts the xmlns mappings, even though they are ignored (xmlns is a reserved xml attribute, but if you only use WriteStartElement for a prefix then it will generate an ns0 for it!).
                    // And re-created element containers don't have the namespaces mapped!
                    writer.WriteAttributeString("xmlns", prefix, null, this.prefixToNamespaceMapping[prefix]);
                }
                // Passing false means default attributes from the reader are not copied.
                writer.WriteNode(this.bodyReader, false);
            }
        }
        #region support Binding extensions

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            // Registering this element in the binding parameters lets the transport below find it
            // and build its encoder from CreateMessageEncoderFactory.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            // Needs no check of its own, so it defers to the rest of the channel stack.
            return context.CanBuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // Same registration as on the listener side, so client channels also get the wrapped
            // encoder.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        public static CustomBinding ReplaceEncodingBindingElement(Binding originalBinding)
        {
            // A CustomBinding argument is changed in place; any other binding is copied into a new
            // CustomBinding first.
            var customBinding = originalBinding as CustomBinding ?? new CustomBinding(originalBinding);
            for (var i = 0; i < customBinding.Elements.Count; i++)
            {
                // Only the first encoding element is replaced. With none present, the binding is
                // returned with its elements unchanged.
                if (customBinding.Elements[i] is MessageEncodingBindingElement)
                {
                    var newEncodingBindingElement =
                        new WorkflowMessageBindingElement((MessageEncodingBindingElement)customBinding.Elements[i]);
                    customBinding.Elements[i] = newEncodingBindingElement;
                    break;
                }
            }

            return customBinding;
        }

        #endregion
    }
}
