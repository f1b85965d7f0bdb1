using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Talmevik.Core.Dal
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="CardDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CardDetail : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new CardDetail object.
        /// </summary>
        /// <param name="cardDetailGUID">Initial value of the CardDetailGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="defaultUse">Initial value of the DefaultUse property.</param>
        public static CardDetail CreateCardDetail(global::System.Guid cardDetailGUID, global::System.DateTime createdDate, global::System.Boolean defaultUse)
        {
            CardDetail cardDetail = new CardDetail();
            cardDetail.CardDetailGUID = cardDetailGUID;
            cardDetail.CreatedDate = createdDate;
            cardDetail.DefaultUse = defaultUse;
            return cardDetail;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardNumber
        {
            get
            {
                return _CardNumber;
            }
            set
            {
                OnCardNumberChanging(value);
                ReportPropertyChanging("CardNumber");
                _CardNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CardNumber");
                OnCardNumberChanged();
            }
        }
        private global::System.String _CardNumber;
        partial void OnCardNumberChanging(global::System.String value);
        partial void OnCardNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CardExpire
        {
            get
            {
                return _CardExpire;
            }
            set
            {
                OnCardExpireChanging(value);
                ReportPropertyChanging("CardExpire");
                _CardExpire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CardExpire");
                OnCardExpireChanged();
            }
        }
        private Nullable<global::System.DateTime> _CardExpire;
        partial void OnCardExpireChanging(Nullable<global::System.DateTime> value);
        partial void OnCardExpireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardDescription
        {
            get
            {
                return _CardDescription;
            }
            set
            {
                OnCardDescriptionChanging(value);
                ReportPropertyChanging("CardDescription");
                _CardDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CardDescription");
                OnCardDescriptionChanged();
            }
        }
        private global::System.String _CardDescription;
        partial void OnCardDescriptionChanging(global::System.String value);
        partial void OnCardDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardRef
        {
            get
            {
                return _CardRef;
            }
            set
            {
                OnCardRefChanging(value);
                ReportPropertyChanging("CardRef");
                _CardRef = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CardRef");
                OnCardRefChanged();
            }
        }
        private global::System.String _CardRef;
        partial void OnCardRefChanging(global::System.String value);
        partial void OnCardRefChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardColor
        {
            get
            {
                return _CardColor;
            }
            set
            {
                OnCardColorChanging(value);
                ReportPropertyChanging("CardColor");
                _CardColor = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CardColor");
                OnCardColorChanged();
            }
        }
        private global::System.String _CardColor;
        partial void OnCardColorChanging(global::System.String value);
        partial void OnCardColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateJoin
        {
            get
            {
                return _DateJoin;
            }
            set
            {
                OnDateJoinChanging(value);
                ReportPropertyChanging("DateJoin");
                _DateJoin = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateJoin");
                OnDateJoinChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateJoin;
        partial void OnDateJoinChanging(Nullable<global::System.DateTime> value);
        partial void OnDateJoinChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CoverLevel
        {
            get
            {
                return _CoverLevel;
            }
            set
            {
                OnCoverLevelChanging(value);
                ReportPropertyChanging("CoverLevel");
                _CoverLevel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CoverLevel");
                OnCoverLevelChanged();
            }
        }
        private global::System.String _CoverLevel;
        partial void OnCoverLevelChanging(global::System.String value);
        partial void OnCoverLevelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CardDetailGUID
        {
            get
            {
                return _CardDetailGUID;
            }
            set
            {
                if (_CardDetailGUID != value)
                {
                    OnCardDetailGUIDChanging(value);
                    ReportPropertyChanging("CardDetailGUID");
                    _CardDetailGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CardDetailGUID");
                    OnCardDetailGUIDChanged();
                }
            }
        }
        private global::System.Guid _CardDetailGUID;
        partial void OnCardDetailGUIDChanging(global::System.Guid value);
        partial void OnCardDetailGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                OnPatientGUIDChanging(value);
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
                OnPatientGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
        partial void OnCreatedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnCreatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                OnUpdatedGUIDChanging(value);
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
                OnUpdatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        partial void OnUpdatedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnUpdatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardID
        {
            get
            {
                return _CardID;
            }
            set
            {
                OnCardIDChanging(value);
                ReportPropertyChanging("CardID");
                _CardID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CardID");
                OnCardIDChanged();
            }
        }
        private global::System.String _CardID;
        partial void OnCardIDChanging(global::System.String value);
        partial void OnCardIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                OnDefaultUseChanging(value);
                ReportPropertyChanging("DefaultUse");
                _DefaultUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultUse");
                OnDefaultUseChanged();
            }
        }
        private global::System.Boolean _DefaultUse;
        partial void OnDefaultUseChanging(global::System.Boolean value);
        partial void OnDefaultUseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CardTypeGUID
        {
            get
            {
                return _CardTypeGUID;
            }
            set
            {
                OnCardTypeGUIDChanging(value);
                ReportPropertyChanging("CardTypeGUID");
                _CardTypeGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CardTypeGUID");
                OnCardTypeGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CardTypeGUID;
        partial void OnCardTypeGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnCardTypeGUIDChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientCardDetail", "Patient")]
        public Patient Patient
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientCardDetail", "Patient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientCardDetail", "Patient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Patient> PatientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientCardDetail", "Patient");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientCardDetail", "Patient", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
