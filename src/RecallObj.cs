/*
 * Maps one recall record as an Entity Framework entity: a patient GUID and link, a provider
 * number, three recall date and action pairs, dates and flags, and a GUID key. Every mapped setter
 * reports the change to the entity's change tracker before and after storing the value. A set of
 * read-only properties with no mapping attributes flattens data from the related Patient and from
 * lookups through CoreCommon.Instance, so callers can show patient, doctor, letterhead and
 * location details straight off the record. The doctor found for ProviderNum is cached in a field,
 * and setting ProviderNum clears that cache, so the two stay in step.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="RecallObj")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RecallObj : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RecallObj object.
        /// </summary>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="recallGUID">Initial value of the RecallGUID property.</param>
        public static RecallObj CreateRecallObj(global::System.DateTime createdDate, global::System.Guid recallGUID)
        {        
            // The object initializer runs after the parameterless constructor, so the constructor
            // first sets CreatedDate to DateTime.Now and this then overwrites it with createdDate.
            // For example, a createdDate of midnight on the first of a month is the value that
            // remains, not the current clock time.
            return new RecallObj
            {
                CreatedDate = createdDate,
                RecallGUID = recallGUID,
            
            };
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProviderNum
        {
            get
            {
                // Returns the stored value as is; the Doctor and Location lookups read ProviderNum
                // through this getter.
                return _ProviderNum;
            }
            set
            {
                // Each mapped setter wraps the assignment in ReportPropertyChanging and
                // ReportPropertyChanged with the property's exact name, which is how the change
                // tracker learns the entity was modified; a misspelled name here would not match
                // the mapped property.
                this.ReportPropertyChanging("ProviderNum");
                // Passing true for the nullable flag lets SetValidValue accept null, in line with
                // IsNullable=true on the attribute above.
                _ProviderNum = StructuralObject.SetValidValue(value, true);
                // Clears the cached doctor so the next read of Doctor looks up the provider again;
                // without this, changing ProviderNum would leave the previous provider's doctor in
                // place.
                _doctor = null;
                this.ReportPropertyChanged("ProviderNum");
            }
        }
        /// <summary>
        /// Backing fields for ProviderNum, Result and RecallDate1, held together here; each is
        /// changed only through its property setter.
        /// </summary>
        private string _ProviderNum;
        private string _Result;
        private Nullable<global::System.DateTime> _RecallDate1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Result
        {
            get
            {
                return _Result;
            }
            set
            {
                this.ReportPropertyChanging("Result");
                _Result = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Result");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RecallDate1
        {
            get
            {
                return _RecallDate1;
            }
            set
            {
                this.ReportPropertyChanging("RecallDate1");
                // The overload for non-string values takes no nullable flag; a null Nullable
                // DateTime is stored as null.
                _RecallDate1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RecallDate1");
            }
        }
        private string _Action_1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Action_1
        {
            get
            {
                return _Action_1;
            }
            set
            {
                this.ReportPropertyChanging("Action_1");
                _Action_1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Action_1");
            }
        }
        private Nullable<global::System.DateTime> _RecallDate_2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RecallDate_2
        {
            get
            {
                return _RecallDate_2;
            }
            set
            {
                this.ReportPropertyChanging("RecallDate_2");
                // RecallDate_2 and Action_2, and RecallDate_3 and Action_3 below, follow the same
                // pattern as RecallDate1 and Action_1, each pair held in its own field.
                _RecallDate_2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RecallDate_2");
            }
        }
        private string _Action_2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Action_2
        {
            get
            {
                return _Action_2;
            }
            set
            {
                this.ReportPropertyChanging("Action_2");
                _Action_2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Action_2");
            }
        }
        private Nullable<global::System.DateTime> _RecallDate_3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RecallDate_3
        {
            get
            {
                return _RecallDate_3;
            }
            set
            {
                this.ReportPropertyChanging("RecallDate_3");
                _RecallDate_3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RecallDate_3");
            }
        }
        private string _Action_3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Action_3
        {
            get
            {
                return _Action_3;
            }
            set
            {
                this.ReportPropertyChanging("Action_3");
                _Action_3 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Action_3");
            }
        }
        private Nullable<global::System.DateTime> _DateReturned;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateReturned
        {
            get
            {
                return _DateReturned;
            }
            set
            {
                this.ReportPropertyChanging("DateReturned");
                _DateReturned = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateReturned");
            }
        }
        private Nullable<global::System.DateTime> _DateDeleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateDeleted
        {
            get
            {
                return _DateDeleted;
            }
            set
            {
                // Stored with the same change reporting as the other dates; no record is removed
                // when this is set.
                this.ReportPropertyChanging("DateDeleted");
                _DateDeleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateDeleted");
            }
        }
        private Nullable<bool> _SendEmail;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> SendEmail
        {
            get
            {
                return _SendEmail;
            }
            set
            {
                this.ReportPropertyChanging("SendEmail");
                // SendEmail and Completed are Nullable bool, so besides true and false they can
                // hold null.
                _SendEmail = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SendEmail");
            }
        }
        private string _FollowUp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FollowUp
        {
            get
            {
                return _FollowUp;
            }
            set
            {
                this.ReportPropertyChanging("FollowUp");
                _FollowUp = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FollowUp");
            }
        }
        /// <summary>
        /// CreatedDate is the only DateTime property here marked IsNullable=false; the constructor
        /// and the factory method both give it a value.
        /// </summary>
        private global::System.DateTime _CreatedDate;
    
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
                this.ReportPropertyChanging("CreatedDate");
                // The constructor's assignment also goes through this setter, so the change events
                // fire during construction as well.
                _CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.DateTime> _ApptDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ApptDate
        {
            get
            {
                return _ApptDate;
            }
            set
            {
                this.ReportPropertyChanging("ApptDate");
                _ApptDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApptDate");
            }
        }
        private Nullable<bool> _Completed;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> Completed
        {
            get
            {
                return _Completed;
            }
            set
            {
                this.ReportPropertyChanging("Completed");
                _Completed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Completed");
            }
        }
        private string _Notes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.Guid _RecallGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RecallGUID
        {
            get
            {
                return _RecallGUID;
            }
            set
            {
                // Unlike the other setters, this one reports a change only when the new GUID
                // differs; assigning the current key again does nothing.
                if (_RecallGUID != value)
                {
                    this.ReportPropertyChanging("RecallGUID");
                    // RecallGUID is the only property marked EntityKeyProperty=true, so it
                    // identifies the record.
                    _RecallGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RecallGUID");
                }
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
    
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
                // PatientGUID is a separate scalar; setting it does not touch the Patient
                // navigation property below, which is read through the relationship manager.
                this.ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientGUID");
            }
        }
        private Nullable<global::System.Guid> _LetterHeadGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> LetterHeadGUID
        {
            get
            {
                return _LetterHeadGUID;
            }
            set
            {
                this.ReportPropertyChanging("LetterHeadGUID");
                _LetterHeadGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LetterHeadGUID");
            }
        }
        private Nullable<global::System.Guid> _LocationGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> LocationGUID
        {
            get
            {
                return _LocationGUID;
            }
            set
            {
                this.ReportPropertyChanging("LocationGUID");
                _LocationGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LocationGUID");
            }
        }
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientRecallObj", "Patient")]
        public Patient Patient
        {
            get
            {
                // Reads the Patient end of the PatientRecallObj relationship; Value is null when
                // no patient is related or the reference is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRecallObj", "Patient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRecallObj", "Patient").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Patient> PatientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRecallObj", "Patient");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place; a
                // non-null one replaces it through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientRecallObj", "Patient", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// This and the other Patient-based properties return string.Empty rather than null when no
        /// patient is related, so display code can use them without null checks.
        /// </summary>
        public string Title
        {
            get
            {
                if (this.Patient != null)
                {
                    // Reads this.Patient twice, once for the check and once for the value, so the
                    // relationship lookup runs twice per read.
                    return this.Patient.Title;
                }
                return string.Empty;
            }
        }

        public string SurName
        {
            get
            {
                if (this.Patient != null)
                {
                    return this.Patient.SurName;
                }
                return string.Empty;
            }
        }

        public string FirstName
        {
            get
            {
                if (this.Patient != null)
                {
                    return this.Patient.FirstName;
                }
                return string.Empty;
            }
        }

        public string PatientName
        {
            get
            {
                if (this.Patient != null)
                {
                    // Uses the patient's SurFirstName property for the combined name rather than
                    // joining SurName and FirstName here.
                    return this.Patient.SurFirstName;
                }
                return string.Empty;
            }
        }

        public string FileNum
        {
            get
            {
                if (this.Patient != null)
                {
                    return this.Patient.FileNum;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Cache for the Doctor property; cleared by the ProviderNum setter.
        /// </summary>
        private Doctor _doctor = null;
        public Doctor Doctor
        {
            get
            {
                // With no provider number there is no lookup at all and the result is null.
                if (this.ProviderNum != null)
                {
                    // The first non-null lookup result is cached in _doctor until ProviderNum is
                    // set again. A null result is not cached and is looked up again on the next
                    // read.
                    if (_doctor != null)
                    {
                        return _doctor;
                    }

                    // The as cast turns a lookup result of another type into null, so such a
                    // result is also not cached and is looked up on every read.
                    _doctor = CoreCommon.Instance.GetDoctorByProviderNum(this.ProviderNum) as Doctor;
                    return _doctor;
                }

                return null;
            }
        }

        /// <summary>
        /// This and the other Doctor-based properties go through the cached Doctor property and
        /// return string.Empty when no doctor is found.
        /// </summary>
        public string DoctorTitle
        {
            get
            {
                if (this.Doctor != null)
                {
                    return this.Doctor.Title;
                }
                return string.Empty;
            }
        }

        public string DoctorSurName
        {
            get
            {
                if (this.Doctor != null)
                {
                    return this.Doctor.SurName;
                }
                return string.Empty;
            }
        }

        public string DoctorFirstName
        {
            get
            {
                if (this.Doctor != null)
                {
                    return this.Doctor.FirstName;
                }
                return string.Empty;
            }
        }

        public string DoctorName
        {
            get
            {
                if (this.Doctor != null)
                {
                    // FullName comes from the Doctor type itself rather than from joining the
                    // title and names here.
                    return this.Doctor.FullName;
                }
                return string.Empty;
            }
        }

        public string HomePhone
        {
            get
            {
                if (this.Patient != null)
                {
                    return this.Patient.HomePhone;
                }
                return string.Empty;
            }
        }

        public LetterHead LetterHead
        {
            get
            {
                // No caching: every read calls GetLetterHeadByGUID with the current
                // LetterHeadGUID, which may be null.
                return CoreCommon.Instance.GetLetterHeadByGUID(this.LetterHeadGUID);
            }
        }

        public RecallObj() : base()
        {
            // Gives every new instance a creation time; the factory method then replaces it with
            // its own argument.
            this.CreatedDate = DateTime.Now;
        }

        public Location Location
        {
            get
            {
                // Compares against string.Empty only, so an empty provider number gives null
                // without calling GetLocationByProviderNum, and a lookup is made on every read.
                if (this.ProviderNum != string.Empty)
                {
                    return CoreCommon.Instance.GetLocationByProviderNum(ProviderNum);
                }
                
                return null;
            }
        }

        /// <summary>
        /// Plain auto-property with no EDM or DataMember attribute, so it takes no part in change
        /// reporting or data-contract serialization.
        /// </summary>
        public bool Select
        {
            get;
            set;
        }
    }
}
