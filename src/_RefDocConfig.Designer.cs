#pragma warning disable 1591

using System;
using Talmevik.Common;

namespace Talmevik.Core.Dal
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="RefDocConfig")]
    public partial class RefDocConfig : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {        
        #region Factory Method
    
        /// <summary>
        /// Create a new RefDocConfig object.
        /// </summary>
        /// <param name="cONFIGGUID">Initial value of the CONFIGGUID property.</param>
        /// <param name="rEFDOCGUID">Initial value of the REFDOCGUID property.</param>
        public static RefDocConfig CreateRefDocConfig(global::System.Guid cONFIGGUID, global::System.Guid rEFDOCGUID)
        {
            RefDocConfig refDocConfig = new RefDocConfig();
            refDocConfig.CONFIGGUID = cONFIGGUID;
            refDocConfig.REFDOCGUID = rEFDOCGUID;
            return refDocConfig;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CONFIGGUID
        {
            get
            {
                return _CONFIGGUID;
            }
            set
            {
                this.ReportPropertyChanging("CONFIGGUID");
                this._CONFIGGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CONFIGGUID");
            }
        }
        private global::System.Guid _CONFIGGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid REFDOCGUID
        {
            get
            {
                return _REFDOCGUID;
            }
            set
            {
                if (_REFDOCGUID != value)
                {
                    this.ReportPropertyChanging("REFDOCGUID");
                    this._REFDOCGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("REFDOCGUID");
                }
            }
        }
        private global::System.Guid _REFDOCGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> LAB_ORDERING
        {
            get
            {
                return _LAB_ORDERING;
            }
            set
            {
                this.ReportPropertyChanging("LAB_ORDERING");
                this._LAB_ORDERING = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LAB_ORDERING");
            }
        }
        private global::System.Nullable<bool> _LAB_ORDERING;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> DI_ORDERING
        {
            get
            {
                return _DI_ORDERING;
            }
            set
            {
                this.ReportPropertyChanging("DI_ORDERING");
                this._DI_ORDERING = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DI_ORDERING");
            }
        }
        private global::System.Nullable<bool> _DI_ORDERING;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> LAB_REQUEST_FORM
        {
            get
            {
                return _LAB_REQUEST_FORM;
            }
            set
            {
                this.ReportPropertyChanging("LAB_REQUEST_FORM");
                this._LAB_REQUEST_FORM = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LAB_REQUEST_FORM");
            }
        }
        private global::System.Nullable<int> _LAB_REQUEST_FORM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> PRINT_REQUEST_FORM
        {
            get
            {
                return _PRINT_REQUEST_FORM;
            }
            set
            {
                this.ReportPropertyChanging("PRINT_REQUEST_FORM");
                this._PRINT_REQUEST_FORM = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PRINT_REQUEST_FORM");
            }
        }
        private global::System.Nullable<int> _PRINT_REQUEST_FORM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> PROMPT_CODE
        {
            get
            {
                return _PROMPT_CODE;
            }
            set
            {
                this.ReportPropertyChanging("PROMPT_CODE");
                this._PROMPT_CODE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PROMPT_CODE");
            }
        }
        private global::System.Nullable<bool> _PROMPT_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> BARCODE_TYPE
        {
            get
            {
                return _BARCODE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("BARCODE_TYPE");
                this._BARCODE_TYPE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BARCODE_TYPE");
            }
        }
        private global::System.Nullable<int> _BARCODE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> ENABLE_DETAIL_SCREEN
        {
            get
            {
                return _ENABLE_DETAIL_SCREEN;
            }
            set
            {
                this.ReportPropertyChanging("ENABLE_DETAIL_SCREEN");
                this._ENABLE_DETAIL_SCREEN = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ENABLE_DETAIL_SCREEN");
            }
        }
        private global::System.Nullable<bool> _ENABLE_DETAIL_SCREEN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MSH_TYPE
        {
            get
            {
                return _MSH_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MSH_TYPE");
                this._MSH_TYPE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MSH_TYPE");
            }
        }
        private global::System.String _MSH_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String VERSION_ID
        {
            get
            {
                return _VERSION_ID;
            }
            set
            {
                this.ReportPropertyChanging("VERSION_ID");
                this._VERSION_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VERSION_ID");
            }
        }
        private global::System.String _VERSION_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RECEIVING_APP
        {
            get
            {
                return _RECEIVING_APP;
            }
            set
            {
                this.ReportPropertyChanging("RECEIVING_APP");
                this._RECEIVING_APP = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RECEIVING_APP");
            }
        }
        private global::System.String _RECEIVING_APP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RECEIVING_FAC
        {
            get
            {
                return _RECEIVING_FAC;
            }
            set
            {
                this.ReportPropertyChanging("RECEIVING_FAC");
                this._RECEIVING_FAC = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RECEIVING_FAC");
            }
        }
        private global::System.String _RECEIVING_FAC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SENDING_APP
        {
            get
            {
                return _SENDING_APP;
            }
            set
            {
                this.ReportPropertyChanging("SENDING_APP");
                this._SENDING_APP = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SENDING_APP");
            }
        }
        private global::System.String _SENDING_APP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SENDING_FAC
        {
            get
            {
                return _SENDING_FAC;
            }
            set
            {
                this.ReportPropertyChanging("SENDING_FAC");
                this._SENDING_FAC = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SENDING_FAC");
            }
        }
        private global::System.String _SENDING_FAC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> FAVOURITES_SETUP
        {
            get
            {
                return _FAVOURITES_SETUP;
            }
            set
            {
                this.ReportPropertyChanging("FAVOURITES_SETUP");
                this._FAVOURITES_SETUP = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FAVOURITES_SETUP");
            }
        }
        private global::System.Nullable<int> _FAVOURITES_SETUP;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "RefDoctorRefDocConfig", "RefDoctor")]
        public RefDoctor RefDoctor
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDoctor").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDoctor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<RefDoctor> RefDoctorReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDoctor");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDoctor", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="RefDoctor")]
    public partial class RefDoctor : Contact, global::Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingReferralDoctor
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RefDoctor object.
        /// </summary>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        /// <param name="mASameAddress">Initial value of the MASameAddress property.</param>
        /// <param name="residentAddress">Initial value of the ResidentAddress property.</param>
        /// <param name="mailingAddress">Initial value of the MailingAddress property.</param>
        /// <param name="hI">Initial value of the HI property.</param>
        /// <param name="stdForm">Initial value of the StdForm property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static RefDoctor CreateRefDoctor(global::System.Guid contactGUID, global::System.Boolean mASameAddress, Address residentAddress, Address mailingAddress, HIInfo hI, global::System.Boolean stdForm, global::System.Byte type)
        {
            RefDoctor refDoctor = new RefDoctor();
            refDoctor.ContactGUID = contactGUID;
            refDoctor.MASameAddress = mASameAddress;
            refDoctor.ResidentAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress");
            refDoctor.MailingAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress");
            refDoctor.HI = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI");
            refDoctor.StdForm = stdForm;
            refDoctor.Type = type;
            return refDoctor;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ProviderNum
        {
            get
            {
                return _ProviderNum;
            }
            set
            {
                this.ReportPropertyChanging("ProviderNum");
                this._ProviderNum = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ProviderNum");
            }
        }
        private global::System.String _ProviderNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Specialist
        {
            get
            {
                return _Specialist;
            }
            set
            {
                this.ReportPropertyChanging("Specialist");
                this._Specialist = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Specialist");
            }
        }
        private global::System.String _Specialist;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                this.ReportPropertyChanging("OldID");
                this._OldID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OldID");
            }
        }
        private global::System.Nullable<int> _OldID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> LinkID
        {
            get
            {
                return _LinkID;
            }
            set
            {
                this.ReportPropertyChanging("LinkID");
                this._LinkID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LinkID");
            }
        }
        private global::System.Nullable<int> _LinkID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean StdForm
        {
            get
            {
                return _StdForm;
            }
            set
            {
                this.ReportPropertyChanging("StdForm");
                this._StdForm = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StdForm");
            }
        }
        private global::System.Boolean _StdForm;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                this._Type = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Type");
            }
        }
        private global::System.Byte _Type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean PrintToPatho
        {
            get
            {
                return _PrintToPatho;
            }
            set
            {
                this.ReportPropertyChanging("PrintToPatho");
                this._PrintToPatho = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintToPatho");
            }
        }
        private global::System.Boolean _PrintToPatho;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String eClinicID
        {
            get
            {
                return _eClinicID;
            }
            set
            {
                this.ReportPropertyChanging("eClinicID");
                this._eClinicID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("eClinicID");
            }
        }
        private global::System.String _eClinicID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String OrgDetail
        {
            get
            {
                return _OrgDetail;
            }
            set
            {
                this.ReportPropertyChanging("OrgDetail");
                this._OrgDetail = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OrgDetail");
            }
        }
        private global::System.String _OrgDetail;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                this.ReportPropertyChanging("GroupId");
                this._GroupId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GroupId");
            }
        }
        private global::System.Nullable<int> _GroupId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> AcceptReportNet
        {
            get
            {
                return _AcceptReportNet;
            }
            set
            {
                this.ReportPropertyChanging("AcceptReportNet");
                this._AcceptReportNet = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AcceptReportNet");
            }
        }
        private global::System.Nullable<bool> _AcceptReportNet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ReferralNetID
        {
            get
            {
                return _ReferralNetID;
            }
            set
            {
                this.ReportPropertyChanging("ReferralNetID");
                this._ReferralNetID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ReferralNetID");
            }
        }
        private global::System.String _ReferralNetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ServiceType
        {
            get
            {
                return _ServiceType;
            }
            set
            {
                this.ReportPropertyChanging("ServiceType");
                this._ServiceType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ServiceType");
            }
        }
        private global::System.String _ServiceType;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "RefDoctorRefDocConfig", "RefDocConfig")]
        public RefDocConfig RefDocConfig
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDocConfig>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDocConfig").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDocConfig>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDocConfig").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<RefDocConfig> RefDocConfigReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDocConfig>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDocConfig");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RefDocConfig>("Talmevik.Core.Model.RefDoctorRefDocConfig", "RefDocConfig", value);
                }
            }
        }

        #endregion

        #region Implementation of ILinkingReferralDoctor
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string LinkCode { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.Guid> LinkedContactGUID 
        { 
            get { return PracnetContactGuid; }
            set { PracnetContactGuid = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string ContactSurname 
        { 
            get { return SurName; }
            set { SurName = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Guid RecordCreatedGUID { 
            get { return CreatedGUID ?? GlobalInfo.UserInfo.UserID; }
            set { CreatedGUID = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.DateTime RecordCreatedDate {
            get { return CreatedDate ?? DateTime.Now; } 
            set { CreatedDate = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.Guid> LinkedCreatedGUID { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.Guid> LinkedUpdatedGUID { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.Guid> LinkedDeletedGUID { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.DateTime> ContactDOB 
        {
            get { return Dob; }
            set { Dob = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> Aboriginal { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> TSI { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> IsTSI { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> IsECEqualsNOK { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> IsEmailAcceptable { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<bool> IsSMSAcceptable { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string FaxNumber 
        {
            get { return FAX; }
            set { FAX = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Address1
        {
            get { return ResidentAddress != null ? ResidentAddress.Address1 : null; }
            set { if (ResidentAddress != null) ResidentAddress.Address1 = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Address2 
        {
            get { return ResidentAddress != null ? ResidentAddress.Address2 : null; }
            set { if (ResidentAddress != null) ResidentAddress.Address2 = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Postcode 
        {
            get { return ResidentAddress != null ? ResidentAddress.Postcode : null; }
            set { if (ResidentAddress != null) ResidentAddress.Postcode = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Suburb 
        {
            get { return ResidentAddress != null ? ResidentAddress.Suburb : null; }
            set { if (ResidentAddress != null) ResidentAddress.Suburb = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string State 
        {
            get { return ResidentAddress != null ? ResidentAddress.State : null; }
            set { if (ResidentAddress != null) ResidentAddress.State = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MAddress1 
        {
            get { return MailingAddress != null ? MailingAddress.Address1 : null; }
            set { if (MailingAddress != null) MailingAddress.Address1 = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MAddress2 
        {
            get { return MailingAddress != null ? MailingAddress.Address2 : null; }
            set { if (MailingAddress != null) MailingAddress.Address2 = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MPostcode 
        {
            get { return MailingAddress != null ? MailingAddress.Postcode : null; }
            set { if (MailingAddress != null) MailingAddress.Postcode = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MSuburb 
        {
            get { return MailingAddress != null ? MailingAddress.Suburb : null; }
            set { if (MailingAddress != null) MailingAddress.Suburb = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string MState 
        {
            get { return MailingAddress != null ? MailingAddress.State : null; }
            set { if (MailingAddress != null) MailingAddress.State = value; } 
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string ContactDOBAccuracyCode 
        {
            get { return DobAccuracyCode; }
            set { DobAccuracyCode = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string ResidentialAddressType { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public bool IsVocationallyRegistered { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public bool IsEPrescribingEnable { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string HPIINumber { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string ProviderTypeCode { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<System.Guid> LinkedAttentionGUID { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string DefaultItem { get; set; }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public bool UsePathologyStdForm 
        {
            get { return StdForm; }
            set { StdForm = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public bool UseCytologyStdForm
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string Speciality
        {
            get { return Specialist; }
            set { Specialist = value; }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Nullable<int> ContactType 
        {            
            get { return (int?) Type; }
            set { }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string RefDocMessagingID
        {
            get { return ReferralNetID; }
            set { ReferralNetID = value; }     
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string RefDocExternalID
        {
            get { return eClinicID; }
            set { eClinicID = value; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string HealthLinkId
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string HPINumber
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Guid LinkedDefaultLetterHeadGUID { get; set; }
        
        #endregion

        #region Partial Methods

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public override string ToString()
        {
            return SurFirstName;
        }   

        /// <summary>
        /// Gets the full name with title.
        /// </summary>
        public override string FullName
        {
            get { return string.Format("{0} {1} {2}", Title, FirstName, SurName).Trim(); }
        }

        /// <summary>
        /// Gets UI placement format of FullName.
        /// </summary>
        public override string SurFirstName
        {
            get { return string.Format("{0}, {1}", SurName, (((Title ?? string.Empty) + " " + FirstName) ?? string.Empty).Trim()).Trim(); }
        }

        /// <summary>
        /// Properties for REporting
        /// </summary>
        public string StringMailAddress
        {
            get { return MailingAddress.ToStringFormat(); }
        }
        /// <summary>
        /// For reporting known as RecipientAddressSuburb
        /// </summary>
        public string MailAddressSuburb
        {
            get { return MailingAddress.Suburb; }
        }

        public override string PhoneNum
        {
            get
            {
                if (String.IsNullOrWhiteSpace(WorkPhone))
                {
                    if (String.IsNullOrWhiteSpace(Mobile))
                    {
                        if (String.IsNullOrWhiteSpace(HomePhone))
                        {
                            return "";
                        }
                        else
                        {
                            return HomePhone + "(home)";
                        }
                    }
                    else
                    {
                        return Mobile + "(mobi)";
                    }
                }
                else
                {
                    return WorkPhone + "(work)";
                }
            }
        }

        #endregion

    }

    #endregion

    
}
#pragma warning restore 1591
