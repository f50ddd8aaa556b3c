/*
 * Builds a WCF channel factory whose client endpoint comes from a configuration file at a given
 * path rather than from the application's own configuration. Each constructor stores the path, the
 * endpoint name and an optional URL, then calls InitializeEndpoint, which leads to
 * CreateDescription. CreateDescription opens the mapped file and finds the client endpoint whose
 * contract matches. It then fills in the binding, address and behaviors, but only where the base
 * description left them empty. ApplyConfiguration is overridden to do nothing, so the base class
 * never reads the default configuration file. The explicit IChannelFactory<TChannel>.CreateChannel
 * lets ServiceClient create channels through the interface.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace Solneto.Batch.DataServices.Helpers
{
    /// <summary>
    /// Service channel factory
    /// </summary>
    /// <typeparam name="TChannel"></typeparam>
    public sealed class ServiceChannelFactory<TChannel> : ChannelFactory<TChannel>, IChannelFactory<TChannel>
    {
        /// <summary>
        /// Path of the configuration file that GetConfiguration opens on every CreateDescription
        /// call.
        /// </summary>
        private readonly string _configurationPath;
        /// <summary>
        /// Optional client endpoint name; null lets GetEndpoint accept the first endpoint whose
        /// contract matches.
        /// </summary>
        private readonly string _endpointConfigurationName;
        /// <summary>
        /// Optional address; when set it replaces the address from the configuration file. It is
        /// only set by the three-argument constructor.
        /// </summary>
        private readonly string _url;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceChannelFactory{TChannel}"/> class
        /// </summary>
        /// <param name="configurationPath">The path to the configuration</param>
        /// <param name="endpointConfigurationName">The endpoint name</param>
        public ServiceChannelFactory(string configurationPath, string endpointConfigurationName) : base(typeof(TChannel))
        {
            this._configurationPath = configurationPath;
            this._endpointConfigurationName = endpointConfigurationName;
            // Runs after the fields are assigned so that CreateDescription can read them; the null
            // address leaves CreateDescription to build the address.
            this.InitializeEndpoint(endpointConfigurationName, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceChannelFactory{TChannel}"/> class
        /// </summary>
        /// <param name="configurationPath">The path to the local configuration file</param>
        /// <param name="endpointConfigurationName">The endpoint name</param>
        /// <param name="url">The url to use</param>
        public ServiceChannelFactory(string configurationPath, string endpointConfigurationName, string url) : base(typeof(TChannel))
        {
            this._configurationPath = configurationPath;
            this._endpointConfigurationName = endpointConfigurationName;
            this._url = url;
            // The URL is assigned before this call because CreateDescription uses it when it
            // builds the address.
            this.InitializeEndpoint(endpointConfigurationName, null);
        }

        /// <summary>
        /// Create the endpoint description based on the configuration
        /// </summary>
        /// <returns>The service endpoint</returns>
        protected override ServiceEndpoint CreateDescription()
        {
            ServiceEndpoint serviceEndpoint = base.CreateDescription();
            // Mono's base constructor already calls this, before the fields are set; the constructor's own call follows.
            if (this._configurationPath == null) return serviceEndpoint;
            if (this._endpointConfigurationName != null)
            {
                // This name stays only when no configured endpoint matches; otherwise the contract
                // name replaces it further down.
                serviceEndpoint.Name = this._endpointConfigurationName;
            }

            var configuration = this.GetConfiguration();
            var group = ServiceModelSectionGroup.GetSectionGroup(configuration);
            // The contract name and the endpoint name both have to match; see GetEndpoint.
            ChannelEndpointElement endpoint = GetEndpoint(serviceEndpoint, group, this._endpointConfigurationName);
            if (endpoint != null)
            {
                // Each part is filled only when the base description left it empty, so values the
                // base already set are not overwritten.
                if (serviceEndpoint.Binding == null)
                {
                    serviceEndpoint.Binding = CreateBinding(endpoint.Binding, endpoint.BindingConfiguration, group);
                }

                if (serviceEndpoint.Address == null)
                {
                    serviceEndpoint.Address = this._url != null ?
                    new EndpointAddress(this._url) :
                    new EndpointAddress(endpoint.Address, GetIdentity(endpoint.Identity), endpoint.Headers.Headers);
                    // Runs only when the address was set here, because ConfigureBinding reads the
                    // address scheme.
                    ConfigureBinding(serviceEndpoint);
                }

                // Behaviors come from the file only if none are attached yet and the endpoint
                // names a behavior configuration.
                if (serviceEndpoint.Behaviors.Count == 0 && !string.IsNullOrEmpty(endpoint.BehaviorConfiguration))
                {
                    AddBehaviors(endpoint.BehaviorConfiguration, serviceEndpoint, group);
                }

                // The endpoint's Name ends up holding the configured contract name, not the
                // endpoint name.
                serviceEndpoint.Name = endpoint.Contract;
            }

            return serviceEndpoint;
        }

        /// <summary>
        /// Applies the configuration
        /// </summary>
        /// <param name="configurationName"></param>
        /// <remarks>Does nothing; the endpoint is configured from the mapped configuration file in <see cref="CreateDescription"/>.</remarks>
        protected override void ApplyConfiguration(string configurationName)
        {
        }

        /// <summary>
        /// Gets the configuration
        /// </summary>
        /// <returns>The configuration</returns>
        private Configuration GetConfiguration()
        {
            // Reads the file as an executable's configuration, with no user-level overrides.
            return ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap() { ExeConfigFilename = this._configurationPath },
                ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Gets the endpoint
        /// </summary>
        /// <param name="serviceEndpoint">The service endpoint</param>
        /// <param name="group">The group</param>
        /// <param name="endpointConfigurationName">The endpoint configuration name</param>
        /// <returns>The endpoint element</returns>
        private static ChannelEndpointElement GetEndpoint(ServiceEndpoint serviceEndpoint, ServiceModelSectionGroup group, string endpointConfigurationName)
        {
            // Returns the first endpoint that matches in file order, so duplicate matching entries
            // after it are ignored.
            foreach (ChannelEndpointElement endpoint in group.Client.Endpoints)
            {
                // The contract has to equal the contract's ConfigurationName, for example
                // "DocumentStoreService.DocumentStore_1Soap"; the name check applies only when an
                // endpoint name was given.
                if (endpoint.Contract == serviceEndpoint.Contract.ConfigurationName
                    && (endpointConfigurationName == null || endpointConfigurationName == endpoint.Name))
                {
                    return endpoint;
                }
            }

            // A null result leaves the description as the base class built it.
            return null;
        }

        /// <summary>
        /// Creates the binding
        /// </summary>
        /// <param name="bindingType">The type of binding</param>
        /// <param name="bindingName">The binding name</param>
        /// <param name="group">The conguration groyp</param>
        /// <returns>The binding</returns>
        private static Binding CreateBinding(string bindingType, string bindingName, ServiceModelSectionGroup group)
        {
            // bindingType is the endpoint's binding attribute, such as "basicHttpBinding", and it
            // selects that binding section.
            BindingCollectionElement bindingElementCollection = group.Bindings[bindingType];
            if (bindingElementCollection.ConfiguredBindings.Count > 0)
            {
                // The first configured binding is used when no binding name is given or when no
                // entry has that name.
                IBindingConfigurationElement configurationElement = bindingElementCollection.ConfiguredBindings[0];
                if (!string.IsNullOrEmpty(bindingName))
                {
                    foreach (IBindingConfigurationElement conf in bindingElementCollection.ConfiguredBindings)
                    {
                        // The comparison is ordinal and case-sensitive.
                        if (string.Equals(bindingName, conf.Name))
                        {
                            configurationElement = conf;
                            break;
                        }
                    }
                }

                // Creates a bare binding of the matching class; ApplyConfiguration on the next
                // lines then copies the configured settings onto it.
                var binding = GetBinding(configurationElement);
                if (configurationElement != null)
                {
                    configurationElement.ApplyConfiguration(binding);
                }

                return binding;
            }

            // With no configuration of this type in the section, the binding takes its defaults.
            return (Binding)Activator.CreateInstance(bindingElementCollection.BindingType);
        }

        /// <summary>
        /// Gets the binding
        /// </summary>
        /// <param name="configurationElement">The element</param>
        /// <returns>The binding</returns>
        private static Binding GetBinding(IBindingConfigurationElement configurationElement)
        {
            // Maps the configuration element type to a new, unconfigured binding of the matching
            // class; element types not listed here give null.
            if (configurationElement is CustomBindingElement)
            {
                return new CustomBinding();
            }
            else if (configurationElement is BasicHttpBindingElement)
            {
                return new BasicHttpBinding();
            }
            else if (configurationElement is NetMsmqBindingElement)
            {
                return new NetMsmqBinding();
            }
            else if (configurationElement is NetNamedPipeBindingElement)
            {
                return new NetNamedPipeBinding();
            }
            else if (configurationElement is NetPeerTcpBindingElement)
            {
                return new NetPeerTcpBinding();
            }
            else if (configurationElement is NetTcpBindingElement)
            {
                return new NetTcpBinding();
            }
            else if (configurationElement is WSDualHttpBindingElement)
            {
                return new WSDualHttpBinding();
            }
            else if (configurationElement is WSHttpBindingElement)
            {
                return new WSHttpBinding();
            }
            else if (configurationElement is WSFederationHttpBindingElement)
            {
                return new WSFederationHttpBinding();
            }

            return null;
        }

        /// <summary>
        /// Configure the service endpoint
        /// </summary>
        /// <param name="serviceEndpoint">The service endpoint</param>
        private static void ConfigureBinding(ServiceEndpoint serviceEndpoint)
        {
            // The exact type is compared, so classes derived from these bindings are left
            // unchanged.
            Type type = serviceEndpoint.Binding.GetType();
            // Example: the scheme "http" gives no security, while "https" or any other scheme
            // gives Transport security.
            if (type == typeof(BasicHttpBinding))
            {
                ((BasicHttpBinding)serviceEndpoint.Binding).Security.Mode = serviceEndpoint.Address.Uri.Scheme == Uri.UriSchemeHttp
                    ? BasicHttpSecurityMode.None
                    : BasicHttpSecurityMode.Transport;
            }
            else if (type == typeof(CustomBinding))
            {
                var binding = (CustomBinding)serviceEndpoint.Binding;
                // Any scheme other than http gets the HTTPS transport element.
                HttpTransportBindingElement element = serviceEndpoint.Address.Uri.Scheme == Uri.UriSchemeHttp
                    ? new HttpTransportBindingElement()
                    : new HttpsTransportBindingElement();
                // Buffers and received messages may be up to int.MaxValue bytes, and a pool size
                // of 0 keeps no buffer pool.
                element.MaxBufferSize = int.MaxValue;
                element.MaxBufferPoolSize = 0L;
                element.MaxReceivedMessageSize = int.MaxValue;
                // With keep-alive off, each request opens a new connection.
                element.KeepAliveEnabled = false;
                // Requests are buffered and responses are streamed.
                element.TransferMode = TransferMode.StreamedResponse;
                // Appended last, after the configured elements; WCF expects the transport as the
                // final element of a custom binding.
                binding.Elements.Add(element);
            }
        }
        
        /// <summary>
        /// Adds the behaviors
        /// </summary>
        /// <param name="behaviorConfiguration">The behavior configuration name</param>
        /// <param name="serviceEndpoint">The endpoint</param>
        /// <param name="group">The configuration manager</param>
        private static void AddBehaviors(string behaviorConfiguration, ServiceEndpoint serviceEndpoint, ServiceModelSectionGroup group)
        {
            if (group.Behaviors.EndpointBehaviors.Count > 0)
            {
                // Looks up the named behavior entry; each extension inside it yields one behavior.
                foreach (BehaviorExtensionElement extensionElement in group.Behaviors.EndpointBehaviors[behaviorConfiguration])
                {
                    // CreateBehavior is not public on BehaviorExtensionElement, so it is invoked
                    // by reflection with NonPublic.
                    object behavior = extensionElement.GetType().InvokeMember("CreateBehavior", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic, null, extensionElement, null);
                    if (behavior != null)
                    {
                        serviceEndpoint.Behaviors.Add((IEndpointBehavior)behavior);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the endpoint identity object
        /// </summary>
        /// <param name="element">The identity element</param>
        /// <returns>The endpoint identity</returns>
        private static EndpointIdentity GetIdentity(IdentityElement element)
        {
            // Checks the identity attributes in order UPN, SPN, DNS, RSA, certificate, and returns
            // the first one set explicitly in the file; an origin of Default means the attribute
            // was not given.
            PropertyInformationCollection propertyInfo = element.ElementInformation.Properties;
            if (propertyInfo["userPrincipalName"].ValueOrigin != PropertyValueOrigin.Default)
            {
                return EndpointIdentity.CreateUpnIdentity(element.UserPrincipalName.Value);
            }

            if (propertyInfo["servicePrincipalName"].ValueOrigin != PropertyValueOrigin.Default)
            {
                return EndpointIdentity.CreateSpnIdentity(element.ServicePrincipalName.Value);
            }

            if (propertyInfo["dns"].ValueOrigin != PropertyValueOrigin.Default)
            {
                return EndpointIdentity.CreateDnsIdentity(element.Dns.Value);
            }

            if (propertyInfo["rsa"].ValueOrigin != PropertyValueOrigin.Default)
            {
                return EndpointIdentity.CreateRsaIdentity(element.Rsa.Value);
            }

            if (propertyInfo["certificate"].ValueOrigin != PropertyValueOrigin.Default)
            {
                X509Certificate2Collection initiatorCerts = new X509Certificate2Collection();
                // The attribute holds base64 certificate data, which may contain several
                // certificates.
                initiatorCerts.Import(Convert.FromBase64String(element.Certificate.EncodedValue));

                if (initiatorCerts.Count == 0)
                {
                    // Thrown when the data decodes to no certificates.
                    throw new InvalidOperationException("UnableToLoadCertificateIdentity");
                }

                // Example: with three certificates, the first becomes the identity and the other
                // two are passed as supporting certificates.
                X509Certificate2 primaryCert = initiatorCerts[0];
                initiatorCerts.RemoveAt(0);
                return EndpointIdentity.CreateX509CertificateIdentity(primaryCert, initiatorCerts);
            }

            // With no identity attribute set, the address carries no identity.
            return null;
        }

        /// <summary>
        /// Creates the channel
        /// </summary>
        /// <returns>The channel</returns>
        TChannel IChannelFactory<TChannel>.CreateChannel()
        {
            // Forwards to the base ChannelFactory.CreateChannel, using the endpoint that
            // CreateDescription built.
            return this.CreateChannel();
        }
    }
}
