/*
 * Defines the Entity Framework entity for a patient record and adapts it to the linking contracts
 * it implements. Mapped scalar properties wrap private fields and raise change notifications
 * around each write. Card properties hold complex objects that Entity Framework creates on first
 * read and attaches to this entity. Navigation properties reach related collections and the
 * last-seen doctor through the relationship manager. The linking regions mostly forward to these
 * mapped values or to inherited members, while plain auto-properties keep their values only in
 * memory. The helper methods at the end load related rows on demand to pick a default claim or
 * referral, and to build a text summary of the patient's cards.
 */
namespace Talmevik.Core.Dal
{
using System;
using System.Text;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using Talmevik.Common;
using System.Xml.Serialization;
using System.Windows.Forms;

/// <summary>
/// The class is mapped to the Patient entity type of the conceptual model and serialized as a data
/// contract with IsReference set, so an instance that appears twice in one object graph is written
/// once and then referenced. Only members marked DataMember belong to that contract. The
/// auto-properties in the linking regions carry no such attribute, so they are neither mapped nor
/// serialized.
/// </summary>
[Serializable()]
[EdmEntityType(NamespaceName="Talmevik.Core.Model", Name="Patient")]
[DataContract(IsReference=true)]
public class Patient : PatientBase, ILinkingPatient, ILinkingContact, ILinkingAuditable
{
    #region Factory Method
    /// <summary>
    /// Create a new Patient object.
    /// </summary>
    /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
    /// <param name="mASameAddress">Initial value of the MASameAddress property.</param>
    /// <param name="residentAddress">Initial value of the ResidentAddress property.</param>
    /// <param name="mailingAddress">Initial value of the MailingAddress property.</param>
    /// <param name="hI">Initial value of the HI property.</param>
    /// <param name="sendAddressInd">Initial value of the SendAddressInd property.</param>
    /// <param name="pharmacyCard">Initial value of the PharmacyCard property.</param>
    /// <param name="safetyNetCard">Initial value of the SafetyNetCard property.</param>
    /// <param name="pensionCard">Initial value of the PensionCard property.</param>
    /// <param name="medicareCard">Initial value of the MedicareCard property.</param>
    /// <param name="veteranCard">Initial value of the VeteranCard property.</param>
    /// <param name="healthFundCard">Initial value of the HealthFundCard property.</param>
    public static Patient CreatePatient(global::System.Guid contactGUID, global::System.Boolean mASameAddress, Address residentAddress, Address mailingAddress, HIInfo hI, global::System.Boolean sendAddressInd, MainCard pharmacyCard, MainCard safetyNetCard, MainCard pensionCard, MedicareCard medicareCard, VeteranCard veteranCard, HealthFundCard healthFundCard)
    {
        // Builds a patient with every complex value in place. VerifyComplexObjectIsNotNull throws
        // when an address, HI or card argument is null, so a patient made here never starts with
        // one of those missing. Scalar arguments are stored as given. Every value goes through its
        // property setter, so the usual change notifications are raised during construction as
        // well.
        Patient patient = new Patient();
        patient.ContactGUID = contactGUID;
        patient.MASameAddress = mASameAddress;
        patient.ResidentAddress = StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress");
        patient.MailingAddress = StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress");
        patient.HI = StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI");
        patient.SendAddressInd = sendAddressInd;
        // Assigning a card through its setter also sets that card's initialized flag, so the
        // getter's lazy-creation path is never taken for a card supplied here.
        patient.PharmacyCard = StructuralObject.VerifyComplexObjectIsNotNull(pharmacyCard, "PharmacyCard");
        patient.SafetyNetCard = StructuralObject.VerifyComplexObjectIsNotNull(safetyNetCard, "SafetyNetCard");
        patient.PensionCard = StructuralObject.VerifyComplexObjectIsNotNull(pensionCard, "PensionCard");
        patient.MedicareCard = StructuralObject.VerifyComplexObjectIsNotNull(medicareCard, "MedicareCard");
        patient.VeteranCard = StructuralObject.VerifyComplexObjectIsNotNull(veteranCard, "VeteranCard");
        patient.HealthFundCard = StructuralObject.VerifyComplexObjectIsNotNull(healthFundCard, "HealthFundCard");
        return patient;
    }
    #endregion
    #region Primitive Properties
    
