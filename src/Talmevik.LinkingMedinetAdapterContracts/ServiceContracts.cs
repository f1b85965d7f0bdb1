/*
 * Declares one service interface per kind of record exchanged with the linked system. Most take a
 * single data contract from DataContracts, whose Linked… GUID properties are settable. The
 * referral-request service takes a list instead, and the security-user service takes a User from
 * the security data layer. The settings and finalize-visit services take loose values, while the
 * waiting-room and Medicare-item services only return views.
 */
using System;
using System.Collections.Generic;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using Talmevik.Security.Data.DAL;

namespace Talmevik.LinkingMedinetAdapterContracts.ServiceContracts
{
    public interface ILinkingPatientService
    {
        void UpdatePatientInfo(ILinkingPatient patient);
    }

    public interface ILinkingPatientRelationshipService
    {
        void UpdatePatientRelationshipInfo(ILinkingPatientRelationship relative);
    }

    public interface ILinkingReferalRequestService
    {
        void UpdateReferalRequestInfo(IList<ILinkingReferalRequest> referalRequests);
    }

    public interface ILinkingContactAddressService
    {
        void UpdateContactAddressInfo(ILinkingContactAddress contactAddress);
    }

    public interface ILinkingUserPatientService
    {
        void UpdateUserPatientInfo(ILinkingUserPatient userPatient);
    }

    public interface ILinkingSecurityUserService
    {
        /// <summary>
        /// Takes the security data layer's User entity itself, not a linking data contract.
        /// </summary>
        void UpdateSecurityUserInfo(User securityUser);
    }

    public interface ILinkingBusinessService
    {
        void UpdateBusinessInfo(ILinkingBusiness business);
    }

    public interface ILinkingDoctorStaffService
    {
        void UpdateDoctorStaffInfo(ILinkingDoctorStaff doctorStaff);
    }

    public interface ILinkingDoctorLocationService
    {
        void UpdateDoctorLocationInfo(ILinkingDoctorLocation doctorLocation);
    }

    public interface ILinkingReferralDoctorService
    {
        void UpdateReferralDoctorInfo(ILinkingReferralDoctor referralDoctor);
    }

    public interface ILinkingBankAccountService
    {
        void UpdateBankAccountInfo(ILinkingBankAccount bankAccount);
    }

    public interface ILinkingLetterHeadService
    {
        void UpdateLetterHeadInfo(ILinkingLetterHead letterHead);
    }

    public interface ILinkingEmailSmsSettingsService
    {
        /// <summary>
        /// Every SMS and email setting is a separate positional argument: SMS login, SMS proxy,
        /// email server and sender settings, then the attachment size limit. Many share a type, so
        /// callers must keep the order exactly.
        /// </summary>
        void UpdateEmailSmsSettingsInfo(string smsUserName, string smsPassword, bool smsUseProxy, string smsProxyHostname,
            string smsProxyPort, bool smsProxyUseDefaultCredentials, string smsProxyUsername, string smsProxyPassword,
            string smsProxyDomain, string emailServer, int emailServerPort, string emailSender, string emailPassword,
            string emailTitle, string emailReply, string displayEmailSender, bool emailUseSSL,
            bool emailUseDefaultCredentials, bool emailShowOnMainScreen, int maxSizeOfAttach);
    }

    public interface ILinkingEmailSmsTemplateService
    {
        void UpdateEmailSmsTemplateInfo(ILinkingEmailSmsTemplate template);
    }

    public interface ILinkingWaitingRoomService
    {
        /// <summary>
        /// The doctor GUID is nullable, and the contract leaves to the implementation what a null
        /// selects.
        /// </summary>
        IList<ILinkingWaitingRoomView> GetPracnetWaitingRoomViews(Guid? doctorContactGuid);
    }

    public interface ILinkingMedicareItemService
    {
        IList<ILinkingMedicareItemView> GetPracnetMedicareItemViews();
    }

    public interface ILinkingFinalizeVisitService
    {
        /// <summary>
        /// Only the patient GUID is required; addedItems is one string whose format the contract
        /// does not fix.
        /// </summary>
        void UpdateFinalizeVisitInfo(string addedItems, Guid? accountTypeGuid, string comment, Guid medinetPatientGuid, Guid? linkedCreatedGUID);
    }
}
