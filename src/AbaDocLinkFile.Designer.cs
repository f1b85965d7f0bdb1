namespace Talmevik.Core.Dal
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.Serializable()]
    [System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AbaDocLinkFile")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class AbaDocLinkFile : System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        private System.Guid _LinkFileGUID;
        private global::System.Nullable<System.Guid> _AbaDocGUID;
        private string _FileName;
        #region Factory Method
    
        /// <summary>
        /// Create a new AbaDocLinkFile object.
        /// </summary>
        /// <param name="linkFileGUID">Initial value of the LinkFileGUID property.</param>
        public static AbaDocLinkFile CreateAbaDocLinkFile(global::System.Guid linkFileGUID)
        {
            AbaDocLinkFile abaDocLinkFile = new AbaDocLinkFile();
            abaDocLinkFile.LinkFileGUID = linkFileGUID;
            return abaDocLinkFile;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid LinkFileGUID
        {
            get
            {
                return _LinkFileGUID;
            }
            set
            {
                if (_LinkFileGUID != value)
                {
                    ReportPropertyChanging("LinkFileGUID");
                    _LinkFileGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LinkFileGUID");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> AbaDocGUID
        {
            get
            {
                return _AbaDocGUID;
            }
            set
            {
                ReportPropertyChanging("AbaDocGUID");
                _AbaDocGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AbaDocGUID");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                ReportPropertyChanging("FileName");
                _FileName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "AbaDocAbaDocLinkFile", "AbaDoc")]
        public global::Talmevik.Core.Dal.AbaDoc Document
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.AbaDoc>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDoc").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.AbaDoc>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDoc").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Talmevik.Core.Dal.AbaDoc> DocumentReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.AbaDoc>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDoc");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Talmevik.Core.Dal.AbaDoc>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDoc", value);
                }
            }
        }

        #endregion
    }
}
