namespace Solneto.Batch.DataServices.DocumentStoreService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class CopyShare_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Copy_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class CreateFolder_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Delete_1_Request
    {

        private string[] pathListField;

        private bool recursiveField;

        private bool permanentField;

        [System.Xml.Serialization.XmlElementAttribute("pathList", Order = 0)]
        public string[] pathList
        {
            get
            {
                return this.pathListField;
            }
            set
            {
                this.pathListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool recursive
        {
            get
            {
                return this.recursiveField;
            }
            set
            {
                this.recursiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool permanent
        {
            get
            {
                return this.permanentField;
            }
            set
            {
                this.permanentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class DirectoryListEx_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class DirectoryListWithFilter_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class DirectoryList_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class EmptyTrash_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class GetMetadata_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class GetNodeStatistics_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class GetShareToList_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class GetUserQuota_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class LoadBinaries_1_Request
    {

        private string[] pathListField;

        [System.Xml.Serialization.XmlElementAttribute("pathList", Order = 0)]
        public string[] pathList
        {
            get
            {
                return this.pathListField;
            }
            set
            {
                this.pathListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class LoadFiles_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Move_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class NodeExist_1_Request
    {

        private string pathField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class PublishFileToSupport_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class PublishFileToSupport_2_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Rename_1_Request
    {

        private string oldNameField;

        private string newNameField;

        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string oldName
        {
            get
            {
                return this.oldNameField;
            }
            set
            {
                this.oldNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string newName
        {
            get
            {
                return this.newNameField;
            }
            set
            {
                this.newNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Restore_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class SaveBinaries_1_Request
    {

        private string[] pathListField;

        private string[] descriptionsField;

        private byte[][] fileDataField;

        private string[] typesField;

        private bool createHierarchyField;

        private bool overwriteField;

        [System.Xml.Serialization.XmlElementAttribute("pathList", Order = 0)]
        public string[] pathList
        {
            get
            {
                return this.pathListField;
            }
            set
            {
                this.pathListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("descriptions", Order = 1)]
        public string[] descriptions
        {
            get
            {
                return this.descriptionsField;
            }
            set
            {
                this.descriptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("fileData", DataType = "base64Binary", Order = 2)]
        public byte[][] fileData
        {
            get
            {
                return this.fileDataField;
            }
            set
            {
                this.fileDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("types", Order = 3)]
        public string[] types
        {
            get
            {
                return this.typesField;
            }
            set
            {
                this.typesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool createHierarchy
        {
            get
            {
                return this.createHierarchyField;
            }
            set
            {
                this.createHierarchyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool overwrite
        {
            get
            {
                return this.overwriteField;
            }
            set
            {
                this.overwriteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class SaveFiles_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class Search_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class SetProductMetadata_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class ShareFileWithGroup_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class ShareFileWithUser_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class ShareFolderWithGroup_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class UnshareFileWithGroup_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class UnshareFileWithUser_1_Request
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/Reque" +
        "stResponseTypes/")]
    public class UnshareFolderWithGroup_1_Request
    {
    }
}
