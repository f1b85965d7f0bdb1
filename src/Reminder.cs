/*
 * Defines a reminder record as an Entity Framework EntityObject whose scalar properties map to the
 * Reminder entity of the Talmevik.Core.Model conceptual model. Every mapped setter reports the
 * change before and after storing the value, so a tracking ObjectContext sees each edit. A single
 * navigation property links the reminder to a Patient through the PatientReminder relationship.
 * The constructor subscribes to that relationship's AssociationChanged event so PatientNum follows
 * the linked patient. Unmapped read-only properties then flatten patient, doctor, letterhead and
 * location details into plain strings or objects, and return an empty string or null when the
 * source is missing.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Serializable allows binary serialization of the instance. DataContract with IsReference set
    /// to true makes the data contract serializer write shared objects once and refer to them by
    /// id, so the Patient link can round-trip without duplicating or looping. Only members marked
    /// DataMember are included in data contract output.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Reminder")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class Reminder : EntityObject
    {
        /// <summary>
        /// The three arguments are the properties the model marks as not nullable, so an instance
        /// built here has every required scalar set. The constructor runs first and sets
        /// CreatedDate to the current local time, and this method then overwrites it with the value
        /// the caller passes.
        /// </summary>
        public static Reminder CreateReminder(System.DateTime revisitDate, System.DateTime createdDate, global::System.Guid reminderGUID)
        {
            Reminder reminder = new Reminder();
            reminder.RevisitDate = revisitDate;
            reminder.CreatedDate = createdDate;
            reminder.ReminderGUID = reminderGUID;
            return reminder;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Every mapped setter in this class follows the same three steps. ReportPropertyChanging
        /// is called before the field is written and ReportPropertyChanged after it, so a tracking
        /// context records the original value and then marks the property modified. The name
        /// strings must match the property names in the model exactly. Nullable value types may be
        /// set to null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ReminderNum
        {
            get
            {
                return _ReminderNum;
            }
            set
            {
                ReportPropertyChanging("ReminderNum");
                _ReminderNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReminderNum");
            }
        }
        private global::System.Nullable<int> _ReminderNum;
    
        /// <summary>
        /// RevisitDate is not nullable in the model, so it always holds a value. Left unset, it is
        /// DateTime.MinValue, the default for a DateTime field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime RevisitDate
        {
            get
            {
                return _RevisitDate;
            }
            set
            {
                ReportPropertyChanging("RevisitDate");
                _RevisitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RevisitDate");
            }
        }
        private global::System.DateTime _RevisitDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> PatientNum
        {
            get
            {
                return _PatientNum;
            }
            set
            {
                ReportPropertyChanging("PatientNum");
                _PatientNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientNum");
            }
        }
        private global::System.Nullable<int> _PatientNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ProviderNum
        {
            get
            {
                return _ProviderNum;
            }
            set
            {
                ReportPropertyChanging("ProviderNum");
                // For strings, the second argument of SetValidValue is the nullability flag.
                // Passing true lets ProviderNum be set to null. The same call shape is used for
                // Reason, Notes, FollowUp and Result. ProviderNum is also the key the Doctor
                // property below uses for its lookup.
                _ProviderNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProviderNum");
            }
        }
        private global::System.String _ProviderNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                ReportPropertyChanging("Reason");
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
            }
        }
        private global::System.String _Reason;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateContacted
        {
            get
            {
                return _DateContacted;
            }
            set
            {
                ReportPropertyChanging("DateContacted");
                _DateContacted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateContacted");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateContacted;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateReturned
        {
            get
            {
                return _DateReturned;
            }
            set
            {
                ReportPropertyChanging("DateReturned");
                _DateReturned = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateReturned");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateReturned;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateDeleted
        {
            get
            {
                return _DateDeleted;
            }
            set
            {
                ReportPropertyChanging("DateDeleted");
                _DateDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateDeleted");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateDeleted;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> SendEmail
        {
            get
            {
                return _SendEmail;
            }
            set
            {
                ReportPropertyChanging("SendEmail");
                _SendEmail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendEmail");
            }
        }
        private global::System.Nullable<global::System.Boolean> _SendEmail;

        /// <summary>
        /// CreatedDate is required by the model and is first set in the constructor. Assigning it
        /// afterwards replaces that time and raises the usual change notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ApptDate
        {
            get
            {
                return _ApptDate;
            }
            set
            {
                ReportPropertyChanging("ApptDate");
                _ApptDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApptDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ApptDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> Completed
        {
            get
            {
                return _Completed;
            }
            set
            {
                ReportPropertyChanging("Completed");
                _Completed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Completed");
            }
        }
        private global::System.Nullable<global::System.Boolean> _Completed;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
    
        /// <summary>
        /// ReminderGUID is the entity key of this type, as marked by EntityKeyProperty set to true.
        /// It is the only setter in this class that compares the new value with the stored one
        /// before doing anything.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ReminderGUID
        {
            get
            {
                return _ReminderGUID;
            }
            set
            {
                // Reassigning the current key value returns without calling
                // ReportPropertyChanging, so an unchanged key is never reported as modified to the
                // tracking context.
                if (_ReminderGUID != value)
                {
                    ReportPropertyChanging("ReminderGUID");
                    _ReminderGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReminderGUID");
                }
            }
        }
        private global::System.Guid _ReminderGUID;
        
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
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _PatientGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> LetterHeadGUID
        {
            get
            {
                return _LetterHeadGUID;
            }
            set
            {
                ReportPropertyChanging("LetterHeadGUID");
                _LetterHeadGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LetterHeadGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _LetterHeadGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> BusinessGUID
        {
            get
            {
                return _BusinessGUID;
            }
            set
            {
                ReportPropertyChanging("BusinessGUID");
                _BusinessGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _BusinessGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FollowUp
        {
            get
            {
                return _FollowUp;
            }
            set
            {
                ReportPropertyChanging("FollowUp");
                _FollowUp = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FollowUp");
            }
        }
        private global::System.String _FollowUp;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Result
        {
            get
            {
                return _Result;
            }
            set
            {
                ReportPropertyChanging("Result");
                _Result = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Result");
            }
        }
        private global::System.String _Result;
    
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
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DeletedGUID;
        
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
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedGUID;
    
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
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _CreatedGUID;
    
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
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdatedDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> LocationGUID
        {
            get
            {
                return _LocationGUID;
            }
            set
            {
                ReportPropertyChanging("LocationGUID");
                _LocationGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationGUID");
            }
        }
        private Nullable<global::System.Guid> _LocationGUID;
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related patient out of XML and SOAP output, while
        /// DataMember still includes it in data contract output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientReminder", "Patient")]
        public Patient Patient
        {
            get
            {
                // Reads the reference end named Patient of the PatientReminder relationship from
                // this entity's relationship manager. Value is null when no patient is currently
                // related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReminder", "Patient").Value;
            }
            // Setting Value to another Patient replaces the relationship. This raises
            // AssociationChanged on the reference, which the constructor's handler uses to update
            // PatientNum.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReminder", "Patient").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, which callers use to load the patient or read
        /// its key. Browsable set to false hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Patient> PatientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientReminder", "Patient");
            }
            set
            {
                // A null assignment is ignored, and the existing reference stays in place. A
                // non-null reference is used to initialise this end of the relationship, which is
                // how a deserialized reference gets attached back to the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientReminder", "Patient", value);
                }
            }
        }

        #endregion

        #region "Append Custom Code"
        /// <summary>
        /// Title, SurName, FirstName, Mobi, Email, FileNum and HomePhone all follow the same
        /// pattern. Each reads the related Patient and returns an empty string when there is none.
        /// When a patient exists, each returns the patient's value unchanged, which may itself be
        /// null.
        /// </summary>
        public string Title
        {
            get
            {
                if (Patient != null)
                {
                    return Patient.Title;
                }
                return string.Empty;
            }
        }

        public string SurName
        {
            get
            {
                if (Patient != null)
                {
                    return Patient.SurName;
                }
                return string.Empty;
            }
        }

        public string FirstName
        {
            get
            {
                if (Patient != null)
                {
                    return Patient.FirstName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string in two cases: when there is no patient, and when the patient has
        /// no date of birth. Both cases give the same result.
        /// </summary>
        public string DOB
        {
            get
            {
                if (Patient != null)
                {
                    if (Patient.Dob.HasValue)
                    {
                        // In a .NET custom format string, "/" stands for the current culture's
                        // date separator. A date of 5 March 1980 therefore gives "05/03/1980"
                        // under a culture that uses "/", and "05.03.1980" under one that uses ".".
                        return Patient.Dob.Value.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        public string Mobi
        {
            get
            {
                if (Patient != null)
                {
                    return Patient.Mobile;
                }
                return string.Empty;
            }
        }

        public string Email
        {
            get
            {
                if(Patient!=null)
                {
                    return Patient.Email;
                }
                return string.Empty;
            }
        }

        public string PatientName
        {
            get
            {
                // Takes the combined name from the patient's SurFirstName property. The order and
                // punctuation of the name are set there, not here.
                if (Patient != null)
                    return Patient.SurFirstName;
                else
                    return string.Empty;
            }
        }

       

        public string FileNum
        {
            get
            {
                if (Patient != null)
                    return Patient.FileNum;
                return string.Empty;
            }
        }

        private Doctor _doctor;
        /// <summary>
        /// Resolves the provider by ProviderNum through the shared CoreCommon instance. When
        /// ProviderNum is null, the getter returns null without looking anything up.
        /// </summary>
        public Doctor Doctor
        {
            get
            {
                if (ProviderNum != null)
                {
                    // Once a lookup has returned a Doctor, it is kept in _doctor and returned on
                    // later reads, even if ProviderNum has changed since. When the lookup returns
                    // null or a non-Doctor object, the "as" cast leaves _doctor null, so the next
                    // read looks it up again.
                    if (_doctor == null)
                        _doctor = (CoreCommon.Instance.GetDoctorByProviderNum(ProviderNum)) as Doctor;
                    return _doctor;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// DoctorTitle, DoctorSurName, DoctorFirstName and DoctorName each read the Doctor property
        /// twice per call, once to check it and once to use it. Each returns an empty string when
        /// ProviderNum is null or no doctor is found.
        /// </summary>
        public string DoctorTitle
        {
            get
            {
                if (Doctor != null)
                    return Doctor.Title;
                else
                    return string.Empty;
            }
        }

        public string DoctorSurName
        {
            get
            {
                if (Doctor != null)
                    return Doctor.SurName;
                else
                    return string.Empty;
            }
        }

        public string DoctorFirstName
        {
            get
            {
                if (Doctor != null)
                    return Doctor.FirstName;
                else
                    return string.Empty;
            }
        }

        public string DoctorName
        {
            get
            {
                if (Doctor != null)
                    return Doctor.SurFirstName;
                else
                    return string.Empty;
            }
        }

        public string HomePhone
        {
            get
            {
                if (Patient != null)
                    return Patient.HomePhone;
                else
                    return string.Empty;
            }
        }

        

        /// <summary>
        /// No value is cached here. Every read asks CoreCommon for the letterhead and passes
        /// LetterHeadGUID through, even when it is null.
        /// </summary>
        public LetterHead LetterHead
        {
            get
            {
                return CoreCommon.Instance.GetLetterHeadByGUID(LetterHeadGUID);
            }
        }

        /// <summary>
        /// Runs for every instance, including those built by CreateReminder and by the framework
        /// when it materializes rows.
        /// </summary>
        public Reminder()
        {
            // Uses local time from DateTime.Now. Materialized and factory-built instances then
            // overwrite this value with their own.
            CreatedDate = DateTime.Now;
            // Reading PatientReference here creates the reference through the relationship
            // manager. Subscribing at construction means every later change to the linked patient,
            // whether set directly or loaded from the store, goes through the handler below.
            this.PatientReference.AssociationChanged += (PatientReference_AssociationChanged);
        }

        /// <summary>
        /// Keeps the numeric PatientNum in step with the relationship by copying the linked
        /// patient's OldID. When the patient is removed, PatientNum is set to null. Because each
        /// assignment goes through the PatientNum setter, the change is also reported to the
        /// tracking context.
        /// </summary>
        void PatientReference_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (this.Patient != null)
                PatientNum = this.Patient.OldID;
            else
                PatientNum = null;
        }

        /// <summary>
        /// Unlike LetterHead, this checks LocationGUID first and returns null without a lookup when
        /// it is not set. When it is set, the lookup runs again on every read.
        /// </summary>
        public Location Location
        {
            get
            {
                if (this.LocationGUID.HasValue)
                {
                    return CoreCommon.Instance.GetLocationByGUID(LocationGUID);
                }
                else return null;
            }
        }

        #endregion

        /// <summary>
        /// Joins six values with "|". Null values become empty text, and dates use the current
        /// culture's default format. For example, a reminder with no patient, no location, Reason
        /// "Recall" and no contacted or deleted dates gives "||" + RevisitDate + "|Recall||".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}", this.PatientName, this.LocationGUID, this.RevisitDate, this.Reason, this.DateContacted, this.DateDeleted);
        }

        /// <summary>
        /// A plain auto-property with neither the EdmScalarProperty nor the DataMember attribute.
        /// It is therefore not mapped to the model, not change-tracked and not included in data
        /// contract output.
        /// </summary>
        public bool Select
        { get; set; }
    }
}
