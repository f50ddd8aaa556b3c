/*
 * Logs each SOAP request and its reply at debug level for a client endpoint. Apply attaches the
 * behavior, and ApplyClientBehavior registers it as a message inspector. BeforeSendRequest logs
 * the request and returns a RequestInfo holding the request id and the SOAP action. WCF hands that
 * object back to AfterReceiveReply, so the reply entry can be paired with its request.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.DataServices.ServiceModel
{
    /// <summary>
    /// Behavior to be applied via config or declaratively to do logging of all SOAP messages
    /// (request and response)
    /// </summary>
    public sealed class LogRequestResponseBehavior : IEndpointBehavior, IClientMessageInspector
    {
        private readonly ILogger _logger;

        public LogRequestResponseBehavior(ILogger logger)
        {
            // Checked at construction so a missing logger fails here and not during a service
            // call.
            Guard.ThrowOnNull(logger, "logger");

            _logger = logger;
        }

        public static void Apply(ServiceEndpoint endpoint, ILogger logger)
        {
            endpoint.Behaviors.Add(new LogRequestResponseBehavior(logger));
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

        object IClientMessageInspector.BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Fallback text used when the request carries no RequestId header.
            string requestId = Guid.Empty.ToString();
            // Header names are matched case-insensitively in any namespace, and the first match
            // wins. Its exact name and namespace are then used to read the value as a string.
            var header = request.Headers.FirstOrDefault(h => String.Equals(h.Name, "RequestId", StringComparison.OrdinalIgnoreCase));
            if (header != null)
            {
                requestId = request.Headers.GetHeader<string>(header.Name, header.Namespace);
            }

            // Do logging here
            _logger.Debug("[Request]{0}SOAP Action: {1}{0}Request id: {2}{0}Send time: {3}{0}-------------Details:{4}{0}",
                System.Environment.NewLine,
                request.Headers.Action,
                requestId,
                DateTime.Now.ToString("{HH:mm:ss.ffff}"),
                request);

            // The request's action is captured now so the reply entry shows the action of the call
            // that produced it.
            return new RequestInfo(requestId, request.Headers.Action);
        }

        /// <summary>
        /// WCF passes in the object returned from BeforeSendRequest for the same call, which is
        /// what makes the cast valid. Both timestamps use a format whose braces stay literal, so a
        /// reply at 14:03:07.1234 logs as {14:03:07.1234}.
        /// </summary>
        void IClientMessageInspector.AfterReceiveReply(ref Message reply, object correlationState)
        {
            var requestInfo = (RequestInfo)correlationState;
            _logger.Debug("[Response]{0}SOAP Action: {1}{0}Request id: {2}{0}Receive time: {3}{0}-------------Details:{4}{0}",
                System.Environment.NewLine,
                requestInfo.SoapAction,
                requestInfo.RequestId,
                DateTime.Now.ToString("{HH:mm:ss.ffff}"),
                reply);
        }

        #endregion

        /// <summary>
        /// Immutable pair carried as correlation state from BeforeSendRequest to AfterReceiveReply.
        /// </summary>
        private sealed class RequestInfo
        {
            internal string RequestId { get; private set; }
            internal string SoapAction { get; private set; }

            internal RequestInfo(string requestId, string soapAction)
            {
                RequestId = requestId;
                SoapAction = soapAction;
            }
        }
    }
}
