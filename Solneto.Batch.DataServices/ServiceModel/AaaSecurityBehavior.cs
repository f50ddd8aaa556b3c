/*
 * Attaches a caller-supplied token to every outgoing HTTP request of a client endpoint as a Cookie
 * header. Apply adds the behavior to an endpoint. When the client runtime is built,
 * ApplyClientBehavior registers the same instance as a message inspector. BeforeSendRequest then
 * runs for each call and invokes the token delegate afresh, so the token can change between calls.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Solneto.Batch.DataServices.ServiceModel
{
    public sealed class AaaSecurityBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Read once per outgoing request rather than at construction, so a refreshed token takes
        /// effect on the next call.
        /// </summary>
        private readonly Func<string> _aaaTokenSource;

        public AaaSecurityBehavior(Func<string> aaaTokenSource)
        {
            _aaaTokenSource = aaaTokenSource;
        }

        public static void Apply(ServiceEndpoint endpoint, Func<string> aaaTokenSource)
        {
            endpoint.Behaviors.Add(new AaaSecurityBehavior(aaaTokenSource));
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
            HttpRequestMessageProperty httpRequestMessageProperty;

            object value;
            // Reuses an HTTP property already on the message so headers set elsewhere are kept.
            // Only when none exists is a new one created, and it must be added to the message
            // properties or the cookie would not be sent.
            if (message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out value))
            {
                httpRequestMessageProperty = (HttpRequestMessageProperty)value;
            }
            else
            {
                httpRequestMessageProperty = new HttpRequestMessageProperty();
                message.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessageProperty);
            }

            // Need to set the header as value and not as an object.
            httpRequestMessageProperty.Headers.Add(string.Format("{0}: {1}\r\n", HttpRequestHeader.Cookie, _aaaTokenSource.Invoke()));
            // The returned message becomes the correlation state, which AfterReceiveReply does not
            // use.
            return message;
        }

        void IClientMessageInspector.AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        #endregion
    }
}
