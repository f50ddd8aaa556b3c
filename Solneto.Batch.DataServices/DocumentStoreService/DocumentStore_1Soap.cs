#pragma warning disable 1591

namespace Solneto.Batch.DataServices.DocumentStoreService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/types/")]
    public enum Operator_1 {
        
        /// <remarks/>
        EQ,
        
        /// <remarks/>
        LT,
        
        /// <remarks/>
        LTE,
        
        /// <remarks/>
        GT,
        
        /// <remarks/>
        GTE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1", ConfigurationName="DocumentStoreService.DocumentStore_1Soap")]
    public interface DocumentStore_1Soap {
        
        // CODEGEN: Generating message contract since the wrapper name (CreateFolder_1Request) of message CreateFolder_1Request does not match the default value (CreateFolder_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/CreateFolder_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.CreateFolder_1Response CreateFolder_1(Solneto.Batch.DataServices.DocumentStoreService.CreateFolder_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Delete_1Request) of message Delete_1Request does not match the default value (Delete_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Delete_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Delete_1Response Delete_1(Solneto.Batch.DataServices.DocumentStoreService.Delete_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveFiles_1Request) of message SaveFiles_1Request does not match the default value (SaveFiles_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/SaveFiles_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.SaveFiles_1Response SaveFiles_1(Solneto.Batch.DataServices.DocumentStoreService.SaveFiles_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveBinaries_1Request) of message SaveBinaries_1Request does not match the default value (SaveBinaries_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/SaveBinaries_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.SaveBinaries_1Response SaveBinaries_1(Solneto.Batch.DataServices.DocumentStoreService.SaveBinaries_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (AutoSaveBinaries_1Request) of message AutoSaveBinaries_1Request does not match the default value (AutoSaveBinaries_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/AutoSaveBinaries_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.AutoSaveBinaries_1Response AutoSaveBinaries_1(Solneto.Batch.DataServices.DocumentStoreService.AutoSaveBinaries_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoadFiles_1Request) of message LoadFiles_1Request does not match the default value (LoadFiles_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/LoadFiles_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.LoadFiles_1Response LoadFiles_1(Solneto.Batch.DataServices.DocumentStoreService.LoadFiles_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (NodeExist_1Request) of message NodeExist_1Request does not match the default value (NodeExist_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/NodeExist_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.NodeExist_1Response NodeExist_1(Solneto.Batch.DataServices.DocumentStoreService.NodeExist_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoadBinaries_1Request) of message LoadBinaries_1Request does not match the default value (LoadBinaries_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/LoadBinaries_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_1Response LoadBinaries_1(Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetProductMetadata_1Request) of message SetProductMetadata_1Request does not match the default value (SetProductMetadata_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/SetProductMetadata_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.SetProductMetadata_1Response SetProductMetadata_1(Solneto.Batch.DataServices.DocumentStoreService.SetProductMetadata_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMetadata_1Request) of message GetMetadata_1Request does not match the default value (GetMetadata_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/GetMetadata_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.GetMetadata_1Response GetMetadata_1(Solneto.Batch.DataServices.DocumentStoreService.GetMetadata_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Restore_1Request) of message Restore_1Request does not match the default value (Restore_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Restore_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Restore_1Response Restore_1(Solneto.Batch.DataServices.DocumentStoreService.Restore_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (EmptyTrash_1Request) of message EmptyTrash_1Request does not match the default value (EmptyTrash_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/EmptyTrash_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.EmptyTrash_1Response EmptyTrash_1(Solneto.Batch.DataServices.DocumentStoreService.EmptyTrash_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Move_1Request) of message Move_1Request does not match the default value (Move_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Move_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Move_1Response Move_1(Solneto.Batch.DataServices.DocumentStoreService.Move_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (DirectoryList_1Request) of message DirectoryList_1Request does not match the default value (DirectoryList_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/DirectoryList_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_1Response DirectoryList_1(Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Copy_1Request) of message Copy_1Request does not match the default value (Copy_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Copy_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Copy_1Response Copy_1(Solneto.Batch.DataServices.DocumentStoreService.Copy_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetNodeStatistics_1Request) of message GetNodeStatistics_1Request does not match the default value (GetNodeStatistics_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/GetNodeStatistics_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.GetNodeStatistics_1Response GetNodeStatistics_1(Solneto.Batch.DataServices.DocumentStoreService.GetNodeStatistics_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserQuota_1Request) of message GetUserQuota_1Request does not match the default value (GetUserQuota_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/GetUserQuota_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.GetUserQuota_1Response GetUserQuota_1(Solneto.Batch.DataServices.DocumentStoreService.GetUserQuota_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetShareToList_1Request) of message GetShareToList_1Request does not match the default value (GetShareToList_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/GetShareToList_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.GetShareToList_1Response GetShareToList_1(Solneto.Batch.DataServices.DocumentStoreService.GetShareToList_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Rename_1Request) of message Rename_1Request does not match the default value (Rename_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Rename_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Rename_1Response Rename_1(Solneto.Batch.DataServices.DocumentStoreService.Rename_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (ShareFolderWithGroup_1Request) of message ShareFolderWithGroup_1Request does not match the default value (ShareFolderWithGroup_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/ShareFolderWithGroup_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.ShareFolderWithGroup_1Response ShareFolderWithGroup_1(Solneto.Batch.DataServices.DocumentStoreService.ShareFolderWithGroup_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (ShareFileWithGroup_1Request) of message ShareFileWithGroup_1Request does not match the default value (ShareFileWithGroup_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/ShareFileWithGroup_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.ShareFileWithGroup_1Response ShareFileWithGroup_1(Solneto.Batch.DataServices.DocumentStoreService.ShareFileWithGroup_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (ShareFileWithUser_1Request) of message ShareFileWithUser_1Request does not match the default value (ShareFileWithUser_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/ShareFileWithUser_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.ShareFileWithUser_1Response ShareFileWithUser_1(Solneto.Batch.DataServices.DocumentStoreService.ShareFileWithUser_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (UnshareFolderWithGroup_1Request) of message UnshareFolderWithGroup_1Request does not match the default value (UnshareFolderWithGroup_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/UnshareFolderWithGroup_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.UnshareFolderWithGroup_1Response UnshareFolderWithGroup_1(Solneto.Batch.DataServices.DocumentStoreService.UnshareFolderWithGroup_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (UnshareFileWithGroup_1Request) of message UnshareFileWithGroup_1Request does not match the default value (UnshareFileWithGroup_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/UnshareFileWithGroup_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.UnshareFileWithGroup_1Response UnshareFileWithGroup_1(Solneto.Batch.DataServices.DocumentStoreService.UnshareFileWithGroup_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (UnshareFileWithUser_1Request) of message UnshareFileWithUser_1Request does not match the default value (UnshareFileWithUser_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/UnshareFileWithUser_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.UnshareFileWithUser_1Response UnshareFileWithUser_1(Solneto.Batch.DataServices.DocumentStoreService.UnshareFileWithUser_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (PublishFileToSupport_1Request) of message PublishFileToSupport_1Request does not match the default value (PublishFileToSupport_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/PublishFileToSupport_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.PublishFileToSupport_1Response PublishFileToSupport_1(Solneto.Batch.DataServices.DocumentStoreService.PublishFileToSupport_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (DirectoryListWithFilter_1Request) of message DirectoryListWithFilter_1Request does not match the default value (DirectoryListWithFilter_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/DirectoryListWithFilter_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.DirectoryListWithFilter_1Response DirectoryListWithFilter_1(Solneto.Batch.DataServices.DocumentStoreService.DirectoryListWithFilter_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (Search_1Request) of message Search_1Request does not match the default value (Search_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/Search_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.Search_1Response Search_1(Solneto.Batch.DataServices.DocumentStoreService.Search_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (CopyShare_1Request) of message CopyShare_1Request does not match the default value (CopyShare_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/CopyShare_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.CopyShare_1Response CopyShare_1(Solneto.Batch.DataServices.DocumentStoreService.CopyShare_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (PublishFileToSupport_2Request) of message PublishFileToSupport_2Request does not match the default value (PublishFileToSupport_2)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/PublishFileToSupport_2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.PublishFileToSupport_2Response PublishFileToSupport_2(Solneto.Batch.DataServices.DocumentStoreService.PublishFileToSupport_2Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (DirectoryListEx_1Request) of message DirectoryListEx_1Request does not match the default value (DirectoryListEx_1)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/DirectoryListEx_1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.DirectoryListEx_1Response DirectoryListEx_1(Solneto.Batch.DataServices.DocumentStoreService.DirectoryListEx_1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveFiles_CarrierData_TMPRequest) of message SaveFiles_CarrierData_TMPRequest does not match the default value (SaveFiles_CarrierData_TMP)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/SaveFiles_CarrierData_TMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.SaveFiles_CarrierData_TMPResponse SaveFiles_CarrierData_TMP(Solneto.Batch.DataServices.DocumentStoreService.SaveFiles_CarrierData_TMPRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DirectoryList_CheckResponse_TMPRequest) of message DirectoryList_CheckResponse_TMPRequest does not match the default value (DirectoryList_CheckResponse_TMP)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/DirectoryList_CheckResponse_TMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_CheckResponse_TMPResponse DirectoryList_CheckResponse_TMP(Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_CheckResponse_TMPRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoadBinaries_CheckResponse_TMPRequest) of message LoadBinaries_CheckResponse_TMPRequest does not match the default value (LoadBinaries_CheckResponse_TMP)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/LoadBinaries_CheckResponse_TMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_CheckResponse_TMPResponse LoadBinaries_CheckResponse_TMP(Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_CheckResponse_TMPRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (TestConnectionRequest) of message TestConnectionRequest does not match the default value (TestConnection)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/TestConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.TestConnectionResponse TestConnection(Solneto.Batch.DataServices.DocumentStoreService.TestConnectionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (HealthCheckRequest) of message HealthCheckRequest does not match the default value (HealthCheck)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/HealthCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Solneto.Batch.DataServices.DocumentStoreService.HealthCheckResponse HealthCheck(Solneto.Batch.DataServices.DocumentStoreService.HealthCheckRequest request);
    }
}

#pragma warning restore 1591
