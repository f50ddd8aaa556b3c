namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateFolder_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public CreateFolder_1_Request CreateFolder_1_Request;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Delete_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public Delete_1_Request Delete_1_Request;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveFiles_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveFiles_1_Request SaveFiles_1_Request;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveBinaries_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveBinaries_1_Request SaveBinaries_1_Request;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AutoSaveBinaries_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveBinaries_1_Request SaveBinaries_1_Request;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestConnectionRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HealthCheckRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateFolder_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public CreateFolder_1_Response CreateFolder_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Delete_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public Delete_1_Response Delete_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveFiles_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveFiles_1_Response SaveFiles_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveBinaries_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveBinaries_1_Response SaveBinaries_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AutoSaveBinaries_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SaveBinaries_1_Response SaveBinaries_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoadFiles_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public LoadFiles_1_Response LoadFiles_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class NodeExist_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public NodeExist_1_Response NodeExist_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoadBinaries_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public LoadBinaries_1_Response LoadBinaries_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetProductMetadata_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public SetProductMetadata_1_Response SetProductMetadata_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMetadata_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public GetMetadata_1_Response GetMetadata_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Restore_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public Restore_1_Response Restore_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EmptyTrash_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public EmptyTrash_1_Response EmptyTrash_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Move_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Move_1_Response Move_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryList_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public DirectoryList_1_Response DirectoryList_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Copy_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Copy_1_Response Copy_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNodeStatistics_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetNodeStatistics_1_Response GetNodeStatistics_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUserQuota_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetUserQuota_1_Response GetUserQuota_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetShareToList_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetShareToList_1_Response GetShareToList_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Rename_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Rename_1_Response Rename_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ShareFolderWithGroup_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFolderWithGroup_1_Response ShareFolderWithGroup_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ShareFileWithGroup_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFileWithGroup_1_Response ShareFileWithGroup_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ShareFileWithUser_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFileWithUser_1_Response ShareFileWithUser_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnshareFolderWithGroup_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFolderWithGroup_1_Response UnshareFolderWithGroup_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnshareFileWithGroup_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFileWithGroup_1_Response UnshareFileWithGroup_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnshareFileWithUser_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFileWithUser_1_Response UnshareFileWithUser_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PublishFileToSupport_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public PublishFileToSupport_1_Response PublishFileToSupport_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryListWithFilter_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public DirectoryListWithFilter_1_Response DirectoryListWithFilter_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Search_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public Search_1_Response Search_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CopyShare_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public CopyShare_1_Response CopyShare_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PublishFileToSupport_2Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public PublishFileToSupport_2_Response PublishFileToSupport_2_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryListEx_1Response
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public DirectoryListEx_1_Response DirectoryListEx_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveFiles_CarrierData_TMPResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public SaveFiles_1_Response SaveFiles_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryList_CheckResponse_TMPResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTy" +
            "pes/", Order=0)]
        public DirectoryList_1_Response DirectoryList_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoadBinaries_CheckResponse_TMPResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTy" +
            "pes/", Order=0)]
        public LoadBinaries_1_Response LoadBinaries_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestConnectionResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public TestConnection_1_Response TestConnection_1_Response;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HealthCheckResponse
    {
    }
}
