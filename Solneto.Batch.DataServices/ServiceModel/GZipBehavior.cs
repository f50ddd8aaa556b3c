using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Solneto.Batch.DataServices.ServiceModel.GZip;

namespace Solneto.Batch.DataServices.ServiceModel
{
    /// <summary>
    /// Makes the messages of an endpoint travel gzip-compressed. The SOAP text encoding inside is the
    /// one whose content type is given (see <see cref="GZipMessageConstants.Encoding.SoapContentTypes"/>).
    /// Apply it before the channel is opened, because the binding is read at that point.
    /// </summary>
    public static class GZipBehavior
    {
        public static void Apply(ServiceEndpoint endpoint, string contentType)
        {
            var innerEncoding = new TextMessageEncodingBindingElement { MessageVersion = GetMessageVersion(contentType) };

            // The encoding is an element of the binding, so the endpoint's binding becomes a custom
            // binding whose encoding element, placed before the transport, is the gzip one.
            var binding = endpoint.Binding as CustomBinding ?? new CustomBinding(endpoint.Binding);
            foreach (var element in binding.Elements.OfType<MessageEncodingBindingElement>().ToList())
            {
                binding.Elements.Remove(element);
            }

            int transportIndex = binding.Elements.IndexOf(binding.Elements.Find<TransportBindingElement>());
            binding.Elements.Insert(transportIndex < 0 ? binding.Elements.Count : transportIndex, new GZipMessageEncodingBindingElement(innerEncoding));
            endpoint.Binding = binding;
        }

        private static MessageVersion GetMessageVersion(string contentType)
        {
            if (string.Equals(contentType, GZipMessageConstants.Encoding.SoapContentTypes[GZipMessageConstants.Encoding.Soap11], StringComparison.OrdinalIgnoreCase))
            {
                return MessageVersion.Soap11;
            }

            if (string.Equals(contentType, GZipMessageConstants.Encoding.SoapContentTypes[GZipMessageConstants.Encoding.Soap12], StringComparison.OrdinalIgnoreCase))
            {
                return MessageVersion.Soap12WSAddressing10;
            }

            throw new ArgumentException("Unsupported SOAP content type: " + contentType, "contentType");
        }
    }
}