    /// <summary>
    /// Each mapped scalar property follows one pattern: ReportPropertyChanging before the field
    /// write and ReportPropertyChanged after it. The change tracker and any listeners then see the
    /// old value before it is replaced and the new one once stored. Without either call the change
    /// would go unrecorded, and the column would be left out of a later save.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Boolean> OneInvoicePerPatient
    {
        get
        {
            return _OneInvoicePerPatient;
        }
        set
        {
            this.ReportPropertyChanging("OneInvoicePerPatient");
            // For nullable value types, SetValidValue returns the value it is given, so null is
            // stored as null and no range check is applied.
            _OneInvoicePerPatient = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("OneInvoicePerPatient");
        }
    }
    private global::System.Nullable<global::System.Boolean> _OneInvoicePerPatient;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.DateTime> LastSeenDate
    {
        get
        {
            return _LastSeenDate;
        }
        set
        {
            this.ReportPropertyChanging("LastSeenDate");
            _LastSeenDate = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("LastSeenDate");
        }
    }
    private global::System.Nullable<global::System.DateTime> _LastSeenDate;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Boolean> EFT
    {
        get
        {
            return _EFT;
        }
        set
        {
            this.ReportPropertyChanging("EFT");
            _EFT = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("EFT");
        }
    }
    private global::System.Nullable<global::System.Boolean> _EFT;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.String ORIGIN_CODE
    {
        get
        {
            return _ORIGIN_CODE;
        }
        set
        {
            this.ReportPropertyChanging("ORIGIN_CODE");
            // String properties pass isNullable true to SetValidValue, so a null string is
            // accepted and stored. With false, a null would throw a constraint exception instead.
            _ORIGIN_CODE = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("ORIGIN_CODE");
        }
    }
    private global::System.String _ORIGIN_CODE;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.String PREFERRED_DOCTOR
    {
        get
        {
            return _PREFERRED_DOCTOR;
        }
        set
        {
            this.ReportPropertyChanging("PREFERRED_DOCTOR");
            _PREFERRED_DOCTOR = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("PREFERRED_DOCTOR");
        }
    }
    private global::System.String _PREFERRED_DOCTOR;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Double> PHARM_CODE_1
    {
        get
        {
            return _PHARM_CODE_1;
        }
        set
        {
            this.ReportPropertyChanging("PHARM_CODE_1");
            _PHARM_CODE_1 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("PHARM_CODE_1");
        }
    }
    private global::System.Nullable<global::System.Double> _PHARM_CODE_1;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.DateTime> UnresolvedDate
    {
        get
        {
            return _UnresolvedDate;
        }
        set
        {
            this.ReportPropertyChanging("UnresolvedDate");
            _UnresolvedDate = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("UnresolvedDate");
        }
    }
    private global::System.Nullable<global::System.DateTime> _UnresolvedDate;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Double> PHARM_CODE_2
    {
        get
        {
            return _PHARM_CODE_2;
        }
        set
        {
            this.ReportPropertyChanging("PHARM_CODE_2");
            _PHARM_CODE_2 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("PHARM_CODE_2");
        }
    }
    private global::System.Nullable<global::System.Double> _PHARM_CODE_2;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.String RESEARCH
    {
        get
        {
            return _RESEARCH;
        }
        set
        {
            this.ReportPropertyChanging("RESEARCH");
            _RESEARCH = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("RESEARCH");
        }
    }
    private global::System.String _RESEARCH;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.DateTime> DATE_HCC
    {
        get
        {
            return _DATE_HCC;
        }
        set
        {
            this.ReportPropertyChanging("DATE_HCC");
            _DATE_HCC = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("DATE_HCC");
        }
    }
    private global::System.Nullable<global::System.DateTime> _DATE_HCC;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.DateTime> STATEMENT_HOLD
    {
        get
        {
            return _STATEMENT_HOLD;
        }
        set
        {
            this.ReportPropertyChanging("STATEMENT_HOLD");
            _STATEMENT_HOLD = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("STATEMENT_HOLD");
        }
    }
    private global::System.Nullable<global::System.DateTime> _STATEMENT_HOLD;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.String SALUTATION
    {
        get
        {
            return _SALUTATION;
        }
        set
        {
            this.ReportPropertyChanging("SALUTATION");
            _SALUTATION = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("SALUTATION");
        }
    }
    private global::System.String _SALUTATION;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.DateTime> DateDeceased
    {
        get
        {
            return _DateDeceased;
        }
        set
        {
            this.ReportPropertyChanging("DateDeceased");
            _DateDeceased = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("DateDeceased");
        }
    }
    private global::System.Nullable<global::System.DateTime> _DateDeceased;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Byte> ATSI
    {
        get
        {
            return _ATSI;
        }
        set
        {
            this.ReportPropertyChanging("ATSI");
            _ATSI = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("ATSI");
        }
    }
    private global::System.Nullable<global::System.Byte> _ATSI;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Guid> LastSeenDocGUID
    {
        get
        {
            return _LastSeenDocGUID;
        }
        set
        {
            this.ReportPropertyChanging("LastSeenDocGUID");
            _LastSeenDocGUID = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("LastSeenDocGUID");
        }
    }
    private global::System.Nullable<global::System.Guid> _LastSeenDocGUID;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Guid> LastVisitGUID
    {
        get
        {
            return _LastVisitGUID;
        }
        set
        {
            this.ReportPropertyChanging("LastVisitGUID");
            _LastVisitGUID = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("LastVisitGUID");
        }
    }
    private global::System.Nullable<global::System.Guid> _LastVisitGUID;
    
    /// <summary>
    /// RECEIVE_SMS and RECEIVE_EMAIL are the storage behind the linking properties IsSMSAcceptable
    /// and IsEmailAcceptable. Writes through either name share one field and one set of change
    /// notifications.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Boolean> RECEIVE_SMS
    {
        get
        {
            return _RECEIVE_SMS;
        }
        set
        {
            this.ReportPropertyChanging("RECEIVE_SMS");
            _RECEIVE_SMS = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("RECEIVE_SMS");
        }
    }
    private global::System.Nullable<global::System.Boolean> _RECEIVE_SMS;
    
    /// <summary>
    /// The linking property IsCTGCopaymentRegistered reads and writes this same value.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Boolean> RegisteredForCTGCopayment
    {
        get
        {
            return _RegisteredForCTGCopayment;
        }
        set
        {
            this.ReportPropertyChanging("RegisteredForCTGCopayment");
            _RegisteredForCTGCopayment = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("RegisteredForCTGCopayment");
        }
    }
    private global::System.Nullable<global::System.Boolean> _RegisteredForCTGCopayment;
    
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Boolean> RECEIVE_EMAIL
    {
        get
        {
            return _RECEIVE_EMAIL;
        }
        set
        {
            this.ReportPropertyChanging("RECEIVE_EMAIL");
            _RECEIVE_EMAIL = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("RECEIVE_EMAIL");
        }
    }
    private global::System.Nullable<global::System.Boolean> _RECEIVE_EMAIL;
    
    /// <summary>
    /// MaritalStatusId in the linking region differs only in letter case and forwards here, so both
    /// names share this field.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public global::System.Nullable<global::System.Byte> MaritalStatusID
    {
        get
        {
            return _MaritalStatusID;
        }
        set
        {
            this.ReportPropertyChanging("MaritalStatusID");
            _MaritalStatusID = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("MaritalStatusID");
        }
    }
    private global::System.Nullable<global::System.Byte> _MaritalStatusID;

