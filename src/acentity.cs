/*
 * Defines two Entity Framework entity classes for the Talmevik.Core.Model model: an appointment
 * type with a description, three colours stored as ARGB integers, ordering and visibility fields,
 * and an appointment view keyed by a GUID with times, names and a status byte. Every mapped setter
 * runs the same sequence: a partial Changing hook, ReportPropertyChanging, storage through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook. That order
 * lets the object context read the old value before it is overwritten. The appointment type adds
 * System.Drawing.Color wrappers that cache a Color and write its ARGB integer back through the
 * tracked setters.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Drawing;
using AppointmentCore;
using log4net;

namespace Talmevik.Core.Dal
{
	#region Entities
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AppointmentType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AppointmentType : EntityObject, IAppointmentType, IDisposable
    {
        #region Factory Method
    	
        /// <summary>
        /// Create a new AppointmentType object.
        /// </summary>
        /// <param name="appTypeID">Initial value of the AppTypeID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="backColor1">Initial value of the BackColor1 property.</param>
        /// <param name="backColor2">Initial value of the BackColor2 property.</param>
        /// <param name="foreColor">Initial value of the ForeColor property.</param>
        /// <param name="listOrder">Initial value of the ListOrder property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="working">Initial value of the Working property.</param>
        /// <param name="isHidden">Initial value of the IsHidden property.</param>
        public static AppointmentType CreateAppointmentType(global::System.Int32 appTypeID, global::System.String description, global::System.Int32 backColor1, global::System.Int32 backColor2, global::System.Int32 foreColor, global::System.Byte listOrder, global::System.Byte type, global::System.Boolean working, global::System.Boolean isHidden)
        {
            // Assigns through the public setters rather than the fields, so each value passes
            // SetValidValue and is reported to any change tracker. A null description is rejected
            // here because Description is non-nullable. IconFile, ItemID, Note and
            // DefaultApptTypeId are nullable and stay at their defaults on the returned object.
            AppointmentType appointmentType = new AppointmentType();
            appointmentType.AppTypeID = appTypeID;
            appointmentType.Description = description;
            appointmentType.BackColor1 = backColor1;
            appointmentType.BackColor2 = backColor2;
            appointmentType.ForeColor = foreColor;
            appointmentType.ListOrder = listOrder;
            appointmentType.Type = type;
            appointmentType.Working = working;
            appointmentType.IsHidden = isHidden;
            return appointmentType;
        }
        #endregion
        #region Primitive Properties
    	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AppTypeID
        {
            get
            {
                return _AppTypeID;
            }
            set
            {
                // The equality guard makes assigning the key its current value a no-op. Entity
                // Framework refuses to let the key of an entity it tracks as unchanged or modified
                // be altered, so without this guard even a same-value assignment would be reported
                // as a key change.
                if (_AppTypeID != value)
                {
                    OnAppTypeIDChanging(value);
                    // ReportPropertyChanging must run before the field is overwritten and
                    // ReportPropertyChanged after it, so the tracker can read the value both
                    // before and after the store.
                    ReportPropertyChanging("AppTypeID");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged.
                    _AppTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AppTypeID");
                    OnAppTypeIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is 0 until assigned, since the parameterless
        /// constructor sets nothing.
        /// </summary>
        private global::System.Int32 _AppTypeID;
        /// <summary>
        /// Partial hooks that another part of this partial class may give bodies to, to react
        /// before and after the key changes. Without a body, calls to them have no effect.
        /// </summary>
        partial void OnAppTypeIDChanging(global::System.Int32 value);
        partial void OnAppTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check, so assigning the same
                // text again still raises both change reports; the same holds for every non-key
                // setter in this file.
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The false argument marks the column non-nullable: SetValidValue throws a
                // ConstraintException for null, while any non-null string is stored as given.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        /// <summary>
        /// ToString returns this field directly rather than going through the property.
        /// </summary>
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BackColor1
        {
            get
            {
                return _BackColor1;
            }
            set
            {
                // Holds a packed ARGB value with alpha in the top byte, as produced by
                // Color.ToArgb in the CBackColor1 setter. Opaque colours therefore come out
                // negative; for example, opaque red is 0xFFFF0000, which is -65536.
                OnBackColor1Changing(value);
                ReportPropertyChanging("BackColor1");
                _BackColor1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackColor1");
                OnBackColor1Changed();
            }
        }
        /// <summary>
        /// Read and converted by the CBackColor1 getter the first time a Color is requested.
        /// </summary>
        private global::System.Int32 _BackColor1;
        partial void OnBackColor1Changing(global::System.Int32 value);
        partial void OnBackColor1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BackColor2
        {
            get
            {
                return _BackColor2;
            }
            set
            {
                // Uses the same ARGB integer layout as BackColor1, converted by the CBackColor2
                // wrapper. Any Int32 is accepted, since every 32-bit value is a valid ARGB
                // combination for Color.FromArgb.
                OnBackColor2Changing(value);
                ReportPropertyChanging("BackColor2");
                _BackColor2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BackColor2");
                OnBackColor2Changed();
            }
        }
        private global::System.Int32 _BackColor2;
        partial void OnBackColor2Changing(global::System.Int32 value);
        partial void OnBackColor2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                // Written by the CForeColor setter with the ARGB value of the chosen Color, which
                // routes colour edits from the wrapper through change tracking.
                OnForeColorChanging(value);
                ReportPropertyChanging("ForeColor");
                _ForeColor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForeColor");
                OnForeColorChanged();
            }
        }
        private global::System.Int32 _ForeColor;
        partial void OnForeColorChanging(global::System.Int32 value);
        partial void OnForeColorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte ListOrder
        {
            get
            {
                return _ListOrder;
            }
            set
            {
                // A byte, so values run from 0 to 255; SetValidValue passes it through unchanged.
                OnListOrderChanging(value);
                ReportPropertyChanging("ListOrder");
                _ListOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ListOrder");
                OnListOrderChanged();
            }
        }
        private global::System.Byte _ListOrder;
        partial void OnListOrderChanging(global::System.Byte value);
        partial void OnListOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IconFile
        {
            get
            {
                return _IconFile;
            }
            set
            {
                // The true argument marks the column nullable, so null is stored as is. The
                // factory does not set this property, so it is null on new objects.
                OnIconFileChanging(value);
                ReportPropertyChanging("IconFile");
                _IconFile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IconFile");
                OnIconFileChanged();
            }
        }
        private global::System.String _IconFile;
        partial void OnIconFileChanging(global::System.String value);
        partial void OnIconFileChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                // Nullable Int32: null is a legal value and is stored without checks. New objects
                // from the factory keep it null.
                OnItemIDChanging(value);
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
                OnItemIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ItemID;
        partial void OnItemIDChanging(Nullable<global::System.Int32> value);
        partial void OnItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                // Nullable text like IconFile; SetValidValue with true accepts null and any
                // string.
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Required by the factory and limited to 0 to 255 by its byte type. Nothing in
                // this class interprets its value.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Byte _Type;
        partial void OnTypeChanging(global::System.Byte value);
        partial void OnTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DefaultApptTypeId
        {
            get
            {
                return _DefaultApptTypeId;
            }
            set
            {
                // Nullable Int32 that is set only by callers; nothing in this class reads it.
                OnDefaultApptTypeIdChanging(value);
                ReportPropertyChanging("DefaultApptTypeId");
                _DefaultApptTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultApptTypeId");
                OnDefaultApptTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _DefaultApptTypeId;
        partial void OnDefaultApptTypeIdChanging(Nullable<global::System.Int32> value);
        partial void OnDefaultApptTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Working
        {
            get
            {
                return _Working;
            }
            set
            {
                // Non-nullable Boolean required by the factory. As with the other non-key setters,
                // reassigning the same value still reports a change.
                OnWorkingChanging(value);
                ReportPropertyChanging("Working");
                _Working = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Working");
                OnWorkingChanged();
            }
        }
        private global::System.Boolean _Working;
        partial void OnWorkingChanging(global::System.Boolean value);
        partial void OnWorkingChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsHidden
        {
            get
            {
                return _IsHidden;
            }
            set
            {
                // Required by the factory; on an object built with the parameterless constructor
                // it is false until assigned.
                OnIsHiddenChanging(value);
                ReportPropertyChanging("IsHidden");
                _IsHidden = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHidden");
                OnIsHiddenChanged();
            }
        }
    	private global::System.Boolean _IsHidden;
        partial void OnIsHiddenChanging(global::System.Boolean value);
        partial void OnIsHiddenChanged();
        #endregion
        
    	/// <summary>
    	/// Cache for CForeColor, with Color.Empty as the "not yet computed" marker. Color equality
    	/// also compares internal state flags, so Empty differs from every Color made by
    	/// Color.FromArgb, FromArgb(0) included. Once filled, the cache is therefore never taken
    	/// for empty again.
    	/// </summary>
    	Color _cForeColor = Color.Empty;
        /// <summary>
        /// Cache for CBackColor1, using the same Color.Empty marker.
        /// </summary>
        Color _cBackColor1 = Color.Empty;
        /// <summary>
        /// Cache for CBackColor2, using the same Color.Empty marker.
        /// </summary>
        Color _cBackColor2 = Color.Empty;

        /// <summary>
        /// Used by the factory method. It sets nothing, so the colour caches start empty and all
        /// mapped fields hold their type defaults.
        /// </summary>
        public AppointmentType()
        {
        }
        public override string ToString()
        {
            // Returns null for an object whose Description was never assigned.
            return _Description;
        }

        //---------------------------
        // Color Methods
        //---------------------------
        public Color CForeColor
        {
            get
            {
                // Converts the stored ARGB integer on the first read only. For example, a
                // ForeColor of -16777216 (0xFF000000) yields opaque black, which is cached and
                // returned on later reads without converting again.
                if (_cForeColor == Color.Empty)
                {
                    _cForeColor = Color.FromArgb(this.ForeColor);
                }
                return _cForeColor;
            }
            set
            {
                // Color equality compares the name as well as the ARGB value. Color.Red and
                // Color.FromArgb(-65536) therefore count as different here, and the named colour
                // is stored, while the same integer is written back.
                if (value != _cForeColor)
                {
                    _cForeColor = value;
                    // Writing through the ForeColor property, not its field, raises the change
                    // reports so the new colour is saved with the entity.
                    this.ForeColor = _cForeColor.ToArgb();
                }
            }
        }
        public Color CBackColor1
        {
            get
            {
                // Same one-time conversion as CForeColor, reading BackColor1.
                if (_cBackColor1 == Color.Empty)
                {
                    _cBackColor1 = Color.FromArgb(this.BackColor1);
                }
                return _cBackColor1;
            }
            set
            {
                // Only a differing Color triggers the write. Setting the current colour again
                // raises no change reports, unlike assigning BackColor1 directly.
                if (_cBackColor1 != value)
                {
                    _cBackColor1 = value;
                    this.BackColor1 = _cBackColor1.ToArgb();
                }
            }
        }
        public Color CBackColor2
        {
            get
            {
                // Same one-time conversion as CForeColor, reading BackColor2.
                if (_cBackColor2 == Color.Empty)
                {
                    _cBackColor2 = Color.FromArgb(this.BackColor2);
                }
                return _cBackColor2;
            }
            set
            {
                if (_cBackColor2 != value)
                {
                    _cBackColor2 = value;
                    // ToArgb packs alpha, red, green and blue into one Int32. For example, alpha
                    // 128 with RGB 0, 0, 255 becomes 0x800000FF, stored as -2147483393.
                    this.BackColor2 = _cBackColor2.ToArgb();
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
           
        }

        #endregion
    }
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AppointmentView")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AppointmentView : EntityObject
    {
        #region Factory Method
    	
        /// <summary>
        /// Create a new AppointmentView object.
        /// </summary>
        /// <param name="appointmentGUID">Initial value of the AppointmentGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="apptCategory">Initial value of the ApptCategory property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static AppointmentView CreateAppointmentView(global::System.Guid appointmentGUID, global::System.DateTime createdDate, global::System.DateTime startTime, global::System.DateTime endTime, global::System.Byte apptCategory, global::System.Byte status)
        {
            // Sets only the required columns. Patient, Doctor, Type, Note, DeletedDate and the
            // three nullable GUIDs stay null on the returned object.
            AppointmentView appointmentView = new AppointmentView();
            appointmentView.AppointmentGUID = appointmentGUID;
            appointmentView.CreatedDate = createdDate;
            appointmentView.StartTime = startTime;
            appointmentView.EndTime = endTime;
            appointmentView.ApptCategory = apptCategory;
            appointmentView.Status = status;
            return appointmentView;
        }
        #endregion
        #region Primitive Properties
    	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid AppointmentGUID
        {
            get
            {
                return _AppointmentGUID;
            }
            set
            {
                // Same key guard as AppTypeID: assigning the current GUID skips the hooks and
                // change reports.
                if (_AppointmentGUID != value)
                {
                    OnAppointmentGUIDChanging(value);
                    ReportPropertyChanging("AppointmentGUID");
                    _AppointmentGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AppointmentGUID");
                    OnAppointmentGUIDChanged();
                }
            }
        }
    	private global::System.Guid _AppointmentGUID;
        partial void OnAppointmentGUIDChanging(global::System.Guid value);
        partial void OnAppointmentGUIDChanged();
    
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
                // Non-nullable DateTime; on an object built without the factory it holds
                // DateTime.MinValue until assigned.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                OnStartTimeChanging(value);
                ReportPropertyChanging("StartTime");
                // StartTime is the source for AppointmentDate; SetValidValue returns the DateTime
                // unchanged.
                _StartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
                OnStartTimeChanged();
            }
        }
    	private global::System.DateTime _StartTime;
        partial void OnStartTimeChanging(global::System.DateTime value);
        partial void OnStartTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                OnEndTimeChanging(value);
                ReportPropertyChanging("EndTime");
                // Nothing here checks EndTime against StartTime, so an end earlier than the start
                // is stored as given.
                _EndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
                OnEndTimeChanged();
            }
        }
    	private global::System.DateTime _EndTime;
        partial void OnEndTimeChanging(global::System.DateTime value);
        partial void OnEndTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte ApptCategory
        {
            get
            {
                return _ApptCategory;
            }
            set
            {
                OnApptCategoryChanging(value);
                ReportPropertyChanging("ApptCategory");
                // A byte from 0 to 255, required by the factory and not interpreted in this class.
                _ApptCategory = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApptCategory");
                OnApptCategoryChanged();
            }
        }
    	private global::System.Byte _ApptCategory;
        partial void OnApptCategoryChanging(global::System.Byte value);
        partial void OnApptCategoryChanged();
    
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
                // Nullable; null is stored as is, and nothing in this class filters or reacts on
                // it.
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
            }
        }
    	private global::System.Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Patient
        {
            get
            {
                return _Patient;
            }
            set
            {
                OnPatientChanging(value);
                ReportPropertyChanging("Patient");
                // Nullable text stored as is. It is a separate column from PatientGUID, and
                // neither setter updates the other.
                _Patient = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Patient");
                OnPatientChanged();
            }
        }
    	private global::System.String _Patient;
        partial void OnPatientChanging(global::System.String value);
        partial void OnPatientChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Doctor
        {
            get
            {
                return _Doctor;
            }
            set
            {
                OnDoctorChanging(value);
                ReportPropertyChanging("Doctor");
                // Nullable text kept independently of DoctorGUID, the same way Patient is kept
                // apart from PatientGUID.
                _Doctor = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Doctor");
                OnDoctorChanged();
            }
        }
    	private global::System.String _Doctor;
        partial void OnDoctorChanging(global::System.String value);
        partial void OnDoctorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                // Here Type is nullable text, unlike the byte Type on AppointmentType; nothing in
                // this file converts between the two.
                _Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
    	private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // StatusText is derived from this byte. The change reports here name only Status,
                // so a listener bound to StatusText is not told it changed.
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
    	private global::System.Byte _Status;
        partial void OnStatusChanging(global::System.Byte value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
    	private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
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
                // Nullable GUID; null and Guid.Empty are both stored without checks.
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
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return _DoctorGUID;
            }
            set
            {
                OnDoctorGUIDChanging(value);
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
                OnDoctorGUIDChanged();
            }
        }
    	private Nullable<global::System.Guid> _DoctorGUID;
        partial void OnDoctorGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDoctorGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> BusinessGUID
        {
            get
            {
                return _BusinessGUID;
            }
            set
            {
                OnBusinessGUIDChanging(value);
                ReportPropertyChanging("BusinessGUID");
                // Nullable GUID like PatientGUID and DoctorGUID, set only by callers and not read
                // in this class.
                _BusinessGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessGUID");
                OnBusinessGUIDChanged();
            }
        }
    	private Nullable<global::System.Guid> _BusinessGUID;
        partial void OnBusinessGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnBusinessGUIDChanged();

        #endregion
    	
        public DateTime AppointmentDate
        {
            get
            {
                // Strips the time of day: a StartTime at 14:30 returns the same day at 00:00 with
                // the same DateTimeKind. It is read-only and not mapped, so it is recomputed on
                // every access.
                return StartTime.Date;
            }
            
        }
        public string StatusText
        {
            get
            {
                // Looks up the display name for the Status byte through the status management
                // controller on every read. Nothing is cached here, so a changed Status shows its
                // new name on the next read.
                return Controllers.AppointmentStatusManagement.GetAppointmentStatusNameById(this.Status);
            }
        }
    }
    #endregion
    
}
