/*
 * Runs the DaPS store client against DocumentStoreServer on a free loopback port, wired as the
 * program wires it. The constructor writes a temporary client configuration naming the endpoint.
 * TestConfiguration gives the server's URL as the routing service URL, so requests go to the local
 * server rather than the address in the file. Each test builds stores through Store, sharing one
 * builder and user service. Dispose stops the builder and the server and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentStore;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Exceptions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Repositories;
using Solneto.Batch.DataServices.Services;
using Solneto.Batch.DataServices.Store;
using Solneto.Batch.Tests.Core;
using Xunit;

namespace Solneto.Batch.Tests.DataServices
{
    /// <summary>
    /// The document store client, joined as the program joins it (setting provider, user service,
    /// ServiceClientBuilder), against the document store stand-in on loopback.
    /// </summary>
    public sealed class DocumentStoreTests : IDisposable
    {
        /// <summary>
        /// Must match both the endpoint name written in the configuration file and the name passed
        /// to each store.
        /// </summary>
        private const string EndpointName = "DocumentStore_1Soap";

        private readonly DocumentStoreServer _server;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own file under a new
        /// GUID.
        /// </summary>
        private readonly string _configurationPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
        private readonly ServiceClientBuilder _builder;
        private readonly UserService _userService;

        public DocumentStoreTests()
        {
            _server = new DocumentStoreServer(TestUtil.FreePort());
            _server.Start();

            // The endpoint uses a custom binding whose configuration named store is empty; the
            // contract and name tie it to the store client.
            File.WriteAllText(_configurationPath,
                "<configuration><system.serviceModel><bindings><customBinding><binding name=\"store\" /></customBinding></bindings>" +
                "<client><endpoint address=\"http://localhost/unused\" binding=\"customBinding\" bindingConfiguration=\"store\"" +
                " contract=\"DocumentStoreService.DocumentStore_1Soap\" name=\"" + EndpointName + "\" /></client></system.serviceModel></configuration>");

            var configuration = new TestConfiguration(_configurationPath, _server.Url);
            var settings = new SettingProvider(configuration);
            // The user id and token set here are what UserService reports for the current user.
            settings.SetSettings(new UserInfo { UserId = "user-1", Token = "secret" });
            _userService = new UserService(settings);
            _builder = new ServiceClientBuilder(new ServiceUrlResolver(settings), configuration, _userService, new Solneto.Batch.Common.Configuration.AppContext(settings), new NLogLogger());
        }

        public void Dispose()
        {
            _builder.Dispose();
            _server.Dispose();
            File.Delete(_configurationPath);
        }

        private DaPSStoreService<T> Store<T>() where T : class
        {
            // Each call makes a new client over the shared builder, and the endpoint name selects
            // the entry in the file.
            return new DaPSStoreService<T>(EndpointName, _userService, _builder);
        }

        [Fact]
        public void SettingsAndStateAreSavedLoadedRenamedAndDeleted()
        {
            var settings = new BatchSettings { SaveDirectory = "/tmp/out", MaxLogSize = 5 };
            var settingsStore = Store<BatchSettings>();
            settingsStore.Save("Settings", settings);
            Assert.Equal(settings, settingsStore.Load("Settings"));

            var state = new List<BatchState> { new BatchState { Documents = new[] { new Document { Id = "d1" } }, MergeFiles = true } };
            var stateStore = Store<List<BatchState>>();
            stateStore.Save("State", state);
            // After the rename the old name is gone and the new name loads an equal list.
            stateStore.Rename("State", "State.old");
            Assert.Equal(state, stateStore.Load("State.old"));
            Assert.Throws<StoreItemNotFoundException>(() => stateStore.Load("State"));

            stateStore.Delete("State.old");
            Assert.Throws<StoreItemNotFoundException>(() => stateStore.Load("State.old"));
            // Deleting the state leaves the settings item in place, so items are kept separately
            // by name.
            Assert.Equal(settings, settingsStore.Load("Settings"));
        }

        [Fact]
        public void AStandardBindingWithNoConfigurationInTheFileTakesItsDefaults()
        {
            // Replaces the file before the store is built: basicHttpBinding with no bindings
            // section, so the binding must take its defaults.
            File.WriteAllText(_configurationPath,
                "<configuration><system.serviceModel><client><endpoint address=\"http://localhost/unused\" binding=\"basicHttpBinding\"" +
                " contract=\"DocumentStoreService.DocumentStore_1Soap\" name=\"" + EndpointName + "\" /></client></system.serviceModel></configuration>");
            var settings = new BatchSettings { SaveDirectory = "/tmp/out" };
            var store = Store<BatchSettings>();

            store.Save("Settings", settings);

            Assert.Equal(settings, store.Load("Settings"));
        }

        [Fact]
        public void RepositoriesGiveTheirDefaultsForAMissingName()
        {
            // On a fresh server nothing is stored, and the repositories turn the missing item into
            // null settings and an empty state list.
            Assert.Null(new SettingsRepository(Store<BatchSettings>()).Get());
            Assert.Empty(new StateRepository(Store<List<BatchState>>()).Get());
        }

        [Fact]
        public void StoreErrorsBecomeInvalidOperationExceptions()
        {
            var store = Store<BatchSettings>();
            // Rename and Delete of a missing name throw InvalidOperationException, unlike Load,
            // which throws StoreItemNotFoundException. The message starts with the server's error
            // text.
            var renameError = Assert.Throws<InvalidOperationException>(() => store.Rename("Missing", "Other"));
            Assert.StartsWith("Unable to rename file on DaPS. Error: The node does not exist. (1)", renameError.Message);
            Assert.Throws<InvalidOperationException>(() => store.Delete("Missing"));
        }

        /// <summary>
        /// Answers only the routing service URL key, with the server's URL; every other key gets
        /// the caller's default. Request and response logging is on, and there is no certificate
        /// name.
        /// </summary>
        private sealed class TestConfiguration : IApplicationConfiguration
        {
            private readonly string _routingServiceUrl;

            public TestConfiguration(string configurationPath, string routingServiceUrl)
            {
                ConfigurationPath = configurationPath;
                _routingServiceUrl = routingServiceUrl;
            }

            public string AppPath => AppDomain.CurrentDomain.BaseDirectory;

            public string ConfigurationPath { get; }

            public string CertificateName => null;

            public bool LogRequestResponse => true;

            public string GetAppSettingsValue(string key, string defaultValue)
            {
                return key == SettingsNames.Eikon.CommonWebServicesUrlRoutingService ? _routingServiceUrl : defaultValue;
            }
        }
    }
}
