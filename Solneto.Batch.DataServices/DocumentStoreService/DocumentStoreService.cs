#pragma warning disable 1591

namespace Solneto.Batch.DataServices.DocumentStoreService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryList_CheckResponse_TMPRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calleria.com/ns/2005/08/infrastructure/tornado_soap")]
        public Solneto.Batch.DataServices.DocumentStoreService.AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calleria.com/ns/2005/08/infrastructure/tornado_soap")]
        public Solneto.Batch.DataServices.DocumentStoreService.TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTy" +
            "pes/", Order=0)]
        public Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_1_Request DirectoryList_1_Request;
        
        public DirectoryList_CheckResponse_TMPRequest() {
        }
        
        public DirectoryList_CheckResponse_TMPRequest(Solneto.Batch.DataServices.DocumentStoreService.AaaSoapHeader userIdentity, Solneto.Batch.DataServices.DocumentStoreService.TransactionInfo transactionInfo, Solneto.Batch.DataServices.DocumentStoreService.DirectoryList_1_Request DirectoryList_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.DirectoryList_1_Request = DirectoryList_1_Request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoadBinaries_CheckResponse_TMPRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calleria.com/ns/2005/08/infrastructure/tornado_soap")]
        public Solneto.Batch.DataServices.DocumentStoreService.AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.calleria.com/ns/2005/08/infrastructure/tornado_soap")]
        public Solneto.Batch.DataServices.DocumentStoreService.TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTy" +
            "pes/", Order=0)]
        public Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_1_Request LoadBinaries_1_Request;
        
        public LoadBinaries_CheckResponse_TMPRequest() {
        }
        
        public LoadBinaries_CheckResponse_TMPRequest(Solneto.Batch.DataServices.DocumentStoreService.AaaSoapHeader userIdentity, Solneto.Batch.DataServices.DocumentStoreService.TransactionInfo transactionInfo, Solneto.Batch.DataServices.DocumentStoreService.LoadBinaries_1_Request LoadBinaries_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.LoadBinaries_1_Request = LoadBinaries_1_Request;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.calleria.com/ns/2008/01/15/webservices/DocumentStore_1/RequestR" +
        "esponseTypes/")]
    public class TestConnection_1_Response : StoreResponse {
        
        private bool isOkField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsOk {
            get {
                return this.isOkField;
            }
            set {
                this.isOkField = value;
                this.RaisePropertyChanged("IsOk");
            }
        }
    }
}

#pragma warning restore 1591
