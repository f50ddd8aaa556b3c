using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Solneto.Batch.DataServices.DocumentStoreService;

namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class DocumentStore_1SoapClient : ClientBase<DocumentStore_1Soap>, DocumentStore_1Soap
    {       
        public DocumentStore_1SoapClient()
        {
        }
        
        public DocumentStore_1SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DocumentStore_1SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DocumentStore_1SoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DocumentStore_1SoapClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateFolder_1Response DocumentStore_1Soap.CreateFolder_1(CreateFolder_1Request request)
        {
            return base.Channel.CreateFolder_1(request);
        }
        
        public CreateFolder_1_Response CreateFolder_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, CreateFolder_1_Request CreateFolder_1_Request)
        {
            CreateFolder_1Request inValue = new CreateFolder_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.CreateFolder_1_Request = CreateFolder_1_Request;

            return Channel.CreateFolder_1(inValue).CreateFolder_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Delete_1Response DocumentStore_1Soap.Delete_1(Delete_1Request request)
        {
            return base.Channel.Delete_1(request);
        }
        
        public Delete_1_Response Delete_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Delete_1_Request Delete_1_Request)
        {
            Delete_1Request inValue = new Delete_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Delete_1_Request = Delete_1_Request;

            return Channel.Delete_1(inValue).Delete_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SaveFiles_1Response DocumentStore_1Soap.SaveFiles_1(SaveFiles_1Request request)
        {
            return base.Channel.SaveFiles_1(request);
        }
        
        public SaveFiles_1_Response SaveFiles_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SaveFiles_1_Request SaveFiles_1_Request)
        {
            SaveFiles_1Request inValue = new SaveFiles_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.SaveFiles_1_Request = SaveFiles_1_Request;

            return Channel.SaveFiles_1(inValue).SaveFiles_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SaveBinaries_1Response DocumentStore_1Soap.SaveBinaries_1(SaveBinaries_1Request request)
        {
            return base.Channel.SaveBinaries_1(request);
        }
        
        public SaveBinaries_1_Response SaveBinaries_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SaveBinaries_1_Request SaveBinaries_1_Request)
        {
            SaveBinaries_1Request inValue = new SaveBinaries_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.SaveBinaries_1_Request = SaveBinaries_1_Request;

            return Channel.SaveBinaries_1(inValue).SaveBinaries_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        AutoSaveBinaries_1Response DocumentStore_1Soap.AutoSaveBinaries_1(AutoSaveBinaries_1Request request)
        {
            return base.Channel.AutoSaveBinaries_1(request);
        }
        
        public SaveBinaries_1_Response AutoSaveBinaries_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SaveBinaries_1_Request SaveBinaries_1_Request)
        {
            AutoSaveBinaries_1Request inValue = new AutoSaveBinaries_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.SaveBinaries_1_Request = SaveBinaries_1_Request;

            return Channel.AutoSaveBinaries_1(inValue).SaveBinaries_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        LoadFiles_1Response DocumentStore_1Soap.LoadFiles_1(LoadFiles_1Request request)
        {
            return base.Channel.LoadFiles_1(request);
        }
        
        public LoadFiles_1_Response LoadFiles_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, LoadFiles_1_Request LoadFiles_1_Request)
        {
            LoadFiles_1Request inValue = new LoadFiles_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.LoadFiles_1_Request = LoadFiles_1_Request;

            return Channel.LoadFiles_1(inValue).LoadFiles_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        NodeExist_1Response DocumentStore_1Soap.NodeExist_1(NodeExist_1Request request)
        {
            return base.Channel.NodeExist_1(request);
        }
        
        public NodeExist_1_Response NodeExist_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, NodeExist_1_Request NodeExist_1_Request)
        {
            NodeExist_1Request inValue = new NodeExist_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.NodeExist_1_Request = NodeExist_1_Request;

            return Channel.NodeExist_1(inValue).NodeExist_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        LoadBinaries_1Response DocumentStore_1Soap.LoadBinaries_1(LoadBinaries_1Request request)
        {
            return base.Channel.LoadBinaries_1(request);
        }
        
        public LoadBinaries_1_Response LoadBinaries_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, LoadBinaries_1_Request LoadBinaries_1_Request)
        {
            LoadBinaries_1Request inValue = new LoadBinaries_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.LoadBinaries_1_Request = LoadBinaries_1_Request;

            return Channel.LoadBinaries_1(inValue).LoadBinaries_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetProductMetadata_1Response DocumentStore_1Soap.SetProductMetadata_1(SetProductMetadata_1Request request)
        {
            return base.Channel.SetProductMetadata_1(request);
        }
        
        public SetProductMetadata_1_Response SetProductMetadata_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SetProductMetadata_1_Request SetProductMetadata_1_Request)
        {
            SetProductMetadata_1Request inValue = new SetProductMetadata_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.SetProductMetadata_1_Request = SetProductMetadata_1_Request;

            return Channel.SetProductMetadata_1(inValue).SetProductMetadata_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetMetadata_1Response DocumentStore_1Soap.GetMetadata_1(GetMetadata_1Request request)
        {
            return base.Channel.GetMetadata_1(request);
        }
        
        public GetMetadata_1_Response GetMetadata_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetMetadata_1_Request GetMetadata_1_Request)
        {
            GetMetadata_1Request inValue = new GetMetadata_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.GetMetadata_1_Request = GetMetadata_1_Request;

            return Channel.GetMetadata_1(inValue).GetMetadata_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Restore_1Response DocumentStore_1Soap.Restore_1(Restore_1Request request)
        {
            return base.Channel.Restore_1(request);
        }
        
        public Restore_1_Response Restore_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Restore_1_Request Restore_1_Request)
        {
            Restore_1Request inValue = new Restore_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Restore_1_Request = Restore_1_Request;

            return Channel.Restore_1(inValue).Restore_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        EmptyTrash_1Response DocumentStore_1Soap.EmptyTrash_1(EmptyTrash_1Request request)
        {
            return base.Channel.EmptyTrash_1(request);
        }
        
        public EmptyTrash_1_Response EmptyTrash_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, EmptyTrash_1_Request EmptyTrash_1_Request)
        {
            EmptyTrash_1Request inValue = new EmptyTrash_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.EmptyTrash_1_Request = EmptyTrash_1_Request;

            return Channel.EmptyTrash_1(inValue).EmptyTrash_1_Response;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Move_1Response DocumentStore_1Soap.Move_1(Move_1Request request)
        {
            return base.Channel.Move_1(request);
        }
        
        public Move_1_Response Move_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Move_1_Request Move_1_Request)
        {
            Move_1Request inValue = new Move_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Move_1_Request = Move_1_Request;

            return Channel.Move_1(inValue).Move_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DirectoryList_1Response DocumentStore_1Soap.DirectoryList_1(DirectoryList_1Request request)
        {
            return base.Channel.DirectoryList_1(request);
        }

        public DirectoryList_1_Response DirectoryList_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryList_1_Request DirectoryList_1_Request)
        {
            DirectoryList_1Request inValue = new DirectoryList_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.DirectoryList_1_Request = DirectoryList_1_Request;

            return Channel.DirectoryList_1(inValue).DirectoryList_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Copy_1Response DocumentStore_1Soap.Copy_1(Copy_1Request request)
        {
            return base.Channel.Copy_1(request);
        }

        public Copy_1_Response Copy_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Copy_1_Request Copy_1_Request)
        {
            Copy_1Request inValue = new Copy_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Copy_1_Request = Copy_1_Request;

            return Channel.Copy_1(inValue).Copy_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetNodeStatistics_1Response DocumentStore_1Soap.GetNodeStatistics_1(GetNodeStatistics_1Request request)
        {
            return base.Channel.GetNodeStatistics_1(request);
        }

        public GetNodeStatistics_1_Response GetNodeStatistics_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetNodeStatistics_1_Request GetNodeStatistics_1_Request)
        {
            GetNodeStatistics_1Request inValue = new GetNodeStatistics_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.GetNodeStatistics_1_Request = GetNodeStatistics_1_Request;

            return Channel.GetNodeStatistics_1(inValue).GetNodeStatistics_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetUserQuota_1Response DocumentStore_1Soap.GetUserQuota_1(GetUserQuota_1Request request)
        {
            return base.Channel.GetUserQuota_1(request);
        }

        public GetUserQuota_1_Response GetUserQuota_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetUserQuota_1_Request GetUserQuota_1_Request)
        {
            GetUserQuota_1Request inValue = new GetUserQuota_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.GetUserQuota_1_Request = GetUserQuota_1_Request;

            return Channel.GetUserQuota_1(inValue).GetUserQuota_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetShareToList_1Response DocumentStore_1Soap.GetShareToList_1(GetShareToList_1Request request)
        {
            return base.Channel.GetShareToList_1(request);
        }

        public GetShareToList_1_Response GetShareToList_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetShareToList_1_Request GetShareToList_1_Request)
        {
            GetShareToList_1Request inValue = new GetShareToList_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.GetShareToList_1_Request = GetShareToList_1_Request;

            return Channel.GetShareToList_1(inValue).GetShareToList_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Rename_1Response DocumentStore_1Soap.Rename_1(Rename_1Request request)
        {
            return base.Channel.Rename_1(request);
        }

        public Rename_1_Response Rename_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Rename_1_Request Rename_1_Request)
        {
            Rename_1Request inValue = new Rename_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Rename_1_Request = Rename_1_Request;

            return Channel.Rename_1(inValue).Rename_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ShareFolderWithGroup_1Response DocumentStore_1Soap.ShareFolderWithGroup_1(ShareFolderWithGroup_1Request request)
        {
            return base.Channel.ShareFolderWithGroup_1(request);
        }

        public ShareFolderWithGroup_1_Response ShareFolderWithGroup_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFolderWithGroup_1_Request ShareFolderWithGroup_1_Request)
        {
            ShareFolderWithGroup_1Request inValue = new ShareFolderWithGroup_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.ShareFolderWithGroup_1_Request = ShareFolderWithGroup_1_Request;

            return Channel.ShareFolderWithGroup_1(inValue).ShareFolderWithGroup_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ShareFileWithGroup_1Response DocumentStore_1Soap.ShareFileWithGroup_1(ShareFileWithGroup_1Request request)
        {
            return base.Channel.ShareFileWithGroup_1(request);
        }

        public ShareFileWithGroup_1_Response ShareFileWithGroup_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFileWithGroup_1_Request ShareFileWithGroup_1_Request)
        {
            ShareFileWithGroup_1Request inValue = new ShareFileWithGroup_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.ShareFileWithGroup_1_Request = ShareFileWithGroup_1_Request;

            return Channel.ShareFileWithGroup_1(inValue).ShareFileWithGroup_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ShareFileWithUser_1Response DocumentStore_1Soap.ShareFileWithUser_1(ShareFileWithUser_1Request request)
        {
            return base.Channel.ShareFileWithUser_1(request);
        }

        public ShareFileWithUser_1_Response ShareFileWithUser_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFileWithUser_1_Request ShareFileWithUser_1_Request)
        {
            ShareFileWithUser_1Request inValue = new ShareFileWithUser_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.ShareFileWithUser_1_Request = ShareFileWithUser_1_Request;

            return Channel.ShareFileWithUser_1(inValue).ShareFileWithUser_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        UnshareFolderWithGroup_1Response DocumentStore_1Soap.UnshareFolderWithGroup_1(UnshareFolderWithGroup_1Request request)
        {
            return base.Channel.UnshareFolderWithGroup_1(request);
        }

        public UnshareFolderWithGroup_1_Response UnshareFolderWithGroup_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFolderWithGroup_1_Request UnshareFolderWithGroup_1_Request)
        {
            UnshareFolderWithGroup_1Request inValue = new UnshareFolderWithGroup_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.UnshareFolderWithGroup_1_Request = UnshareFolderWithGroup_1_Request;

            return Channel.UnshareFolderWithGroup_1(inValue).UnshareFolderWithGroup_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        UnshareFileWithGroup_1Response DocumentStore_1Soap.UnshareFileWithGroup_1(UnshareFileWithGroup_1Request request)
        {
            return base.Channel.UnshareFileWithGroup_1(request);
        }

        public UnshareFileWithGroup_1_Response UnshareFileWithGroup_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFileWithGroup_1_Request UnshareFileWithGroup_1_Request)
        {
            UnshareFileWithGroup_1Request inValue = new UnshareFileWithGroup_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.UnshareFileWithGroup_1_Request = UnshareFileWithGroup_1_Request;

            return Channel.UnshareFileWithGroup_1(inValue).UnshareFileWithGroup_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        UnshareFileWithUser_1Response DocumentStore_1Soap.UnshareFileWithUser_1(UnshareFileWithUser_1Request request)
        {
            return base.Channel.UnshareFileWithUser_1(request);
        }

        public UnshareFileWithUser_1_Response UnshareFileWithUser_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFileWithUser_1_Request UnshareFileWithUser_1_Request)
        {
            UnshareFileWithUser_1Request inValue = new UnshareFileWithUser_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.UnshareFileWithUser_1_Request = UnshareFileWithUser_1_Request;

            return Channel.UnshareFileWithUser_1(inValue).UnshareFileWithUser_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        PublishFileToSupport_1Response DocumentStore_1Soap.PublishFileToSupport_1(PublishFileToSupport_1Request request)
        {
            return base.Channel.PublishFileToSupport_1(request);
        }

        public PublishFileToSupport_1_Response PublishFileToSupport_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, PublishFileToSupport_1_Request PublishFileToSupport_1_Request)
        {
            PublishFileToSupport_1Request inValue = new PublishFileToSupport_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.PublishFileToSupport_1_Request = PublishFileToSupport_1_Request;

            return Channel.PublishFileToSupport_1(inValue).PublishFileToSupport_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DirectoryListWithFilter_1Response DocumentStore_1Soap.DirectoryListWithFilter_1(DirectoryListWithFilter_1Request request)
        {
            return base.Channel.DirectoryListWithFilter_1(request);
        }

        public DirectoryListWithFilter_1_Response DirectoryListWithFilter_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryListWithFilter_1_Request DirectoryListWithFilter_1_Request)
        {
            DirectoryListWithFilter_1Request inValue = new DirectoryListWithFilter_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.DirectoryListWithFilter_1_Request = DirectoryListWithFilter_1_Request;

            return Channel.DirectoryListWithFilter_1(inValue).DirectoryListWithFilter_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Search_1Response DocumentStore_1Soap.Search_1(Search_1Request request)
        {
            return base.Channel.Search_1(request);
        }

        public Search_1_Response Search_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Search_1_Request Search_1_Request)
        {
            Search_1Request inValue = new Search_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.Search_1_Request = Search_1_Request;

            return Channel.Search_1(inValue).Search_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CopyShare_1Response DocumentStore_1Soap.CopyShare_1(CopyShare_1Request request)
        {
            return base.Channel.CopyShare_1(request);
        }

        public CopyShare_1_Response CopyShare_1(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, CopyShare_1_Request CopyShare_1_Request)
        {
            CopyShare_1Request inValue = new CopyShare_1Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.CopyShare_1_Request = CopyShare_1_Request;

            return Channel.CopyShare_1(inValue).CopyShare_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        PublishFileToSupport_2Response DocumentStore_1Soap.PublishFileToSupport_2(PublishFileToSupport_2Request request)
        {
            return base.Channel.PublishFileToSupport_2(request);
        }

        public PublishFileToSupport_2_Response PublishFileToSupport_2(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, PublishFileToSupport_2_Request PublishFileToSupport_2_Request)
        {
            PublishFileToSupport_2Request inValue = new PublishFileToSupport_2Request();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.PublishFileToSupport_2_Request = PublishFileToSupport_2_Request;

            return Channel.PublishFileToSupport_2(inValue).PublishFileToSupport_2_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DirectoryListEx_1Response DocumentStore_1Soap.DirectoryListEx_1(DirectoryListEx_1Request request)
        {
            return base.Channel.DirectoryListEx_1(request);
        }

        public DirectoryListEx_1_Response DirectoryListEx_1(ContainerVersionHeader ContainerVersion, AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryListEx_1_Request DirectoryListEx_1_Request)
        {
            DirectoryListEx_1Request inValue = new DirectoryListEx_1Request();
            inValue.ContainerVersion = ContainerVersion;
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.DirectoryListEx_1_Request = DirectoryListEx_1_Request;

            return Channel.DirectoryListEx_1(inValue).DirectoryListEx_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SaveFiles_CarrierData_TMPResponse DocumentStore_1Soap.SaveFiles_CarrierData_TMP(SaveFiles_CarrierData_TMPRequest request)
        {
            return base.Channel.SaveFiles_CarrierData_TMP(request);
        }

        public SaveFiles_1_Response SaveFiles_CarrierData_TMP(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SaveFiles_1_Request SaveFiles_1_Request)
        {
            SaveFiles_CarrierData_TMPRequest inValue = new SaveFiles_CarrierData_TMPRequest();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.SaveFiles_1_Request = SaveFiles_1_Request;

            return Channel.SaveFiles_CarrierData_TMP(inValue).SaveFiles_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DirectoryList_CheckResponse_TMPResponse DocumentStore_1Soap.DirectoryList_CheckResponse_TMP(DirectoryList_CheckResponse_TMPRequest request)
        {
            return base.Channel.DirectoryList_CheckResponse_TMP(request);
        }

        public DirectoryList_1_Response DirectoryList_CheckResponse_TMP(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryList_1_Request DirectoryList_1_Request)
        {
            DirectoryList_CheckResponse_TMPRequest inValue = new DirectoryList_CheckResponse_TMPRequest();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.DirectoryList_1_Request = DirectoryList_1_Request;

            return Channel.DirectoryList_CheckResponse_TMP(inValue).DirectoryList_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        LoadBinaries_CheckResponse_TMPResponse DocumentStore_1Soap.LoadBinaries_CheckResponse_TMP(LoadBinaries_CheckResponse_TMPRequest request)
        {
            return base.Channel.LoadBinaries_CheckResponse_TMP(request);
        }

        public LoadBinaries_1_Response LoadBinaries_CheckResponse_TMP(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, LoadBinaries_1_Request LoadBinaries_1_Request)
        {
            LoadBinaries_CheckResponse_TMPRequest inValue = new LoadBinaries_CheckResponse_TMPRequest();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;
            inValue.LoadBinaries_1_Request = LoadBinaries_1_Request;

            return Channel.LoadBinaries_CheckResponse_TMP(inValue).LoadBinaries_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TestConnectionResponse DocumentStore_1Soap.TestConnection(TestConnectionRequest request)
        {
            return base.Channel.TestConnection(request);
        }

        public TestConnection_1_Response TestConnection(AaaSoapHeader userIdentity, TransactionInfo transactionInfo)
        {
            TestConnectionRequest inValue = new TestConnectionRequest();
            inValue.userIdentity = userIdentity;
            inValue.transactionInfo = transactionInfo;

            return Channel.TestConnection(inValue).TestConnection_1_Response;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        HealthCheckResponse DocumentStore_1Soap.HealthCheck(HealthCheckRequest request)
        {
            return base.Channel.HealthCheck(request);
        }

        public void HealthCheck(TransactionInfo transactionInfo)
        {
            HealthCheckRequest inValue = new HealthCheckRequest();
            inValue.transactionInfo = transactionInfo;

            Channel.HealthCheck(inValue);
        }
    }
}
