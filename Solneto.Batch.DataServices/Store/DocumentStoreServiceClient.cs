/*
 * Wraps the document store SOAP service with load, save, delete and rename operations on single
 * items below a base path. Each public method runs one request through ExecuteOnChannel, building
 * it with a fresh user identity header and a fresh transaction id. It then passes the response's
 * error list to CheckForError, which turns a nonzero code into an InvalidOperationException. Load
 * first checks that the node exists on the same channel, so a missing item raises
 * StoreItemNotFoundException instead of a store error.
 */
using System;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Exceptions;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.DocumentStoreService;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Store
{
    internal sealed class DocumentStoreServiceClient : BaseServiceClient<DocumentStore_1Soap>
    {
        /// <summary>
        /// Base folder that GetResourcePath joins with each item name.
        /// </summary>
        private readonly string _path;
        private readonly IUserService _userService;

        internal DocumentStoreServiceClient(string path, IUserService userService, IServiceClientBuilder serviceBuilder, string endpointConfigurationName)
            : base(serviceBuilder, endpointConfigurationName)
        {
            Guard.ThrowOnStringNullOrEmpty(path, "path");
            Guard.ThrowOnNull(userService, "userService");

            _path = path;
            _userService = userService;
        }

        internal byte[] Load(string name)
        {
            // The existence check and the load run inside one channel call, so both requests go
            // out over the same channel.
            var response = ExecuteOnChannel(client =>
            {
                string resourcePath = GetResourcePath(_path, name);

                CheckNodeExist(client, resourcePath);

                return client.LoadBinaries_1(BuildLoadBinariesRequest(resourcePath));
            });

            // Store errors are checked before the result array is read. For example, code 7 with
            // message "denied" gives "Unable to load file from DaPS. Error: denied (7)".
            CheckForError(response.LoadBinaries_1_Response.ErrorInfo_1, "Unable to load file from DaPS. Error: {1} ({0})");

            // Only one path was requested, so only the first result is used. An empty result array
            // is treated the same as a missing file.
            var result = response.LoadBinaries_1_Response.LoadResult_1.Length == 0 ? null : response.LoadBinaries_1_Response.LoadResult_1[0];

            // Content is null if there is no file
            if (result == null || result.BinaryContent == null)
            {
                throw new InvalidOperationException("Unable to load file from DaPS.");
            }

            return result.BinaryContent;
        }

        internal void Save(string name, byte[] data, string description)
        {
            // Only the inner response is returned from the channel call, since only its error list
            // is checked.
            var response = ExecuteOnChannel(client => client.SaveBinaries_1(BuildSaveBinariesRequest(GetResourcePath(_path, name), data, description)).SaveBinaries_1_Response);

            CheckForError(response.ErrorInfo_1, "Unable to save file on DaPS. Error: {1} ({0})");
        }

        internal void Delete(string name)
        {
            var response = ExecuteOnChannel(client => client.Delete_1(BuildDeleteRequest(GetResourcePath(_path, name))).Delete_1_Response);

            CheckForError(response.ErrorInfo_1, "Unable to delete file from DaPS. Error: {1} ({0})");
        }

        internal void Rename(string oldName, string newName, string description)
        {
            var response = ExecuteOnChannel(client => client.Rename_1(BuildRenameRequest(GetResourcePath(_path, oldName), GetResourcePath(_path, newName), description)).Rename_1_Response);

            CheckForError(response.ErrorInfo_1, "Unable to rename file on DaPS. Error: {1} ({0})");
        }

        /// <summary>
        /// Raises any store error first, then throws StoreItemNotFoundException when the store
        /// reports the node as absent.
        /// </summary>
        private void CheckNodeExist(DocumentStore_1Soap client, string path)
        {
            var response = client.NodeExist_1(BuildNodeExistRequest(path)).NodeExist_1_Response;

            CheckForError(response.ErrorInfo_1, "Unable to check node existance on DaPS. Error: {1} ({0})");

            if (!response.NodeExistResult_1.NodeExist)
            {
                throw new StoreItemNotFoundException();
            }
        }

        private NodeExist_1Request BuildNodeExistRequest(string path)
        {
            return new NodeExist_1Request
            {
                userIdentity = AaaSoapHeader,
                transactionInfo = TransactionInfo,
                NodeExist_1_Request = new NodeExist_1_Request
                {
                    path = path
                }
            };
        }

        private LoadBinaries_1Request BuildLoadBinariesRequest(string path)
        {
            return new LoadBinaries_1Request
            {
                userIdentity = AaaSoapHeader, transactionInfo = TransactionInfo, LoadBinaries_1_Request = new LoadBinaries_1_Request
                {
                    pathList = new[] { path }
                }
            };
        }

        /// <summary>
        /// The single-element arrays keep path, description, data and type aligned by index. Every
        /// save sends the type "txt" with createHierarchy and overwrite both true.
        /// </summary>
        private SaveBinaries_1Request BuildSaveBinariesRequest(string path, byte[] data, string description)
        {
            return new SaveBinaries_1Request
            {
                userIdentity = AaaSoapHeader, transactionInfo = TransactionInfo, SaveBinaries_1_Request = new SaveBinaries_1_Request
                {
                    pathList = new[] { path },
                    descriptions = new[] { description },
                    fileData = new[] { data },
                    types = new[] { "txt" },
                    createHierarchy = true,
                    overwrite = true
                }
            };
        }

        private Delete_1Request BuildDeleteRequest(string path)
        {
            return new Delete_1Request
            {
                userIdentity = AaaSoapHeader,
                transactionInfo = TransactionInfo,
                Delete_1_Request = new Delete_1_Request
                {
                    pathList = new[] { path },
                    recursive = false,
                    permanent = true
                }
            };
        }

        /// <summary>
        /// The oldName and newName received here are already full resource paths, not bare item
        /// names.
        /// </summary>
        private Rename_1Request BuildRenameRequest(string oldName, string newName, string description)
        {
            return new Rename_1Request
            {
                userIdentity = AaaSoapHeader,
                transactionInfo = TransactionInfo,
                Rename_1_Request = new Rename_1_Request
                {
                    oldName = oldName,
                    newName = newName,
                    description = description,
                }
            };
        }

        /// <summary>
        /// The name is appended without escaping. For example, "profile" gives
        /// "/customers/CyvaVio.Batch/profile", and a name containing "/" lands one level deeper.
        /// </summary>
        private static string GetResourcePath(string basePath, string name)
        {
            return basePath + "/" + name;
        }

        /// <summary>
        /// Only the first entry is inspected, and an empty array or an ErrorCode of 0 means
        /// success. The format gets the code as {0} and the message as {1}.
        /// </summary>
        private static void CheckForError(StoreErrorInfo[] errorInfo, string messageFormat)
        {
            var error = errorInfo.Length == 0 ? null : errorInfo[0];
            if (error != null && error.ErrorCode != 0)
            {
                throw new InvalidOperationException(string.Format(messageFormat, Convert.ToString(error.ErrorCode), error.Message));
            }
        }

        /// <summary>
        /// Built on each access, so every request carries the user who is current at that moment.
        /// UUID is null when there is no current user.
        /// </summary>
        private AaaSoapHeader AaaSoapHeader
        {
            get
            {
                var user = _userService.GetCurrentUser();

                return new AaaSoapHeader
                {
                    UUID = user == null ? null : user.UserId
                };
            }
        }

        /// <summary>
        /// Creates a new GUID on each access, so every request gets its own transaction id,
        /// including the existence check and the load made by one Load.
        /// </summary>
        private TransactionInfo TransactionInfo
        {
            get
            {
                return new TransactionInfo
                {
                    id = Guid.NewGuid().ToString()
                };
            }
        }
    }
}
