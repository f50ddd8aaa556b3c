namespace Solneto.Batch.DataServices.DocumentStoreService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTypes" +
        "/")]
    public class DirectoryListWithFilter_1_Response : StoreResponse {
        
        private StoreDirectoryEntry_1[] directoryListResult_1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Root", Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/types/", IsNullable=false)]
        public StoreDirectoryEntry_1[] DirectoryListResult_1 {
            get {
                return this.directoryListResult_1Field;
            }
            set {
                this.directoryListResult_1Field = value;
                this.RaisePropertyChanged("DirectoryListResult_1");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryListWithFilter_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public DirectoryListWithFilter_1_Request DirectoryListWithFilter_1_Request;
        
        public DirectoryListWithFilter_1Request() {
        }
        
        public DirectoryListWithFilter_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryListWithFilter_1_Request DirectoryListWithFilter_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.DirectoryListWithFilter_1_Request = DirectoryListWithFilter_1_Request;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTypes" +
        "/")]
    public class Search_1_Response : StoreResponse {
        
        private SearchResult_1 searchResult_1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SearchResult_1 SearchResult_1 {
            get {
                return this.searchResult_1Field;
            }
            set {
                this.searchResult_1Field = value;
                this.RaisePropertyChanged("SearchResult_1");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Search_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public Search_1_Request Search_1_Request;
        
        public Search_1Request() {
        }
        
        public Search_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Search_1_Request Search_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.Search_1_Request = Search_1_Request;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CopyShare_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public CopyShare_1_Request CopyShare_1_Request;
        
        public CopyShare_1Request() {
        }
        
        public CopyShare_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, CopyShare_1_Request CopyShare_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.CopyShare_1_Request = CopyShare_1_Request;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PublishFileToSupport_2Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public PublishFileToSupport_2_Request PublishFileToSupport_2_Request;
        
        public PublishFileToSupport_2Request() {
        }
        
        public PublishFileToSupport_2Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, PublishFileToSupport_2_Request PublishFileToSupport_2_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.PublishFileToSupport_2_Request = PublishFileToSupport_2_Request;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTypes" +
        "/")]
    public class DirectoryListEx_1_Response : StoreResponse {
        
        private StoreDirectoryExEntry_1[] directoryListExResult_1Field;
        
        private StoreDirectoryExEntry_1[] directoryListResult_1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Root", Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/types/", IsNullable=false)]
        public StoreDirectoryExEntry_1[] DirectoryListExResult_1 {
            get {
                return this.directoryListExResult_1Field;
            }
            set {
                this.directoryListExResult_1Field = value;
                this.RaisePropertyChanged("DirectoryListExResult_1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Root", IsNullable=false)]
        public StoreDirectoryExEntry_1[] DirectoryListResult_1 {
            get {
                return this.directoryListResult_1Field;
            }
            set {
                this.directoryListResult_1Field = value;
                this.RaisePropertyChanged("DirectoryListResult_1");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DirectoryListEx_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
        public ContainerVersionHeader ContainerVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public DirectoryListEx_1_Request DirectoryListEx_1_Request;
        
        public DirectoryListEx_1Request() {
        }
        
        public DirectoryListEx_1Request(ContainerVersionHeader ContainerVersion, AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryListEx_1_Request DirectoryListEx_1_Request) {
            this.ContainerVersion = ContainerVersion;
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.DirectoryListEx_1_Request = DirectoryListEx_1_Request;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveFiles_CarrierData_TMPRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseType" +
            "s/", Order=0)]
        public SaveFiles_1_Request SaveFiles_1_Request;
        
        public SaveFiles_CarrierData_TMPRequest() {
        }
        
        public SaveFiles_CarrierData_TMPRequest(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, SaveFiles_1_Request SaveFiles_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.SaveFiles_1_Request = SaveFiles_1_Request;
        }
    }
}
