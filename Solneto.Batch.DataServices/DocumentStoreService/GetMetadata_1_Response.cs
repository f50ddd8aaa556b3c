namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class GetMetadata_1_Response : StoreResponse
    {

        private MetadataResult_1 metadataResult_1Field;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public MetadataResult_1 MetadataResult_1
        {
            get
            {
                return this.metadataResult_1Field;
            }
            set
            {
                this.metadataResult_1Field = value;
                this.RaisePropertyChanged("MetadataResult_1");
            }
        }
    }
}
