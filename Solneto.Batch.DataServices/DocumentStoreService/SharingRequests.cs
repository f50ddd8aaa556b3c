namespace Solneto.Batch.DataServices.DocumentStoreService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShareFolderWithGroup_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFolderWithGroup_1_Request ShareFolderWithGroup_1_Request;
        
        public ShareFolderWithGroup_1Request() {
        }
        
        public ShareFolderWithGroup_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFolderWithGroup_1_Request ShareFolderWithGroup_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.ShareFolderWithGroup_1_Request = ShareFolderWithGroup_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShareFileWithGroup_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFileWithGroup_1_Request ShareFileWithGroup_1_Request;
        
        public ShareFileWithGroup_1Request() {
        }
        
        public ShareFileWithGroup_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFileWithGroup_1_Request ShareFileWithGroup_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.ShareFileWithGroup_1_Request = ShareFileWithGroup_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShareFileWithUser_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public ShareFileWithUser_1_Request ShareFileWithUser_1_Request;
        
        public ShareFileWithUser_1Request() {
        }
        
        public ShareFileWithUser_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, ShareFileWithUser_1_Request ShareFileWithUser_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.ShareFileWithUser_1_Request = ShareFileWithUser_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnshareFolderWithGroup_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFolderWithGroup_1_Request UnshareFolderWithGroup_1_Request;
        
        public UnshareFolderWithGroup_1Request() {
        }
        
        public UnshareFolderWithGroup_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFolderWithGroup_1_Request UnshareFolderWithGroup_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.UnshareFolderWithGroup_1_Request = UnshareFolderWithGroup_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnshareFileWithGroup_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFileWithGroup_1_Request UnshareFileWithGroup_1_Request;
        
        public UnshareFileWithGroup_1Request() {
        }
        
        public UnshareFileWithGroup_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFileWithGroup_1_Request UnshareFileWithGroup_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.UnshareFileWithGroup_1_Request = UnshareFileWithGroup_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnshareFileWithUser_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public UnshareFileWithUser_1_Request UnshareFileWithUser_1_Request;
        
        public UnshareFileWithUser_1Request() {
        }
        
        public UnshareFileWithUser_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, UnshareFileWithUser_1_Request UnshareFileWithUser_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.UnshareFileWithUser_1_Request = UnshareFileWithUser_1_Request;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PublishFileToSupport_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.reuters.com/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.reuters.com/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTyp" +
            "es/", Order=0)]
        public PublishFileToSupport_1_Request PublishFileToSupport_1_Request;
        
        public PublishFileToSupport_1Request() {
        }
        
        public PublishFileToSupport_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, PublishFileToSupport_1_Request PublishFileToSupport_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.PublishFileToSupport_1_Request = PublishFileToSupport_1_Request;
        }
    }
}
