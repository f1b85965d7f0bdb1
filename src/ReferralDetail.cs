/*
 * Defines the Entity Framework entity for a referral record, with change-tracked scalar columns,
 * links to a Patient and a RefDoctor, and linking and audit members for the interfaces it
 * implements. Every mapped scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, a store through StructuralObject.SetValidValue, ReportPropertyChanged,
 * then a partial Changed hook. Navigation properties keep no fields. They read and write through
 * the RelationshipManager by association and role name. Expired derives a yes/no answer from
 * ReferralDate, FirstVisit and ReferralPeriod on each read, using IsReferralExpired, which also
 * checks the period against the Period lookup list.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel.DataAnnotations;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using System.Collections.Generic;
using System.Linq;

namespace Talmevik.Core.Dal
{
    #region Entities


  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>

    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="ReferralDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ReferralDetail : EntityObject, ILinkingReferalRequest, ILinkingAuditable
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReferralDetail object.
        /// </summary>
        /// <param name="referGUID">Initial value of the ReferGUID property.</param>
        /// <param name="isGP">Initial value of the IsGP property.</param>
        public static ReferralDetail CreateReferralDetail(global::System.Guid referGUID, global::System.Boolean isGP)
        {
            // Only the key and the non-nullable IsGP are set here; every other property keeps its
            // default (null for the nullable ones). Because assignment goes through the property
            // setters, the change-tracking notifications fire even on this new object.
            ReferralDetail referralDetail = new ReferralDetail();
            referralDetail.ReferGUID = referGUID;
            referralDetail.IsGP = isGP;
            return referralDetail;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ReferralDate
        {
            get
            {
                return _ReferralDate;
            }
            set
            {
                // The order matters for change tracking: the partial hook sees the incoming value
                // first, and ReportPropertyChanging must run before the field changes so the
                // context can record the old value. Every mapped scalar property below repeats
                // this sequence.
                OnReferralDateChanging(value);
                ReportPropertyChanging("ReferralDate");
                _ReferralDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferralDate");
                OnReferralDateChanged();
            }
        }
        /// <summary>
        /// Backing store for ReferralDate; null until assigned, which IsReferralExpired treats as a
        /// missing issue date.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _ReferralDate;
        partial void OnReferralDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnReferralDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReferralPeriod
        {
            get
            {
                return _ReferralPeriod;
            }
            set
            {
                OnReferralPeriodChanging(value);
                ReportPropertyChanging("ReferralPeriod");
                // The true argument declares the string nullable, matching IsNullable=true on the
                // attribute, so null is stored as is rather than rejected.
                _ReferralPeriod = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReferralPeriod");
                OnReferralPeriodChanged();
            }
        }
        /// <summary>
        /// Holds the period text that IsReferralExpired matches against the Period lookup list, for
        /// example a value ending in "mths" or "years", or "Indefinite".
        /// </summary>
        private global::System.String _ReferralPeriod;
        partial void OnReferralPeriodChanging(global::System.String value);
        partial void OnReferralPeriodChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                OnDefaultUseChanging(value);
                ReportPropertyChanging("DefaultUse");
                // Null, true and false are all distinct stored states here; nothing in this class
                // reads DefaultUse.
                _DefaultUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultUse");
                OnDefaultUseChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _DefaultUse;
        partial void OnDefaultUseChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnDefaultUseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FirstVisit
        {
            get
            {
                return _FirstVisit;
            }
            set
            {
                OnFirstVisitChanging(value);
                ReportPropertyChanging("FirstVisit");
                _FirstVisit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirstVisit");
                OnFirstVisitChanged();
            }
        }
        /// <summary>
        /// Backing store for FirstVisit; when non-null it decides which expiry rule
        /// IsReferralExpired applies.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _FirstVisit;
        partial void OnFirstVisitChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnFirstVisitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ReferGUID
        {
            get
            {
                return _ReferGUID;
            }
            set
            {
                // This is the entity key, and the only setter in this class that compares first.
                // Assigning the current value is a no-op with no hooks or notifications, while any
                // other value raises the full change sequence.
                if (_ReferGUID != value)
                {
                    OnReferGUIDChanging(value);
                    ReportPropertyChanging("ReferGUID");
                    _ReferGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReferGUID");
                    OnReferGUIDChanged();
                }
            }
        }
        private global::System.Guid _ReferGUID;
        partial void OnReferGUIDChanging(global::System.Guid value);
        partial void OnReferGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                OnPatientGUIDChanging(value);
                ReportPropertyChanging("PatientGUID");
                // PatientGUID is a plain column here; the shown setter does not update the Patient
                // navigation property, and Patient does not update it either.
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
                OnPatientGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> FirstDocGUID
        {
            get
            {
                return _FirstDocGUID;
            }
            set
            {
                OnFirstDocGUIDChanging(value);
                ReportPropertyChanging("FirstDocGUID");
                _FirstDocGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirstDocGUID");
                OnFirstDocGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _FirstDocGUID;
        partial void OnFirstDocGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFirstDocGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ReferDocGUID
        {
            get
            {
                return _ReferDocGUID;
            }
            set
            {
                OnReferDocGUIDChanging(value);
                ReportPropertyChanging("ReferDocGUID");
                _ReferDocGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferDocGUID");
                OnReferDocGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ReferDocGUID;
        partial void OnReferDocGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnReferDocGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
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
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                // The audit columns CreatedDate, UpdatedDate and DeletedDate are set only by
                // callers; nothing in this class stamps them automatically.
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeletedDate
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
        private global::System.Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                // CreatedGUID is the stored value behind RecordCreatedGUID, which maps null to
                // Guid.Empty when read.
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _CreatedGUID;
        partial void OnCreatedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnCreatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedGUID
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
        private global::System.Nullable<global::System.Guid> _UpdatedGUID;
        partial void OnUpdatedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DeletedGUID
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
        private global::System.Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsGP
        {
            get
            {
                return _IsGP;
            }
            set
            {
                // IsGP is non-nullable, so an instance built with new rather than the factory
                // starts as false.
                OnIsGPChanging(value);
                ReportPropertyChanging("IsGP");
                _IsGP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsGP");
                OnIsGPChanged();
            }
        }
        private global::System.Boolean _IsGP;
        partial void OnIsGPChanging(global::System.Boolean value);
        partial void OnIsGPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PracnetRefRequestGuid
        {
            get
            {
                return _PracnetRefRequestGuid;
            }
            set
            {
                OnPracnetRefRequestGuidChanging(value);
                ReportPropertyChanging("PracnetRefRequestGuid");
                // PracnetRefRequestGuid is also exposed as LinkedRefRequestGUID, so writes through
                // either name raise the same notifications.
                _PracnetRefRequestGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetRefRequestGuid");
                OnPracnetRefRequestGuidChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _PracnetRefRequestGuid;
        partial void OnPracnetRefRequestGuidChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPracnetRefRequestGuidChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientReferralDetail", "Patient")]
        public Patient Patient
        {
            get
            {
                // The getter returns the Value of the EntityReference for the
                // PatientReferralDetail association. It gives null when no related Patient is
                // present in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReferralDetail", "Patient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReferralDetail", "Patient").Value = value;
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
                // The same EntityReference instance backs the Patient property, so loading or
                // assigning through one is visible through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReferralDetail", "Patient");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null reference is attached through InitializeRelatedReference, for example
                // one rebuilt by serialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientReferralDetail", "Patient", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "RefDoctorReferralDetail", "RefDoctor")]
        public RefDoctor Doctor
        {
            get
            {
                // The property is named Doctor, but it navigates to the RefDoctor end of the
                // RefDoctorReferralDetail association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorReferralDetail", "RefDoctor").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorReferralDetail", "RefDoctor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<RefDoctor> DoctorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorReferralDetail", "RefDoctor");
            }
            set
            {
                // As with PatientReference, assigning null here changes nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RefDoctor>("Talmevik.Core.Model.RefDoctorReferralDetail", "RefDoctor", value);
                }
            }
        }

        #endregion
        #region ILinkable Members

        /// <summary>
        /// LinkCode has no EDM attributes, so it is an in-memory value only and is not part of the
        /// mapped columns.
        /// </summary>
        public string LinkCode { get; set; }
        /// <summary>
        /// LinkedRefRequestGUID is an alias for the mapped PracnetRefRequestGuid column, so setting
        /// it goes through that property's change notifications.
        /// </summary>
        public Guid? LinkedRefRequestGUID
        {
            get { return this.PracnetRefRequestGuid; }
            set { this.PracnetRefRequestGuid = value; }
        }

        #endregion
        #region ILinkingReferalRequest Members

        /// <summary>
        /// LinkedPatientGUID and LinkedReferDocGUID are unmapped auto-properties, separate from the
        /// mapped PatientGUID and ReferDocGUID columns.
        /// </summary>
        public Guid? LinkedPatientGUID
        {
            get;
            set;
        }
        public Guid? LinkedReferDocGUID { get; set; }

        #endregion
        #region ILinkingReferalRequest Members

        /// <summary>
        /// RefRequestGUID is an alias for the key ReferGUID. Setting it changes the entity key,
        /// subject to the equality guard in that setter.
        /// </summary>
        public Guid RefRequestGUID
        {
            get { return this.ReferGUID; }
            set { this.ReferGUID = value; }
        }

        #endregion
        #region Auditable Members

        public Guid RecordCreatedGUID
        {
            get
            {
                // A null CreatedGUID reads as Guid.Empty. The setter always stores a non-null
                // value, so reading Guid.Empty and writing it back turns a null column into
                // Guid.Empty.
                if (this.CreatedGUID == null)
                    return Guid.Empty;
                else
                    return (Guid)this.CreatedGUID;
            }
            set
            {
                this.CreatedGUID = value;
            }
        }

        public DateTime RecordCreatedDate
        {
            get
            {
                // A null CreatedDate reads as the current time, so two reads can return different
                // values until a date is set. Writing the value back stores that moment.
                if (this.CreatedDate == null)
                    return DateTime.Now;
                else
                    return (DateTime)this.CreatedDate;
            }
            set
            {
                this.CreatedDate = value;
            }
        }

        /// <summary>
        /// The linked audit GUIDs are unmapped auto-properties; they start null and hold only what
        /// callers assign in memory.
        /// </summary>
        public Guid? LinkedCreatedGUID
        {
            get;
            set;
        }

        public Guid? LinkedUpdatedGUID
        {
            get;
            set;
        }

        public Guid? LinkedDeletedGUID
        {
            get;
            set;
        }

        #endregion
    
        /// <summary>
        /// Expired is recomputed on every read from the current field values and the system clock;
        /// nothing is cached.
        /// </summary>
        public bool Expired
        {
            get
            {
                return IsReferralExpired(this.ReferralDate, this.FirstVisit, this.ReferralPeriod);
            }
        }

        /// <summary>
        /// The result starts as expired and becomes false only through one of the listed rules. A
        /// period that is not in the lookup list, or a listed period with no issue date, stays
        /// expired.
        /// </summary>
        public static bool IsReferralExpired(DateTime? issueDate, DateTime? firstVisit, string s)
        {
            // GP Referrals / Specialist Referrals have an issueDate,firstVisit hence these items needs to be null checked 
            bool isExpired = true;

            //Old referral items may not have period/referral period as having one of the legal dropdown values.
            var periodList = LookupList.GetList(eLookup.Period, false) as List<string>;
            // Any period value not found in the list, such as older free-text, skips every rule
            // below, so the referral counts as expired.
            if (periodList.Contains(s))
            {
                // The clock is read once, so each comparison below uses the same instant.
                DateTime now = DateTime.Now;

                // This check runs before any date logic, so an "Indefinite" referral is unexpired
                // even when its issue date is null.
                if (s == "Indefinite")//Indefinite referrals dont expire
                {
                    isExpired = false;
                }
                else if (issueDate != null)
                {
                    // Reached only with a non-null issue date. With no first visit, the referral
                    // expires one year after issue. With a first visit, the period decides, as
                    // long as the visit is close enough to the issue date.
                    if (firstVisit != null)
                    {
                        
                        // A first visit more than 365 days after issue leaves the referral
                        // expired. A first visit 200 days after issue, or even one before the
                        // issue date (a negative gap), passes on to the period rule.
                        if ((((DateTime)firstVisit) - ((DateTime)issueDate)).TotalDays <= 365)
                        {

                            // A listed period ending in neither suffix leaves this at zero, so
                            // expiry falls on the first-visit date itself and any past first visit
                            // counts as expired.
                            int numMonthsForExpiration = 0;
                            if (s.EndsWith("mths"))
                            {
                                // For "3mths" the suffix is removed to leave "3", giving 3 months.
                                // int.Parse throws if what remains is not a whole number.
                                numMonthsForExpiration = int.Parse(s.Replace("mths", ""));
                            }
                            else if (s.EndsWith("years"))
                            {
                                // For "2years" the remaining "2" is multiplied to 24 months. A
                                // first visit 20 months ago then expires 4 months from now, so the
                                // referral reads as not expired.
                                numMonthsForExpiration = int.Parse(s.Replace("years", "")) * 12;
                            }
                            
                            //First visit + number months for expiration
                            isExpired = ((DateTime)firstVisit).AddMonths(numMonthsForExpiration) < now;
                        }

                    }
                    else
                    {
                        //Issue date + 1 year
                        isExpired = (((DateTime)issueDate).AddYears(1) < now);
                    }
                }
            }
            // The true default reaches this point unchanged whenever no branch above assigned a
            // value.
            return isExpired;
        }

    }
    
    #endregion

}
