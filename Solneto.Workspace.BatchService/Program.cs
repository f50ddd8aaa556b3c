/*
 * Builds the Unity container from the application configuration, starts the batch service with it,
 * and blocks the main thread until Ctrl+C. The channel factory, and so its WebSocket server, is
 * created inside BuildContainer before the service starts. On exit, the using blocks dispose in
 * reverse order: the factory stops its server first, then the service is disposed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Solneto.Batch.AbcPdfHelper;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.CheckUiWindowService;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.Core.Ping;
using Solneto.Batch.Core.Update;
using Solneto.Batch.Core.UserInputProvider;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Services;
using Solneto.Batch.DataServices.Store;
using Solneto.Workspace.BatchService.Channels;
using Unity;
using Unity.Lifetime;
using AppContext = Solneto.Batch.Common.Configuration.AppContext;

namespace Solneto.Workspace.BatchService
{
    /// <summary>
    ///     Starts the batch service with its container and channels, and runs until it is stopped.
    /// </summary>
    internal static class Program
    {
        internal const string ChannelServerUrlKey = "ChannelServerUrl";
        internal const string StoreKey = "Store";
        internal const string DocumentStoreEndpoint = "DocumentStore_1Soap";

        private static void Main()
        {
            // Setting e.Cancel keeps Ctrl+C from ending the process at once. The handler only sets
            // this event, which lets Wait return and the using blocks run their Dispose.
            var stopped = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };

            var container = BuildContainer(new ApplicationConfiguration());
            using (IBatchService service = new Batch.Core.BatchService())
            using ((WebSocketChannelFactory)container.Resolve<IChannelFactory>())
            {
                // The service resolves its dependencies from the same container through the
                // adapter.
                service.Start(new UnityContainerAdapter(container));
                stopped.Wait();
            }
        }

        /// <summary>
        ///     Registers the classes the batch service resolves.
        /// </summary>
        internal static IUnityContainer BuildContainer(IApplicationConfiguration configuration)
        {
            var container = new UnityContainer();
            // This instance is the default ILogger and is also given to the channel factory. The
            // instance named "actionsLogger" is a separate logger.
            var logger = new NLogLogger();
            container.RegisterInstance<ILogger>(logger);
            container.RegisterInstance<ILogger>("actionsLogger", new NLogLogger());
            // Generic inference registers the instance under IApplicationConfiguration, the
            // parameter's static type.
            container.RegisterInstance(configuration);
            // RegisterSingleton creates one instance per container on first resolve and reuses it
            // afterwards.
            container.RegisterSingleton<ISettingProvider, SettingProvider>();
            container.RegisterSingleton<IServiceUrlResolver, ServiceUrlResolver>();
            container.RegisterSingleton<IAppContext, AppContext>();
            container.RegisterSingleton<IUserService, UserService>();
            // This is created eagerly, so the certificate lookup and server start happen during
            // BuildContainer. The default URL is used when the setting is missing.
            container.RegisterInstance<IChannelFactory>(new WebSocketChannelFactory(
                configuration.GetAppSettingsValue(ChannelServerUrlKey, "wss://localhost:51212/"),
                configuration.CertificateName,
                logger));
            container.RegisterSingleton<IUserInteractionService, UserInteractionService>();
            container.RegisterSingleton<IServiceClientBuilder, ServiceClientBuilder>();
            // Only the exact, case-sensitive value "DaPS" selects the document store. A missing
            // setting (default "File") or any other value selects the file stores.
            if (configuration.GetAppSettingsValue(StoreKey, "File") == "DaPS")
            {
                // Factories are used because DaPSStoreService needs the endpoint name string,
                // which the container cannot supply. ContainerControlledLifetimeManager keeps each
                // factory's instance a singleton, like the file branch.
                container.RegisterFactory<IStoreService<BatchSettings>>(c => new DaPSStoreService<BatchSettings>(DocumentStoreEndpoint, c.Resolve<IUserService>(), c.Resolve<IServiceClientBuilder>()), new ContainerControlledLifetimeManager());
                container.RegisterFactory<IStoreService<List<BatchState>>>(c => new DaPSStoreService<List<BatchState>>(DocumentStoreEndpoint, c.Resolve<IUserService>(), c.Resolve<IServiceClientBuilder>()), new ContainerControlledLifetimeManager());
            }
            else
            {
                container.RegisterSingleton<IStoreService<BatchSettings>, FileStoreService<BatchSettings>>();
                container.RegisterSingleton<IStoreService<List<BatchState>>, FileStoreService<List<BatchState>>>();
            }

            container.RegisterSingleton<IDocumentActionFactory, DocumentActionFactory>();
            container.RegisterSingleton<IPdfHelper, PdfHelper>();
            container.RegisterSingleton<IUserInputProvider, DialogUserInputProvider>();
            container.RegisterSingleton<IPrintHelper, PrintHelper>();
            container.RegisterSingleton<IPingServiceFactory, PingServiceFactory>();
            container.RegisterSingleton<ICheckUiWindowService, CheckUiWindowService>();
            // IUpdateService can be resolved only when a version info URL is set. An empty or
            // missing setting leaves it unregistered, which IsRegistered on the adapter reports.
            if (!string.IsNullOrEmpty(configuration.GetAppSettingsValue(SettingsNames.Update.VersionInfoUrl, string.Empty)))
            {
                container.RegisterSingleton<IUpdateService, UpdateService>();
            }

            return container;
        }
    }
}
