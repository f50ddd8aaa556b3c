namespace Solneto.Batch.DataServices.DocumentStoreService {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Move_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Move_1_Request Move_1_Request;
        
        public Move_1Request() {
        }
        
        public Move_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Move_1_Request Move_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.Move_1_Request = Move_1_Request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestRespo" +
        "nseTypes/")]
    public partial class DirectoryList_1_Response : StoreResponse {
        
        private StoreDirectoryEntry_1[] directoryListResult_1Field;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Root", Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/types/", IsNullable=false)]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DirectoryList_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public DirectoryList_1_Request DirectoryList_1_Request;
        
        public DirectoryList_1Request() {
        }
        
        public DirectoryList_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, DirectoryList_1_Request DirectoryList_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.DirectoryList_1_Request = DirectoryList_1_Request;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Copy_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Copy_1_Request Copy_1_Request;
        
        public Copy_1Request() {
        }
        
        public Copy_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Copy_1_Request Copy_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.Copy_1_Request = Copy_1_Request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestRespo" +
        "nseTypes/")]
    public partial class GetNodeStatistics_1_Response : StoreResponse {
        
        private NodeStatResult_1 nodeStatResult_1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NodeStatResult_1 NodeStatResult_1 {
            get {
                return this.nodeStatResult_1Field;
            }
            set {
                this.nodeStatResult_1Field = value;
                this.RaisePropertyChanged("NodeStatResult_1");
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNodeStatistics_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetNodeStatistics_1_Request GetNodeStatistics_1_Request;
        
        public GetNodeStatistics_1Request() {
        }
        
        public GetNodeStatistics_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetNodeStatistics_1_Request GetNodeStatistics_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.GetNodeStatistics_1_Request = GetNodeStatistics_1_Request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestRespo" +
        "nseTypes/")]
    public partial class GetUserQuota_1_Response : StoreResponse {
        
        private UserQuotaResult_1 userQuotaResult_1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public UserQuotaResult_1 UserQuotaResult_1 {
            get {
                return this.userQuotaResult_1Field;
            }
            set {
                this.userQuotaResult_1Field = value;
                this.RaisePropertyChanged("UserQuotaResult_1");
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserQuota_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetUserQuota_1_Request GetUserQuota_1_Request;
        
        public GetUserQuota_1Request() {
        }
        
        public GetUserQuota_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetUserQuota_1_Request GetUserQuota_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.GetUserQuota_1_Request = GetUserQuota_1_Request;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestRespo" +
        "nseTypes/")]
    public partial class GetShareToList_1_Response : StoreResponse {
        
        private ShareTo_1[] getShareToListResult_1Field;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ShareToList", Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/types/", IsNullable=false)]
        public ShareTo_1[] GetShareToListResult_1 {
            get {
                return this.getShareToListResult_1Field;
            }
            set {
                this.getShareToListResult_1Field = value;
                this.RaisePropertyChanged("GetShareToListResult_1");
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetShareToList_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public GetShareToList_1_Request GetShareToList_1_Request;
        
        public GetShareToList_1Request() {
        }
        
        public GetShareToList_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, GetShareToList_1_Request GetShareToList_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.GetShareToList_1_Request = GetShareToList_1_Request;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Rename_1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.newsdesk.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.newsdesk.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResp" +
            "onseTypes/", Order=0)]
        public Rename_1_Request Rename_1_Request;
        
        public Rename_1Request() {
        }
        
        public Rename_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Rename_1_Request Rename_1_Request) {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.Rename_1_Request = Rename_1_Request;
        }
    }
}
