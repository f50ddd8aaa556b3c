namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoadFiles_1Request
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public AaaSoapHeader userIdentity;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.docstore.example/ns/2005/08/infrastructure/tornado_soap")]
        public TransactionInfo transactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseT" +
            "ypes/", Order=0)]
        public Solneto.Batch.DataServices.DocumentStoreService.LoadFiles_1_Request LoadFiles_1_Request;

        public LoadFiles_1Request()
        {
        }

        public LoadFiles_1Request(AaaSoapHeader userIdentity, TransactionInfo transactionInfo, Solneto.Batch.DataServices.DocumentStoreService.LoadFiles_1_Request LoadFiles_1_Request)
        {
            this.userIdentity = userIdentity;
            this.transactionInfo = transactionInfo;
            this.LoadFiles_1_Request = LoadFiles_1_Request;
        }
    }
}
