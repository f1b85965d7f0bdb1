using System;

namespace Talmevik.LinkingMedinetAdapterContracts.DataContracts
{
    /// <summary>
    /// Audit stamps of a record sent to the linked system: the local user GUIDs are read, the
    /// linked users' GUIDs are written before sending; LinkCode is "A" (add) or "U" (update).
    /// </summary>
    public interface ILinkingAuditable
    {
        Guid RecordCreatedGUID { get; }
        Guid? UpdatedGUID { get; }
        Guid? DeletedGUID { get; }
        Guid? LinkedCreatedGUID { get; set; }
        Guid? LinkedUpdatedGUID { get; set; }
        Guid? LinkedDeletedGUID { get; set; }
        string LinkCode { get; set; }
    }

    /// <summary>
    /// A contact (patient, doctor or staff, referral doctor); LinkedContactGUID is its GUID in the
    /// linked system.
    /// </summary>
    public interface ILinkingContact : ILinkingAuditable
    {
        Guid? LinkedContactGUID { get; set; }
    }

    public interface ILinkingPatient : ILinkingContact
    {
    }

    public interface ILinkingDoctorStaff : ILinkingContact
    {
    }

    public interface ILinkingReferralDoctor : ILinkingContact
    {
    }

    public interface ILinkingPatientRelationship
    {
        Guid? LinkedPatientRelationshipGUID { get; set; }
    }

    public interface ILinkingReferalRequest
    {
        Guid? LinkedRefRequestGUID { get; set; }
    }

    public interface ILinkingContactAddress
    {
        Guid? LinkedContactAddressGuid { get; set; }
    }

    public interface ILinkingUserPatient
    {
        Guid? LinkedUserPatientGUID { get; set; }
    }

    public interface ILinkingBusiness
    {
        Guid? LinkedBusinessGuid { get; set; }
    }

    public interface ILinkingBusinessAddress
    {
        Guid? LinkedBusinessAddressGuid { get; set; }
    }

    public interface ILinkingDoctorLocation
    {
        Guid? LinkedDoctorLocationGuid { get; set; }
    }

    public interface ILinkingBankAccount
    {
        Guid? LinkedBankAccountGuid { get; set; }
    }

    public interface ILinkingLetterHead
    {
        Guid? LinkedLetterHeadGuid { get; set; }
    }

    public interface ILinkingEmailSmsTemplate
    {
        Guid? LinkedEmailSmsTemplateGuid { get; set; }
    }

    /// <summary>
    /// A row of the linked system's waiting room.
    /// </summary>
    public interface ILinkingWaitingRoomView
    {
        Guid ServiceGuid { get; }
        int? Flag { get; }
        DateTime? ApptTime { get; }
        DateTime? ConsultStart { get; }
        DateTime? ConsultEnd { get; }
        DateTime? PrevousConsultDate { get; }
        string Reason { get; }
        string Surname { get; }
        string Firstname { get; }
        string FileNum { get; }
        string MinorFileNum { get; }
        string Warning { get; }
        DateTime? DOB { get; }
        int? InvoiceNum { get; }
        int? UR_NO { get; }
        string DoctorName { get; }
        string ScheduleName { get; }
        DateTime? TimeArrived { get; }
        string WRUser { get; }
        string ApptTable { get; }
        bool? MedicalRemoved { get; }
        string BusinessName { get; }
        Guid? MedinetPatientGUID { get; }
    }

    /// <summary>
    /// A Medicare item of the linked system.
    /// </summary>
    public interface ILinkingMedicareItemView
    {
        string ItemNum { get; }
        string Description { get; }
    }
}
