/*
 * Maps one business address row to an Entity Framework entity and adapts it to the linking
 * contract interfaces. Each mapped property keeps its value in a private field and wraps every
 * write in ReportPropertyChanging and ReportPropertyChanged so the context's change tracker
 * records it, while the owning Business is reached through the relationship manager. In the
 * ILinkingBusinessAddress region most members are thin aliases that forward to the mapped
 * properties, so writes through them are tracked too; LinkedCreatedGUID, LinkedUpdatedGUID,
 * LinkedDeletedGUID and LinkCode instead hold unmapped in-memory values. ToString, BusinessName,
 * AppointmentBookColor and LinkedBusinessGUID compute their results from the mapped data.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

    /// <summary>
    /// EdmEntityType binds the class to the BusinessAddress type of the PracCoreModel conceptual
    /// model, and IsReference=true makes the data-contract serializer write each object once and
    /// refer back to it, so graphs that reach the same object twice, such as through Business,
    /// serialize without duplicates.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="BusinessAddress")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BusinessAddress : EntityObject, ILinkingBusinessAddress, ILinkingAuditable
    {
        /// <summary>
        /// Builds a new, unattached instance with only the three properties the model marks
        /// non-nullable; everything else keeps its default until set. Each value goes through its
        /// setter, so change notifications fire even before the object joins a context. Example:
        /// CreateBusinessAddress(true, g, now) gives DefaultUse true, GUID g, CreatedDate now, and
        /// null street, postcode and colour.
        /// </summary>
        public static BusinessAddress CreateBusinessAddress(bool defaultUse, global::System.Guid gUID, global::System.DateTime createdDate)
        {
            return new BusinessAddress {
                DefaultUse = defaultUse, 
                GUID = gUID, 
                CreatedDate = createdDate};
        }
        private string _StreetAddress;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string StreetAddress
        {
            get
            {
                return _StreetAddress;
            }
            set
            {
                // Changing is reported before the field is overwritten and Changed after it, so
                // the state manager can capture the original value first and then mark the
                // property modified.
                this.ReportPropertyChanging("StreetAddress");
                // Passing true tells Entity Framework that null is an allowed value, matching
                // IsNullable=true above; every string property in this class uses the same
                // setting.
                this._StreetAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StreetAddress");
            }
        }
        private string _Postcode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                this.ReportPropertyChanging("Postcode");
                this._Postcode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Postcode");
            }
        }
        private string _Suburb;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                this.ReportPropertyChanging("Suburb");
                this._Suburb = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Suburb");
            }
        }
        private string _State;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                this._State = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("State");
            }
        }
        private string _WorkPhone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                this.ReportPropertyChanging("WorkPhone");
                this._WorkPhone = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WorkPhone");
            }
        }
        private string _Email;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                this._Email = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Email");
            }
        }
        /// <summary>
        /// Also exposed as FaxNumber in the linking region; both names read and write this one
        /// field.
        /// </summary>
        private string _FAX;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FAX
        {
            get
            {
                return _FAX;
            }
            set
            {
                this.ReportPropertyChanging("FAX");
                this._FAX = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FAX");
            }
        }
        private string _Note;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                this._Note = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Note");
            }
        }
        /// <summary>
        /// Required flag, also surfaced as IsDefault, and one of the three values
        /// CreateBusinessAddress sets.
        /// </summary>
        private bool _DefaultUse;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                this.ReportPropertyChanging("DefaultUse");
                this._DefaultUse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultUse");
            }
        }
        private global::System.Guid _GUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                // Equal values skip the notification pair, so re-assigning the current key is a
                // no-op and only a real key change reaches the change tracker.
                if (this._GUID != value)
                {
                    this.ReportPropertyChanging("GUID");
                    this._GUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GUID");
                }
            }
        }
        /// <summary>
        /// Plain nullable column; nothing in this class keeps it in step with the Business
        /// navigation property.
        /// </summary>
        private Nullable<global::System.Guid> _BusinessGUID;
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
                this.ReportPropertyChanging("BusinessGUID");
                this._BusinessGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BusinessGUID");
            }
        }
        /// <summary>
        /// Also exposed as BranchName in the linking region.
        /// </summary>
        private string _Branch;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Branch
        {
            get
            {
                return _Branch;
            }
            set
            {
                this.ReportPropertyChanging("Branch");
                this._Branch = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Branch");
            }
        }
        /// <summary>
        /// Holds the appointment-book colour as a packed 32-bit ARGB integer written by
        /// AppointmentBookColor; null makes that property report White.
        /// </summary>
        private Nullable<int> _ApptBookColor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ApptBookColor        {
            get
            {
                return this._ApptBookColor;
            }
            set
            {
                this.ReportPropertyChanging("ApptBookColor");
                this._ApptBookColor = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApptBookColor");
            }
        }

        /// <summary>
        /// Nullable here, but RecordCreatedGUID reports a missing value as Guid.Empty.
        /// </summary>
        private Nullable<global::System.Guid> _CreatedGUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID {
            get {
                return this._CreatedGUID;
            }
            set {
                this.ReportPropertyChanging("CreatedGUID");
                this._CreatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
        /// <summary>
        /// Non-nullable, so a default-constructed instance holds DateTime.MinValue until
        /// CreateBusinessAddress or RecordCreatedDate sets it.
        /// </summary>
        private global::System.DateTime _CreatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate {
            get {
                return this._CreatedDate;
            }
            set {
                this.ReportPropertyChanging("CreatedDate");
                this._CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID {
            get {
                return this._UpdatedGUID;
            }
            set {
                this.ReportPropertyChanging("UpdatedGUID");
                this._UpdatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate {
            get {
                return this._UpdatedDate;
            }
            set {
                this.ReportPropertyChanging("UpdatedDate");
                this._UpdatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID {
            get {
                return this._DeletedGUID;
            }
            set {
                this.ReportPropertyChanging("DeletedGUID");
                this._DeletedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate {
            get {
                return this._DeletedDate;
            }
            set {
                this.ReportPropertyChanging("DeletedDate");
                this._DeletedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
        /// <summary>
        /// Read and written through LinkedBusinessAddressGuid in the linking region.
        /// </summary>
        private Nullable<global::System.Guid> _PracnetBusinessAddressGuid;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetBusinessAddressGuid {
            get {
                return this._PracnetBusinessAddressGuid;
            }
            set {
                this.ReportPropertyChanging("PracnetBusinessAddressGuid");
                this._PracnetBusinessAddressGuid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PracnetBusinessAddressGuid");
            }
        }
 
        /// <summary>
        /// Navigation to the owning Business through the BusinessBusinessAddress relationship.
        /// XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while DataMember keeps it
        /// in data-contract output. The getter returns the reference's current Value, so it is null
        /// when the reference holds no Business.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("PracCoreModel", "BusinessBusinessAddress", "Business")]
        public Business Business
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Business>("PracCoreModel.BusinessBusinessAddress", "Business").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Business>("PracCoreModel.BusinessBusinessAddress", "Business").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the underlying EntityReference so callers can work with the relationship itself,
        /// for example to load it or read its key; Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Business> BusinessReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Business>("PracCoreModel.BusinessBusinessAddress", "Business");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is passed to
                // InitializeRelatedReference to become this entity's reference for the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Business>("PracCoreModel.BusinessBusinessAddress", "Business", value);
                }
            }
        }
        
        /// <summary>
        /// Joins street, state, suburb and postcode in that order with single spaces, then trims
        /// the end; null parts format as empty. Example: "1 Main St", "QLD", "Ascot", null gives "1
        /// Main St QLD Ascot " and then "1 Main St QLD Ascot"; a missing inner part leaves a double
        /// space because only the end is trimmed.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3}", StreetAddress, State, Suburb, Postcode).TrimEnd();
        }

        /// <summary>
        /// Reads Name through the Business navigation property, so the related Business must be set
        /// or loaded before this is read.
        /// </summary>
        public string BusinessName {
            get {
                return Business.Name;
            }
        }

        #region ILinkingBusinessAddress Members
        
        /// <summary>
        /// Converts between the stored ARGB integer and a Color. With no stored value the getter
        /// returns White; otherwise it rebuilds the colour with Color.FromArgb. The setter stores
        /// value.ToArgb(), so Color.Red is saved as -65536 (0xFFFF0000) and comes back with the
        /// same channels but without its known-colour name.
        /// </summary>
        public Color AppointmentBookColor{
            get {
                if (ApptBookColor.HasValue) {
                    Color tmpColor = Color.FromArgb(ApptBookColor.Value);
                    if (tmpColor != Color.Transparent) {
                        return tmpColor;
                    }
                }
                return Color.White;
            }
            set { 
                ApptBookColor = value.ToArgb(); 
            }
        }

        /// <summary>
        /// Reports a null CreatedGUID as Guid.Empty; the setter always stores a value, so after any
        /// write through here CreatedGUID is non-null, even when Guid.Empty is written.
        /// </summary>
        public Guid RecordCreatedGUID {
            get {
                return CreatedGUID ?? Guid.Empty;
            }
            set {
                CreatedGUID = value;
            }
        }

        /// <summary>
        /// Forwards to CreatedDate through its setter, so the write is change-tracked.
        /// </summary>
        public DateTime RecordCreatedDate {
            get {
                return this.CreatedDate;
            }
            set {
                CreatedDate = value;
            }
        }

        /// <summary>
        /// These three GUIDs and LinkCode are plain auto-properties with no model or DataMember
        /// attribute, so Entity Framework does not persist them and the data-contract serializer
        /// leaves them out.
        /// </summary>
        public Guid? LinkedCreatedGUID {
            get;
            set;
        }

        public Guid? LinkedUpdatedGUID {
            get;
            set;
        }

        public Guid? LinkedDeletedGUID {
            get;
            set;
        }

        public string LinkCode {
            get;
            set;
        }

        /// <summary>
        /// Alias for PracnetBusinessAddressGuid; going through that setter keeps the write tracked.
        /// </summary>
        public Guid? LinkedBusinessAddressGuid {
            get {
                return PracnetBusinessAddressGuid;
            }
            set {
                PracnetBusinessAddressGuid = value;
            }
        }

        /// <summary>
        /// Assignments are discarded; the getter derives the value from the related Business,
        /// returning its PracnetBusinessGuid, or Guid.Empty when there is no Business or its GUID
        /// is null.
        /// </summary>
        public Guid LinkedBusinessGUID {
            set { }
            get {
                if (Business != null)
                {
                    if (Business.PracnetBusinessGuid != null)
                    {
                        return (Guid)Business.PracnetBusinessGuid;
                    }
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// BranchName, FaxNumber and IsDefault rename Branch, FAX and DefaultUse for the linking
        /// contract; they forward through the mapped setters, so change notification still fires.
        /// </summary>
        public string BranchName {
            get {
                return Branch;
            }
            set {
                Branch = value;
            }
        }

        public string FaxNumber { 
            get { 
                return FAX; 
            }
            set { 
                FAX = value; 
            }
        }

        public bool IsDefault { 
            get { 
                return DefaultUse; 
            } 
            set { 
                DefaultUse = value;
            } 
        }
        #endregion
    }
}
