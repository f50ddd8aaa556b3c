namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class NodeExist_1_Response : StoreResponse
    {

        private NodeExistResult_1 nodeExistResult_1Field;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public NodeExistResult_1 NodeExistResult_1
        {
            get
            {
                return this.nodeExistResult_1Field;
            }
            set
            {
                this.nodeExistResult_1Field = value;
                this.RaisePropertyChanged("NodeExistResult_1");
            }
        }
    }
}
