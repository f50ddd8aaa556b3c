/*
 * Writes the caller's current culture into each outgoing SOAP request as a WS-I18N International
 * header. Apply adds the behavior to an endpoint, and ApplyClientBehavior registers it as a client
 * message inspector. BeforeSendRequest then reads the culture delegate for each request and
 * serializes a private data-contract type. The element and namespace names of that type come from
 * the nested constants class.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Solneto.Batch.DataServices.ServiceModel
{
    /// <summary>
    /// Behavior to be applied via config or declaratively that it will serialize client's culture info into an appropriately
    /// named <code>SOAP</code> header before sending over to service side.
    /// </summary>
    public sealed class InternationalBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Invoked for every request, so a change in the returned culture applies to the next call
        /// without rebuilding the endpoint.
        /// </summary>
        private readonly Func<CultureInfo> _cultureSource;

        public InternationalBehavior(Func<CultureInfo> cultureSource)
        {
            _cultureSource = cultureSource;
        }

        public static void Apply(ServiceEndpoint endpoint, Func<CultureInfo> cultureSource)
        {
            endpoint.Behaviors.Add(new InternationalBehavior(cultureSource));
        }

        #region IEndpointBehavior

        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        void IEndpointBehavior.ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion

        #region IClientMessageInspector

        object IClientMessageInspector.BeforeSendRequest(ref Message message, IClientChannel channel)
        {
            // Only the culture name is sent, for example "de-DE". Tz is never set here, so it is
            // serialized as null. The header name and namespace passed here match the DataContract
            // on International, so the header element and its content agree.
            message.Headers.Add(MessageHeader.CreateHeader(WSI18N.ElementNames.International, WSI18N.NamespaceUri, new International { Locale = _cultureSource().Name }));
            // No correlation state is needed because AfterReceiveReply does nothing.
            return null;
        }

        void IClientMessageInspector.AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        #endregion

        #region Ws-I18n serialization types

        /// <summary>
        /// Serialized by the DataContractSerializer through MessageHeader.CreateHeader, with its
        /// members mapped to the Locale and TZ element names.
        /// </summary>
        [DataContract(Name = WSI18N.ElementNames.International, Namespace = WSI18N.NamespaceUri)]
        private class International
        {
            [DataMember(Name = WSI18N.ElementNames.Locale)]
            public string Locale { get; set; }

            [DataMember(Name = WSI18N.ElementNames.Tz)]
            public string Tz { get; set; }

            public static void Apply(ServiceEndpoint endpoint, CultureInfo cultureInfo)
            {
                var builder = new EndpointAddressBuilder(endpoint.Address);
                var header = AddressHeader.CreateAddressHeader(new International { Locale = cultureInfo.Name });
                builder.Headers.Add(header);
                endpoint.Address = builder.ToEndpointAddress();
            }
        }

        #endregion

        #region WS-I18n Constants

        /// <summary>
        /// The values are const so they can be used as attribute arguments on International.
        /// </summary>
        [DataContract(Name = "WSI18N", Namespace = WSI18N.NamespaceUri)]
        private static class WSI18N
        {
            internal const string Prefix = "i18n";
            internal const string NamespaceUri = "http://www.w3.org/2005/09/ws-i18n";

            internal static class ElementNames
            {
                internal const string International = "International";
                internal const string Locale = "Locale";
                internal const string Tz = "TZ";
                internal const string Preferences = "Preferences";
            }
        }

        #endregion
    }
}
