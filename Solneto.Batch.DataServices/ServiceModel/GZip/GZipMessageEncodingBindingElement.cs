/*
 * Puts the gzip encoder into a WCF binding by wrapping another message encoding binding element.
 * MessageVersion, cloning and property lookups pass through to the inner element, and
 * CreateMessageEncoderFactory wraps the inner factory in a GZipMessageEncoderFactory.
 */
using System.ServiceModel.Channels;

namespace Solneto.Batch.DataServices.ServiceModel.GZip
{
    /// <summary>
    /// Binding element of the gzip encoding: wraps the binding element of the inner encoding.
    /// </summary>
    internal sealed class GZipMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        private readonly MessageEncodingBindingElement _innerBindingElement;

        internal GZipMessageEncodingBindingElement(MessageEncodingBindingElement innerBindingElement)
        {
            _innerBindingElement = innerBindingElement;
        }

        public override MessageVersion MessageVersion
        {
            get { return _innerBindingElement.MessageVersion; }
            set { _innerBindingElement.MessageVersion = value; }
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new GZipMessageEncoderFactory(_innerBindingElement.CreateMessageEncoderFactory());
        }

        public override BindingElement Clone()
        {
            // The clone wraps a clone of the inner element, so the two copies share no inner
            // element.
            return new GZipMessageEncodingBindingElement((MessageEncodingBindingElement)_innerBindingElement.Clone());
        }

        public override T GetProperty<T>(BindingContext context)
        {
            // Properties known to the inner element take precedence; the base class answers only
            // when the inner one returns null.
            return _innerBindingElement.GetProperty<T>(context) ?? base.GetProperty<T>(context);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // The transport takes its encoder from the binding parameters.
            context.BindingParameters.Add(this);
            // This element builds no channel factory of its own; the next element in the context
            // builds the one returned.
            return context.BuildInnerChannelFactory<TChannel>();
        }
    }
}