    /// <summary>
    /// Starts as false rather than null, so a new Patient reads as not disabled, and
    /// IsEPrescribingEnable reads true until a value is loaded or set. Loading a row assigns the
    /// stored value over this default.
    /// </summary>
    private bool? _DisableePrescribing = false;

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public bool? DisableePrescribing
    {
        get
        {
            return _DisableePrescribing;
        }
        set
        {
            this.ReportPropertyChanging("DisableePrescribing");
            _DisableePrescribing = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("DisableePrescribing");
        }
    }
    /// <summary>
    /// Also defaults to false, so IsEPrescribingMsgShown on a new instance reads false, not null.
    /// </summary>
    private bool? _ShowMessageEPrescription = false;

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public bool? ShowMessageEPrescription
    {
        get
        {
            return _ShowMessageEPrescription;
        }
        set
        {
            this.ReportPropertyChanging("ShowMessageEPrescription");
            _ShowMessageEPrescription = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("ShowMessageEPrescription");
        }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public String CountryOfBirth
    {
        get
        {
            return _CountryOfBirth;
        }
        set
        {
            this.ReportPropertyChanging("CountryOfBirth");
            _CountryOfBirth = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("CountryOfBirth");
        }
    }
    private String _CountryOfBirth;

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public String LifeCardNum
    {
        get
        {
            return _LifeCardNum;
        }
        set
        {
            this.ReportPropertyChanging("LifeCardNum");
            _LifeCardNum = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("LifeCardNum");
        }
    }
    private String _LifeCardNum;

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public Nullable<int> PatientPortalID
    {
        get
        {
            return _PatientPortalID;
        }
        set
        {
            this.ReportPropertyChanging("PatientPortalID");
            _PatientPortalID = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("PatientPortalID");
        }
    }
    private Nullable<int> _PatientPortalID;

    /// <summary>
    /// This mapped value is separate from LinkedEmergencyGUID in the linking region, which is an
    /// unmapped auto-property. Setting one leaves the other unchanged.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public global::System.Nullable<global::System.Guid> EmergencyGUID
    {
        get
        {
            return _EmergencyGUID;
        }
        set
        {
            this.ReportPropertyChanging("EmergencyGUID");
            _EmergencyGUID = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("EmergencyGUID");
        }
    }
    private global::System.Nullable<global::System.Guid> _EmergencyGUID;

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public string EmergencyRelationship
    {
        get
        {
            return _EmergencyRelationship;
        }
        set
        {
            this.ReportPropertyChanging("EmergencyRelationship");
            _EmergencyRelationship = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("EmergencyRelationship");
        }
    }
    private string _EmergencyRelationship;

    /// <summary>
    /// Likewise independent of LinkedNextOfKinGUID and NextOfKinNote, which live only in memory.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public string NextOfKinRelationship
    {
        get
        {
            return _NextOfKinRelationship;
        }
        set
        {
            this.ReportPropertyChanging("NextOfKinRelationship");
            _NextOfKinRelationship = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("NextOfKinRelationship");
        }
    }
    private string _NextOfKinRelationship;

    #endregion
    #region Complex Properties
    
    /// <summary>
    /// Each card property holds a complex object rather than a scalar. The getter calls
    /// GetValidValue with isNullable false and the current initialized flag. On the first read of a
    /// field that is still null and uninitialized, Entity Framework creates an empty card, and it
    /// attaches the card to this entity so that edits to the card's own fields are reported against
    /// this patient. The flag is then set, so later reads return the stored object unchanged.
    /// </summary>
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public MainCard PharmacyCard
    {
        get
        {
            _PharmacyCard = GetValidValue(_PharmacyCard, "PharmacyCard", false, _PharmacyCardInitialized);
            _PharmacyCardInitialized = true;
            return _PharmacyCard;
        }
        set
        {
            this.ReportPropertyChanging("PharmacyCard");
            // SetValidValue detaches the previous card from this entity and attaches the new one,
            // so the old object stops reporting changes here. A null assigned here stays null,
            // because the initialized flag is set next and lazy creation is skipped from then on.
            _PharmacyCard = SetValidValue(_PharmacyCard, value, "PharmacyCard");
            _PharmacyCardInitialized = true;
            this.ReportPropertyChanged("PharmacyCard");
        }
    }
    private MainCard _PharmacyCard;
    /// <summary>
    /// Records whether the field has passed through the getter or the setter. While it is false, a
    /// null field is replaced by a new card on read.
    /// </summary>
    private bool _PharmacyCardInitialized;
    
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public MainCard SafetyNetCard
    {
        get
        {
            _SafetyNetCard = GetValidValue(_SafetyNetCard, "SafetyNetCard", false, _SafetyNetCardInitialized);
            _SafetyNetCardInitialized = true;
            return _SafetyNetCard;
        }
        set
        {
            this.ReportPropertyChanging("SafetyNetCard");
            _SafetyNetCard = SetValidValue(_SafetyNetCard, value, "SafetyNetCard");
            _SafetyNetCardInitialized = true;
            this.ReportPropertyChanged("SafetyNetCard");
        }
    }
    private MainCard _SafetyNetCard;
    private bool _SafetyNetCardInitialized;
    
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public MainCard PensionCard
    {
        get
        {
            _PensionCard = GetValidValue(_PensionCard, "PensionCard", false, _PensionCardInitialized);
            _PensionCardInitialized = true;
            return _PensionCard;
        }
        set
        {
            this.ReportPropertyChanging("PensionCard");
            _PensionCard = SetValidValue(_PensionCard, value, "PensionCard");
            _PensionCardInitialized = true;
            this.ReportPropertyChanged("PensionCard");
        }
    }
    private MainCard _PensionCard;
    private bool _PensionCardInitialized;
    
    /// <summary>
    /// MedicareNum, MedicareOrder and MedicareExpiry in the linking region read and write the
    /// fields of this card.
    /// </summary>
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public MedicareCard MedicareCard
    {
        get
        {
            _MedicareCard = GetValidValue(_MedicareCard, "MedicareCard", false, _MedicareCardInitialized);
            _MedicareCardInitialized = true;
            return _MedicareCard;
        }
        set
        {
            this.ReportPropertyChanging("MedicareCard");
            _MedicareCard = SetValidValue(_MedicareCard, value, "MedicareCard");
            _MedicareCardInitialized = true;
            this.ReportPropertyChanged("MedicareCard");
        }
    }
    private MedicareCard _MedicareCard;
    private bool _MedicareCardInitialized;
    
    /// <summary>
    /// IsDVA, VeteranNum and VeteranCardColour all read this card. GetAllCards also reads its code
    /// directly.
    /// </summary>
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public VeteranCard VeteranCard
    {
        get
        {
            _VeteranCard = GetValidValue(_VeteranCard, "VeteranCard", false, _VeteranCardInitialized);
            _VeteranCardInitialized = true;
            return _VeteranCard;
        }
        set
        {
            this.ReportPropertyChanging("VeteranCard");
            _VeteranCard = SetValidValue(_VeteranCard, value, "VeteranCard");
            _VeteranCardInitialized = true;
            this.ReportPropertyChanged("VeteranCard");
        }
    }
    private VeteranCard _VeteranCard;
    private bool _VeteranCardInitialized;
    
    /// <summary>
    /// Six linking properties forward to fields of this card, from FundBrandId to
    /// HealthFundJoinDate.
    /// </summary>
    [EdmComplexProperty()]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [XmlElement(IsNullable = true)]
    [System.Xml.Serialization.SoapElement(IsNullable = true)]
    [DataMember()]
    public HealthFundCard HealthFundCard
    {
        get
        {
            _HealthFundCard = GetValidValue(_HealthFundCard, "HealthFundCard", false, _HealthFundCardInitialized);
            _HealthFundCardInitialized = true;
            return _HealthFundCard;
        }
        set
        {
            this.ReportPropertyChanging("HealthFundCard");
            _HealthFundCard = SetValidValue(_HealthFundCard, value, "HealthFundCard");
            _HealthFundCardInitialized = true;
            this.ReportPropertyChanged("HealthFundCard");
        }
    }
    private HealthFundCard _HealthFundCard;
    private bool _HealthFundCardInitialized;

    #endregion
    #region Navigation Properties
    
    /// <summary>
    /// Returns the live collection registered for the PatientRelative relationship with target role
    /// Relative. It holds only entities loaded or attached so far. The setter installs a non-null
    /// collection through InitializeRelatedCollection, which is how a graph is reconnected, for
    /// example after deserialization. Assigning null does nothing.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientRelative", "Relative")]
    public EntityCollection<Relative> Relatives
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Relative>("Talmevik.Core.Model.PatientRelative", "Relative");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Relative>("Talmevik.Core.Model.PatientRelative", "Relative", value);
            }
        }
    }
    
    /// <summary>
    /// GetWorkCoverTACClaim loads this collection on demand and chooses one claim from it.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientWorkCoverTACClaim", "WorkCoverTACClaim")]
    public EntityCollection<WorkCoverTACClaim> WorkCoverTACClaims
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkCoverTACClaim>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "WorkCoverTACClaim");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkCoverTACClaim>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "WorkCoverTACClaim", value);
            }
        }
    }
    
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientRecallObj", "RecallObj")]
    public EntityCollection<RecallObj> RecallObjs
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RecallObj>("Talmevik.Core.Model.PatientRecallObj", "RecallObj");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RecallObj>("Talmevik.Core.Model.PatientRecallObj", "RecallObj", value);
            }
        }
    }
    
    /// <summary>
    /// GetDefaultReferralDetail loads this collection on demand and chooses the default entry from
    /// it.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientReferralDetail", "ReferralDetail")]
    public EntityCollection<ReferralDetail> ReferralDetails
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReferralDetail>("Talmevik.Core.Model.PatientReferralDetail", "ReferralDetail");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReferralDetail>("Talmevik.Core.Model.PatientReferralDetail", "ReferralDetail", value);
            }
        }
    }
    
    /// <summary>
    /// GetCardDetails and, through it, GetAllCards read this collection.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientCardDetail", "CardDetail")]
    public EntityCollection<CardDetail> CardDetails
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CardDetail>("Talmevik.Core.Model.PatientCardDetail", "CardDetail");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CardDetail>("Talmevik.Core.Model.PatientCardDetail", "CardDetail", value);
            }
        }
    }
    
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientReminder", "Reminder")]
    public EntityCollection<Reminder> Reminders
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Reminder>("Talmevik.Core.Model.PatientReminder", "Reminder");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Reminder>("Talmevik.Core.Model.PatientReminder", "Reminder", value);
            }
        }
    }
    
    /// <summary>
    /// Reads or writes the Doctor at the other end of DoctorPatient through the reference's Value.
    /// The value is null until the reference is loaded or the doctor is attached. Assigning null
    /// removes the relationship.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "DoctorPatient", "Doctor")]
    public Doctor LastSeenDoctor
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Doctor>("Talmevik.Core.Model.DoctorPatient", "Doctor").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Doctor>("Talmevik.Core.Model.DoctorPatient", "Doctor").Value = value;
        }
    }
    
    /// <summary>
    /// Exposes the EntityReference itself, so callers can check IsLoaded or call Load before
    /// reading LastSeenDoctor. Browsable false hides it from property grids. Assigning null is
    /// ignored.
    /// </summary>
    [Browsable(false)]
    [DataMember()]
    public EntityReference<Doctor> LastSeenDoctorReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Doctor>("Talmevik.Core.Model.DoctorPatient", "Doctor");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Doctor>("Talmevik.Core.Model.DoctorPatient", "Doctor", value);
            }
        }
    }
    
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientTMessage", "TMessage")]
    public EntityCollection<TMessage> TMessages
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TMessage>("Talmevik.Core.Model.PatientTMessage", "TMessage");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TMessage>("Talmevik.Core.Model.PatientTMessage", "TMessage", value);
            }
        }
    }
    
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientMessageSent", "MessageSent")]
    public EntityCollection<MessageSent> MessageSents
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MessageSent>("Talmevik.Core.Model.PatientMessageSent", "MessageSent");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MessageSent>("Talmevik.Core.Model.PatientMessageSent", "MessageSent", value);
            }
        }
    }
    
    [XmlIgnore()]
    [SoapIgnore()]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "PatientPreviousOccupation", "PreviousOccupation")]
    public EntityCollection<PreviousOccupation> PreviousOccupations
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PreviousOccupation>("Talmevik.Core.Model.PatientPreviousOccupation", "PreviousOccupation");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PreviousOccupation>("Talmevik.Core.Model.PatientPreviousOccupation", "PreviousOccupation", value);
            }
        }
    }

    #endregion

    #region interface LinkingPatient
    /// <summary>
    /// Has no Edm or DataMember attribute, so the value exists only on this instance: it is not
    /// saved with the entity and not sent in the data contract. The same holds for every
    /// auto-property in this region.
    /// </summary>
    public string LinkCode
    {
        get;
        set;
    }

    /// <summary>
    /// Maps the contract's linked contact id onto the inherited PracnetContactGuid. There is no
    /// separate storage.
    /// </summary>
    public Guid? LinkedContactGUID
    {
        get
        {
            return PracnetContactGuid;
        }
        set
        {
            PracnetContactGuid = value;
        }
    }

    /// <summary>
    /// Forwards to SurName, so the contract's surname and the entity's surname are one value.
    /// </summary>
    public string ContactSurname
    {
        get
        {
            return SurName;
        }
        set
        {
            SurName = value;
        }
    }

    /// <summary>
    /// Aboriginal, TSI and IsTSI are not connected to the mapped ATSI byte. Values set here are not
    /// translated into it, and ATSI does not feed them.
    /// </summary>
    public bool? Aboriginal { get; set; }

    public bool? TSI { get; set; }


    public bool? IsTSI { get; set; }

    /// <summary>
    /// Independent of IsEmergencyEqualsNOK further down. Setting one leaves the other unchanged.
    /// </summary>
    public bool? IsECEqualsNOK { get; set; }

    public bool? IsEmailAcceptable
    {
        get
        {
            return RECEIVE_EMAIL;
        }
        set
        {
            RECEIVE_EMAIL = value;
        }
    }

    public bool? IsSMSAcceptable
    {
        get
        {
            return RECEIVE_SMS;
        }
        set
        {
            RECEIVE_SMS = value;
        }
    }

    /// <summary>
    /// Converts the nullable CreatedGUID to the contract's non-nullable type, so a null reads as
    /// Guid.Empty. Writing that value back stores Guid.Empty, so a read-then-write round trip turns
    /// a null into an empty Guid.
    /// </summary>
    public Guid RecordCreatedGUID
    {
        get
        {
            return CreatedGUID ?? Guid.Empty;
        }
        set
        {
            CreatedGUID = value;
        }
    }

    /// <summary>
    /// A null CreatedDate reads as the current local time. Two reads of the same record can
    /// therefore return different values, and nothing is stored until the setter runs.
    /// </summary>
    public DateTime RecordCreatedDate
    {
        get
        {
            return CreatedDate ?? DateTime.Now;
        }
        set
        {
            CreatedDate = value;
        }
    }

    #region addresses

    /// <summary>
    /// The address forwarders read and write the ResidentAddress complex value. When it is null,
    /// the getter returns null and the setter drops the value without error, so these properties
    /// cannot create an address.
    /// </summary>
    public string Address1
    {
        get
        {
            if (ResidentAddress != null)
            {
                return ResidentAddress.Address1;
            }
            return null;
        }
        set
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.Address1 = value;
            }

        }
    }

    public string Address2
    {
        get
        {
            if (ResidentAddress != null)
            {
                return ResidentAddress.Address2;
            }
            return null;
        }
        set
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.Address2 = value;
            }

        }
    }

    public string Postcode
    {
        get
        {
            if (ResidentAddress != null)
            {
                return ResidentAddress.Postcode;
            }
            return null;
        }
        set
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.Postcode = value;
            }

        }
    }

    public string Suburb
    {
        get
        {
            if (ResidentAddress != null)
            {
                return ResidentAddress.Suburb;
            }
            return null;
        }
        set
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.Suburb = value;
            }

        }
    }

    public string State
    {
        get
        {
            if (ResidentAddress != null)
            {
                return ResidentAddress.State;
            }
            return null;
        }
        set
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.State = value;
            }

        }
    }

    /// <summary>
    /// The mailing forwarders work the same way against MailingAddress. Nothing here consults
    /// MASameAddress, so writing MAddress1 does not change Address1, or the reverse.
    /// </summary>
    public string MAddress1
    {
        get
        {
            if (MailingAddress != null)
            {
                return MailingAddress.Address1;
            }
            return null;
        }
        set
        {
            if (MailingAddress != null)
            {
                MailingAddress.Address1 = value;
            }

        }
    }

    public string MAddress2
    {
        get
        {
            if (MailingAddress != null)
            {
                return MailingAddress.Address2;
            }
            return null;
        }
        set
        {
            if (MailingAddress != null)
            {
                MailingAddress.Address2 = value;
            }

        }
    }

    public string MPostcode
    {
        get
        {
            if (MailingAddress != null)
            {
                return MailingAddress.Postcode;
            }
            return null;
        }
        set
        {
            if (MailingAddress != null)
            {
                MailingAddress.Postcode = value;
            }

        }
    }

    public string MSuburb
    {
        get
        {
            if (MailingAddress != null)
            {
                return MailingAddress.Suburb;
            }
            return null;
        }
        set
        {
            if (MailingAddress != null)
            {
                MailingAddress.Suburb = value;
            }

        }
    }

    public string MState
    {
        get
        {
            if (MailingAddress != null)
            {
                return MailingAddress.State;
            }
            return null;
        }
        set
        {
            if (MailingAddress != null)
            {
                MailingAddress.State = value;
            }

        }
    }

    /// <summary>
    /// A plain bool, so it reads false rather than null when never set. It is not derived from the
    /// card properties.
    /// </summary>
    public bool HasConcessionCard { get; set; }

    /// <summary>
    /// Kept apart from the mapped EFT flag. Neither value updates the other.
    /// </summary>
    public bool? HasEFTRegistered { get; set; }
    public DateTime? IHIAssignedDate
    {
        get;
        set;
    }

    /// <summary>
    /// Not tied to the mapped UnresolvedDate. IHIAssignedDate is likewise held only in memory.
    /// </summary>
    public DateTime? IHIUnresolvedDate
    {
        get;
        set;
    }

    //RegisteredForCTGCopayment
    public bool? IsCTGCopaymentRegistered
    {
        get
        {
            return RegisteredForCTGCopayment;
        }
        set
        {
            RegisteredForCTGCopayment = value;
        }
    }

    /// <summary>
    /// Reads and writes the negation of DisableePrescribing.
    /// </summary>
    public bool? IsEPrescribingEnable
    {
        get
        {
            // Uses the lifted ! operator: false gives true, true gives false, and null stays null.
            return !DisableePrescribing;
        }
        set
        {
            // Writing null stores null in DisableePrescribing rather than false. With the field's
            // false default, a fresh patient reads true here.
            DisableePrescribing = !value;
        }
    }
    public bool? IsEPrescribingMsgShown
    {
        get
        {
            return ShowMessageEPrescription;
        }
        set
        {
            ShowMessageEPrescription = value;
        }
    }
    public bool IsAddressSent
    {
        get
        {
            // Forwards to the non-nullable SendAddressInd, which the factory method sets.
            return SendAddressInd;
        }
        set
        {
            SendAddressInd = value;
        }
    }



    /// <summary>
    /// The IHI number and status values are held here only. They are neither read from nor written
    /// to the HI complex value.
    /// </summary>
    public string IHINumber
    {
        get;
        set;
    }

    public string IHINumberStatus
    {
        get;
        set;
    }

    public string IHIRecordStatus
    {
        get;
        set;
    }

    /// <summary>
    /// The bank account name, number and BSB code are in-memory values only, outside the mapped
    /// entity.
    /// </summary>
    public string BankAccountName
    {
        get;
        set;
    }

    public string BankAccountNum
    {
        get;
        set;
    }


    public string BSBCode
    {
        get;
        set;
    }


    //CommunityCode
    public string CommunityCode
    {
        get;
        set;
    }


    public Guid? LinkedPayerGUID
    {
        get
        {
            // Returns the Payer's PracnetContactGuid when a Payer is present and that Guid has a
            // value, and null otherwise. For example, a Payer whose PracnetContactGuid is null
            // gives null.
            return Payer != null && Payer.PracnetContactGuid != null ? Payer.PracnetContactGuid.Value : (Guid?)null;
        }
        // The setter body is empty, so assigned values are discarded. The linked payer changes
        // only through Payer itself.
        set
        {
        }
    }

    //Type
    public int Type
    {
        // The setter is private and Patient itself never assigns it, so the value stays at the int
        // default of 0.
        get;
        private set;
    }

    //WarningMessage
    public string WarningMessage
    {
        get
        {
            // Forwards to the inherited Message, so the warning shares that member's storage.
            return Message;
        }
        set
        {
            Message = value;
        }
    }

    public Guid? LinkedEmergencyGUID
    {
        get;
        set;
    }


    /// <summary>
    /// Independent of the earlier IsECEqualsNOK, and of the mapped EmergencyGUID and
    /// NextOfKinRelationship.
    /// </summary>
    public bool? IsEmergencyEqualsNOK
    {
        get;
        set;
    }


    public string EmergencyNote
    {
        get;
        set;
    }

    public string EntitlementId
    {
        get;
        set;
    }

    public Guid? LinkedNextOfKinGUID
    {
        get;
        set;
    }

    public string NextOfKinNote
    {
        get;
        set;
    }

    public string MedicareNum
    {
        get
        {
            // The card getter creates an empty card on its first read when none was set, so this
            // null branch is reached only after the card was explicitly set to null.
            if (this.MedicareCard != null)
            {
                return this.MedicareCard.Code;
            }
            return null;
        }
        set
        {
            if (this.MedicareCard != null)
            {
                this.MedicareCard.Code = value;
            }
        }
    }

    public int? MedicareOrder
    {
        get
        {
            // The short? Order widens to int? without loss.
            if (this.MedicareCard != null)
            {
                return this.MedicareCard.Order;
            }
            return null;
        }
        set
        {
            if (this.MedicareCard != null)
            {
                // A null order is written as 1, so setting null and then reading gives 1. Other
                // values are narrowed to short by an explicit cast, which wraps in an unchecked
                // context. For example, 70000 is stored as 4464.
                this.MedicareCard.Order = (short?)(value ?? 1);
            }
        }
    }

    public System.DateTime? MedicareExpiry
    {
        get
        {
            if (this.MedicareCard != null)
            {
                return this.MedicareCard.Expire;
            }
            return null;
        }
        set
        {
            if (this.MedicareCard != null)
            {
                this.MedicareCard.Expire = value;
            }
        }
    }

    public string VeteranNum
    {
        get
        {
            // The veteran forwarders follow the Medicare pattern: they read through the card,
            // return null when the card is null, and ignore writes in that case.
            if (this.VeteranCard != null)
            {
                return this.VeteranCard.Code;
            }
            return null;
        }
        set
        {
            if (this.VeteranCard != null)
            {
                this.VeteranCard.Code = value;
            }
        }
    }

    public string VeteranCardColour
    {
        get
        {
            if (this.VeteranCard != null)
            {
                return this.VeteranCard.Colour;
            }
            return null;
        }
        set
        {
            if (this.VeteranCard != null)
            {
                this.VeteranCard.Colour = value;
            }
        }
    }

    public string PensionCode
    {
        get
        {
            // The pension code, colour and expiry forwarders target PensionCard, a MainCard, with
            // the same null handling.
            if (PensionCard != null)
            {
                return PensionCard.Code;
            }
            return null;
        }
        set
        {
            if (PensionCard != null)
            {
                PensionCard.Code = value;
            }
        }
    }

    public string PensionColour
    {
        get
        {
            if (PensionCard != null)
            {
                return PensionCard.Colour;
            }
            return null;
        }
        set
        {
            if (PensionCard != null)
            {
                PensionCard.Colour = value;
            }
        }
    }

    public DateTime? PensionExpire
    {
        get
        {
            if (PensionCard != null)
            {
                return PensionCard.Expire;
            }
            return null;
        }
        set
        {
            if (PensionCard != null)
            {
                PensionCard.Expire = value;
            }
        }
    }

    public string SafetyNetNo
    {
        get
        {
            // The safety net forwarders target SafetyNetCard, also a MainCard. PharmacyCard has no
            // forwarder here and is read only by GetAllCards.
            if (SafetyNetCard != null)
            {
                return SafetyNetCard.Code;
            }
            return null;
        }
        set
        {
            if (SafetyNetCard != null)
            {
                SafetyNetCard.Code = value;
            }
        }
    }

    public string SafetyNetColour
    {
        get
        {
            if (SafetyNetCard != null)
            {
                return SafetyNetCard.Colour;
            }
            return null;
        }
        set
        {
            if (SafetyNetCard != null)
            {
                SafetyNetCard.Colour = value;
            }
        }
    }

    public DateTime? SafetyNetExpire
    {
        get
        {
            if (SafetyNetCard != null)
            {
                return SafetyNetCard.Expire;
            }
            return null;
        }
        set
        {
            if (SafetyNetCard != null)
            {
                SafetyNetCard.Expire = value;
            }
        }
    }

    public string FundBrandId
    {
        get
        {
            // The health fund forwarders pass each field straight through to HealthFundCard, with
            // the same null handling as the other cards.
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.FundBrandId;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.FundBrandId = value;
            }
        }
    }

    public string HealthFundName
    {
        get
        {
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.HealthFundName;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.HealthFundName = value;
            }
        }
    }

    public string HealthFundNum
    {
        get
        {
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.HealthFundNum;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.HealthFundNum = value;
            }
        }
    }

    public string HealthFundRef
    {
        get
        {
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.HealthFundRef;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.HealthFundRef = value;
            }
        }
    }

    public string HealthFundLevel
    {
        get
        {
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.HealthFundLevel;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.HealthFundLevel = value;
            }
        }
    }

    public System.DateTime? HealthFundJoinDate
    {
        get
        {
            if (this.HealthFundCard != null)
            {
                return this.HealthFundCard.HealthFundJoinDate;
            }
            return null;
        }
        set
        {
            if (this.HealthFundCard != null)
            {
                this.HealthFundCard.HealthFundJoinDate = value;
            }
        }
    }

    public byte? MaritalStatusId
    {
        get
        {
            return MaritalStatusID;
        }
        set
        {
            this.MaritalStatusID = value;
        }
    }

    /// <summary>
    /// LinkedUpdatedGUID, LinkedCreatedGUID and LinkedDeletedGUID are in memory only.
    /// LinkedCreatedGUID is not tied to CreatedGUID, which RecordCreatedGUID exposes.
    /// </summary>
    public Guid? LinkedUpdatedGUID
    {
        get;
        set;
    }

    public Guid? LinkedCreatedGUID
    {
        get;
        set;
    }

    public Guid? LinkedDeletedGUID
    {
        get;
        set;
    }

    /// <summary>
    /// These strings are neither parsed into nor built from the Relatives collection anywhere in
    /// this class.
    /// </summary>
    public string CurrentFamilyRelativeGuids
    {
        get;
        set;
    }

    public string JustRemovedFamilyRelativeGuids
    {
        get;
        set;
    }

    #endregion


    #endregion

    #region IExtendedLinkingPatient
    public DateTime? ContactDOB
    {
        get
        {
            // Forwards to the inherited Dob, as ContactDOBAccuracyCode does to DobAccuracyCode.
            return Dob;
        }
        set
        {
            Dob = value;
        }
    }

    public string FaxNumber
    {
        get
        {
            return FAX;
        }
        set
        {
            FAX = value;
        }
    }

    public String ContactDOBAccuracyCode
    {
        get
        {
            return DobAccuracyCode;
        }
        set
        {
            DobAccuracyCode = value;
        }
    }

    public Int32? MedinetAccountTypeValue
    {
        get
        {
            // Maps the contract's account type number onto the inherited AccountTypeID.
            return AccountTypeID;
        }
        set
        {
            AccountTypeID = value;
        }
    }

    /// <summary>
    /// Not derived from AccountTypeID. It holds whatever the caller last assigned.
    /// </summary>
    public Guid? PracnetAccountTypeValue { get; set; }

    public bool? InterpreterRequired { get; set; }
    #endregion

    #region func
    /// <summary>
    /// Returns the claim to use by default: the first claim whose DefaultUse is true, otherwise the
    /// first claim in the collection, otherwise null when there are none. For example, claims
    /// A(false), B(true), C(true) give B, and A(null), B(false) give A.
    /// </summary>
    public WorkCoverTACClaim GetWorkCoverTACClaim()
    {
        // Load queries through the context the entity is attached to. IsLoaded stops a second
        // query on later calls.
        if (!WorkCoverTACClaims.IsLoaded)
        {
            WorkCoverTACClaims.Load();
        }

        WorkCoverTACClaim workCoverTACClaim = null;

        if (WorkCoverTACClaims != null && WorkCoverTACClaims.Count > 0)
        {
            // The == true comparison counts a false or null flag as not default. "First" follows
            // the collection's enumeration order.
            var wcs = WorkCoverTACClaims.Where(re => re.DefaultUse == true).ToList();
            if (wcs.Count() > 0)
            {
                workCoverTACClaim = wcs.First();
            }
            else
            {
                workCoverTACClaim = WorkCoverTACClaims.First();
            }
        }

        return workCoverTACClaim;
    }

    /// <summary>
    /// Applies the same rule to referral details: the first entry with DefaultUse true, else the
    /// first entry, else null for an empty collection.
    /// </summary>
    public ReferralDetail GetDefaultReferralDetail()
    {
        if (!ReferralDetails.IsLoaded)
        {
            ReferralDetails.Load();
        }

        ReferralDetail defaultReferralDetail = null;

        if (ReferralDetails.Count > 0)
        {
            defaultReferralDetail = ReferralDetails.Where(d => d.DefaultUse == true).FirstOrDefault();
            if (defaultReferralDetail == null)
            {
                defaultReferralDetail = ReferralDetails.FirstOrDefault();
            }
        }

        return defaultReferralDetail;
    }

    public bool IsDVA
    {
        get
        {
            // Reads the card without a null test, relying on the getter's lazy creation for an
            // unset card.
            string s = VeteranCard.Code;
            // True when the veteran code is non-null and non-empty. A code of only spaces counts
            // as true here, though GetAllCards omits it because it tests IsNullOrWhiteSpace.
            return (s != null && s != "");
        }
    }

    public string DisplayFullName
    {
        get
        {
            string format = "{0} {1}";
            // PreferredName wins when it is non-empty. Otherwise FirstName is used, with null
            // turned into an empty string.
            string firstName = string.IsNullOrEmpty(PreferredName) ? FirstName ?? string.Empty : PreferredName;

            // Trim removes the separating space when either part is empty. For example, an empty
            // PreferredName, FirstName X and a null SurName give "X " and then "X". If both parts
            // are empty, the result is an empty string.
            return string.Format(format, firstName, SurName ?? string.Empty).Trim();
        }
    }

    /// <summary>
    /// Virtual, so a derived type can supply its own form. The default defers to ToString.
    /// </summary>
    public virtual string GetNameWithTitle()
    {
        return ToString();
    }

    public override string ToString()
    {
        // String.Format writes a null Title as empty, and Trim then drops the leading space. For
        // example, a null Title with FullName Y gives "Y".
        return String.Format("{0} {1}", Title, FullName).Trim();
    }

    public List<CardDetail> GetCardDetails()
    {
        // An Added entity has no stored rows to load, so Load is skipped for it and only the cards
        // held in memory are returned.
        if (this.EntityState != System.Data.Entity.EntityState.Added && !CardDetails.IsLoaded)
        {
            CardDetails.Load();
        }

        // ToList copies the current items into a new list. Callers can change that list without
        // touching the tracked collection.
        return CardDetails.ToList();
    }

    /// <summary>
    /// Builds one line per card in a fixed order: Medicare, Pension, Safety Net, Veteran and
    /// Pharmacy, then any extra card details. A card contributes a line only if its number has a
    /// non-whitespace character.
    /// </summary>
    public string GetAllCards()
    {
        StringBuilder sb = new StringBuilder();
        if (!string.IsNullOrWhiteSpace(this.MedicareCard.Code))
        {
            // Appends "/order" when Order has a value. For example, code 123 with order 2 gives
            // "Medicare: 123/2", and with no order gives "Medicare: 123".
            sb.AppendLine("Medicare: " + this.MedicareCard.Code + (this.MedicareCard.Order.HasValue ? "/" + this.MedicareCard.Order : ""));
        }
        if (!string.IsNullOrWhiteSpace(this.PensionCard.Code))
        {
            sb.AppendLine("Pension: " + this.PensionCard.Code);
        }

        if (!string.IsNullOrWhiteSpace(this.SafetyNetCard.Code))
        {
            sb.AppendLine("Safety Net: " + this.SafetyNetCard.Code);
        }

        if (!string.IsNullOrWhiteSpace(this.VeteranCard.Code))
        {
            sb.AppendLine("Veteran: " + this.VeteranCard.Code);
        }

        if (!string.IsNullOrWhiteSpace(this.PharmacyCard.Code))
        {
            sb.AppendLine("Pharmacy: " + this.PharmacyCard.Code);
        }

        // Extra cards come from CardDetails, which GetCardDetails may first load from the store.
        var cds = this.GetCardDetails();
        if (cds != null && cds.Count > 0)
        {
            foreach (var cd in cds)
            {
                if (!string.IsNullOrWhiteSpace(cd.CardNumber))
                {
                    // Looks up the card type by Guid in the shared
                    // CoreCommon.Instance.CardTypeList. A detail whose type is not in that list is
                    // left out entirely.
                    CardType ct = CoreCommon.Instance.CardTypeList.Where(t => t.CardTypeGUID == cd.CardTypeGUID).ToList().FirstOrDefault();
                    if (ct != null)
                    {
                        // Skips a number that already occurs anywhere in the text built so far.
                        // The test is a substring match over all earlier lines, so a detail
                        // numbered 12 is also skipped after "Medicare: 123/2".
                        if (!sb.ToString().Contains(cd.CardNumber ?? ""))
                        {
                            // Each line is the type's HICName (empty when null), a colon, the
                            // number, and "/ref" when CardRef is non-empty.
                            sb.AppendLine((ct.HICName ?? "") + ": " + cd.CardNumber
                                + (((cd.CardRef != null) && (cd.CardRef != "")) ? "/" + cd.CardRef : ""));
                        }
                    }
                }
            }
        }
        // Every line ends with a newline from AppendLine, so a non-empty result ends with one. A
        // patient with no card numbers yields an empty string.
        return sb.ToString();
    }

    #endregion
};
}
