/*
 * Runs FileStoreService on disk with XDG_DATA_HOME pointed at a new temporary folder, which moves
 * the local application data folder there under Mono. The constructor sets the variable before it
 * builds the setting provider and user service, and Dispose restores it and deletes the folder.
 * The variable is process-wide, so restoring it matters to tests that run later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Repositories;
using Solneto.Batch.DataServices.Services;
using Solneto.Batch.DataServices.Store;
using Xunit;

namespace Solneto.Batch.Tests.DataServices
{
    /// <summary>
    /// The local file store of the current user (from the setting provider and user service), with
    /// the local application data folder moved to a temporary folder (XDG_DATA_HOME under Mono).
    /// </summary>
    public sealed class FileStoreTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Read at construction and may be null; setting null again in Dispose removes the
        /// variable.
        /// </summary>
        private readonly string _previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly UserService _userService;

        public FileStoreTests()
        {
            // Must come before the setting provider and user service are built, so they pick up
            // the temporary folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
            var settings = new SettingProvider(new ApplicationConfiguration());
            settings.SetSettings(new UserInfo { UserId = "user-1" });
            _userService = new UserService(settings);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _previousDataHome);
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void SettingsAndStateAreSavedLoadedRenamedAndDeletedInTheUserFolder()
        {
            var settings = new BatchSettings { PromptForLocation = true, LogDirectory = "logs" };
            var settingsStore = new FileStoreService<BatchSettings>(_userService);
            settingsStore.Save("Settings", settings);
            // Exactly one file named Settings lies under the folder, in a directory named after
            // the user id.
            Assert.EndsWith(Path.Combine("user-1", "Settings"), Assert.Single(Directory.GetFiles(_folder, "Settings", SearchOption.AllDirectories)));
            // The repository reads what the store saved under the name Settings.
            Assert.Equal(settings, new SettingsRepository(settingsStore).Get());

            var state = new List<BatchState> { new BatchState { Documents = new[] { new Document { Id = "d1" } }, InsertBlankPage = true } };
            var stateStore = new FileStoreService<List<BatchState>>(_userService);
            // The repository saves under the name State, which the rename below relies on.
            new StateRepository(stateStore).Save(state);
            stateStore.Rename("State", "State.old");
            Assert.Equal(state, stateStore.Load("State.old"));
            // This store throws FileNotFoundException for a missing name, not
            // StoreItemNotFoundException.
            Assert.Throws<FileNotFoundException>(() => stateStore.Load("State"));

            stateStore.Delete("State.old");
            // Deleting a name that is already gone must not throw.
            stateStore.Delete("State.old");
            Assert.Throws<FileNotFoundException>(() => stateStore.Load("State.old"));
        }

        [Fact]
        public void RepositoriesGiveNullSettingsAndAnEmptyStateWhenNothingIsStored()
        {
            // Nothing has been written to the fresh folder, so both repositories fall back to
            // their defaults.
            Assert.Null(new SettingsRepository(new FileStoreService<BatchSettings>(_userService)).Get());
            Assert.Empty(new StateRepository(new FileStoreService<List<BatchState>>(_userService)).Get());
        }
    }
}
