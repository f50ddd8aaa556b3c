/*
 * Stores objects as JSON text files in a per-user folder under local application data, named by
 * FolderName and the current user's id. Each operation resolves the full path, then does its file
 * I/O inside a lock on an instance field. Calls through the same instance therefore do not
 * interleave, but other instances and processes are not coordinated.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Solneto.Batch.Common;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Store
{
    public class FileStoreService<T> : IStoreService<T> where T : class
    {
        private const string FolderName = "Eikon Batch Service";

        private readonly IUserService _userService;
        private readonly object _fileLocker = new object();

        public FileStoreService(IUserService userService)
        {
            _userService = userService;
        }

        public T Load(string name)
        {
            string path = GetFullFilePath(name);

            string json;
            lock (_fileLocker)
            {
                // Throws if the file does not exist, unlike Delete.
                json = File.ReadAllText(path);
            }
            return JsonConvert.DeserializeObject<T>(json, SerializerSettingsHelper.GetSerializerSettings());
        }

        public void Save(string name, T instance, string description = null)
        {
            string path = GetFullFilePath(name);
            string json = JsonConvert.SerializeObject(instance, SerializerSettingsHelper.GetSerializerSettings());

            lock (_fileLocker)
            {
                // The user's folder is created on save, while Load and Rename never create it.
                Directory.CreateDirectory(GetFolder());
                File.WriteAllText(path, json);
            }
        }

        public void Delete(string name)
        {
            string path = GetFullFilePath(name);
            lock (_fileLocker)
            {
                // A missing file is ignored, so deleting twice does not fail.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        public void Rename(string oldName, string newName, string description = null)
        {
            string oldPath = GetFullFilePath(oldName);
            string newPath = GetFullFilePath(newName);

            lock (_fileLocker)
            {
                // File.Move throws if the source is missing or the target file already exists.
                File.Move(oldPath, newPath);
            }
        }

        private string GetFullFilePath(string fileName)
        {
            return Path.Combine(GetFolder(), fileName);
        }

        private string GetFolder()
        {
            // Resolved from the current user on every call, so different users on one machine get
            // separate folders.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), FolderName, _userService.GetCurrentUser().UserId);
        }
    }
}
