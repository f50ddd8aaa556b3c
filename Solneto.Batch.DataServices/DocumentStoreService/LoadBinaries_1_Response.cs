namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class LoadBinaries_1_Response : StoreResponse
    {

        private LoadResult_1[] loadResult_1Field;

        [System.Xml.Serialization.XmlElementAttribute("LoadResult_1", Order = 0)]
        public LoadResult_1[] LoadResult_1
        {
            get
            {
                return this.loadResult_1Field;
            }
            set
            {
                this.loadResult_1Field = value;
                this.RaisePropertyChanged("LoadResult_1");
            }
        }
    }
}
