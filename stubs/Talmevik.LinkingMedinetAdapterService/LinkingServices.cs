// Stands in for Talmevik.LinkingMedinetAdapterService, the linking adapter's service classes whose far
// side is another practice system (Pracnet) that can't be had here. Each service does the far side's
// work in-process: a record sent without a linked GUID gets a new one (as the linked system gives it),
// and the record is kept in LinkingStore under its kind and linked GUID; the reads answer from the
// records the store holds.
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.LinkingMedinetAdapterContracts.BusinessContracts;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using Talmevik.LinkingMedinetAdapterContracts.ServiceContracts;
using Talmevik.Security.Data.DAL;

namespace Talmevik.LinkingMedinetAdapterService
{
    public class LinkingPatientService : ILinkingPatientService
    {
        public void UpdatePatientInfo(ILinkingPatient patient)
        {
            if (!patient.LinkedContactGUID.HasValue) patient.LinkedContactGUID = Guid.NewGuid();
            LinkingStore.Keep("Patient", patient.LinkedContactGUID.Value, patient);
        }
    }

    public class LinkingPatientRelationshipService : ILinkingPatientRelationshipService
    {
        public void UpdatePatientRelationshipInfo(ILinkingPatientRelationship relative)
        {
            if (!relative.LinkedPatientRelationshipGUID.HasValue) relative.LinkedPatientRelationshipGUID = Guid.NewGuid();
            LinkingStore.Keep("PatientRelationship", relative.LinkedPatientRelationshipGUID.Value, relative);
        }
    }

    public class LinkingReferalRequestService : ILinkingReferalRequestService
    {
        public void UpdateReferalRequestInfo(IList<ILinkingReferalRequest> referalRequests)
        {
            foreach (ILinkingReferalRequest referalRequest in referalRequests)
            {
                if (!referalRequest.LinkedRefRequestGUID.HasValue) referalRequest.LinkedRefRequestGUID = Guid.NewGuid();
                LinkingStore.Keep("ReferalRequest", referalRequest.LinkedRefRequestGUID.Value, referalRequest);
            }
        }
    }

    public class LinkingContactAddressService : ILinkingContactAddressService
    {
        public void UpdateContactAddressInfo(ILinkingContactAddress contactAddress)
        {
            if (!contactAddress.LinkedContactAddressGuid.HasValue) contactAddress.LinkedContactAddressGuid = Guid.NewGuid();
            LinkingStore.Keep("ContactAddress", contactAddress.LinkedContactAddressGuid.Value, contactAddress);
        }
    }

    public class LinkingUserPatientService : ILinkingUserPatientService
    {
        public void UpdateUserPatientInfo(ILinkingUserPatient userPatient)
        {
            if (!userPatient.LinkedUserPatientGUID.HasValue) userPatient.LinkedUserPatientGUID = Guid.NewGuid();
            LinkingStore.Keep("UserPatient", userPatient.LinkedUserPatientGUID.Value, userPatient);
        }
    }

    public class LinkingSecurityUserService : ILinkingSecurityUserService
    {
        public void UpdateSecurityUserInfo(User securityUser)
        {
            if (!securityUser.PracnetUserGuid.HasValue) securityUser.PracnetUserGuid = Guid.NewGuid();
            LinkingStore.Keep("SecurityUser", securityUser.PracnetUserGuid.Value, securityUser);
        }
    }

    public class LinkingBusinessService : ILinkingBusinessService
    {
        public void UpdateBusinessInfo(ILinkingBusiness business)
        {
            if (!business.LinkedBusinessGuid.HasValue) business.LinkedBusinessGuid = Guid.NewGuid();
            LinkingStore.Keep("Business", business.LinkedBusinessGuid.Value, business);
        }
    }

    public class LinkingBusinessAddressService : ILinkingBusinessAddressService
    {
        public void UpdateBusinessAddressInfo(ILinkingBusinessAddress businessAddress)
        {
            if (!businessAddress.LinkedBusinessAddressGuid.HasValue) businessAddress.LinkedBusinessAddressGuid = Guid.NewGuid();
            LinkingStore.Keep("BusinessAddress", businessAddress.LinkedBusinessAddressGuid.Value, businessAddress);
        }
    }

    public class LinkingDoctorStaffService : ILinkingDoctorStaffService
    {
        public void UpdateDoctorStaffInfo(ILinkingDoctorStaff doctorStaff)
        {
            if (!doctorStaff.LinkedContactGUID.HasValue) doctorStaff.LinkedContactGUID = Guid.NewGuid();
            LinkingStore.Keep("DoctorStaff", doctorStaff.LinkedContactGUID.Value, doctorStaff);
        }
    }

    public class LinkingDoctorLocationService : ILinkingDoctorLocationService
    {
        public void UpdateDoctorLocationInfo(ILinkingDoctorLocation doctorLocation)
        {
            if (!doctorLocation.LinkedDoctorLocationGuid.HasValue) doctorLocation.LinkedDoctorLocationGuid = Guid.NewGuid();
            LinkingStore.Keep("DoctorLocation", doctorLocation.LinkedDoctorLocationGuid.Value, doctorLocation);
        }
    }

    public class LinkingReferralDoctorService : ILinkingReferralDoctorService
    {
        public void UpdateReferralDoctorInfo(ILinkingReferralDoctor referralDoctor)
        {
            if (!referralDoctor.LinkedContactGUID.HasValue) referralDoctor.LinkedContactGUID = Guid.NewGuid();
            LinkingStore.Keep("ReferralDoctor", referralDoctor.LinkedContactGUID.Value, referralDoctor);
        }
    }

    public class LinkingBankAccountService : ILinkingBankAccountService
    {
        public void UpdateBankAccountInfo(ILinkingBankAccount bankAccount)
        {
            if (!bankAccount.LinkedBankAccountGuid.HasValue) bankAccount.LinkedBankAccountGuid = Guid.NewGuid();
            LinkingStore.Keep("BankAccount", bankAccount.LinkedBankAccountGuid.Value, bankAccount);
        }
    }

    public class LinkingLetterHeadService : ILinkingLetterHeadService
    {
        public void UpdateLetterHeadInfo(ILinkingLetterHead letterHead)
        {
            if (!letterHead.LinkedLetterHeadGuid.HasValue) letterHead.LinkedLetterHeadGuid = Guid.NewGuid();
            LinkingStore.Keep("LetterHead", letterHead.LinkedLetterHeadGuid.Value, letterHead);
        }
    }

    public class LinkingEmailSmsTemplateService : ILinkingEmailSmsTemplateService
    {
        public void UpdateEmailSmsTemplateInfo(ILinkingEmailSmsTemplate template)
        {
            if (!template.LinkedEmailSmsTemplateGuid.HasValue) template.LinkedEmailSmsTemplateGuid = Guid.NewGuid();
            LinkingStore.Keep("EmailSmsTemplate", template.LinkedEmailSmsTemplateGuid.Value, template);
        }
    }

    /// <summary>
    /// The practice has one set of settings, kept under the key "Settings".
    /// </summary>
    public class LinkingEmailSmsSettingsService : ILinkingEmailSmsSettingsService
    {
        public void UpdateEmailSmsSettingsInfo(string smsUserName, string smsPassword, bool smsUseProxy, string smsProxyHostname,
            string smsProxyPort, bool smsProxyUseDefaultCredentials, string smsProxyUsername, string smsProxyPassword,
            string smsProxyDomain, string emailServer, int emailServerPort, string emailSender, string emailPassword,
            string emailTitle, string emailReply, string displayEmailSender, bool emailUseSSL,
            bool emailUseDefaultCredentials, bool emailShowOnMainScreen, int maxSizeOfAttach)
        {
            LinkingStore.Keep("EmailSmsSettings", "Settings", new
            {
                smsUserName, smsPassword, smsUseProxy, smsProxyHostname, smsProxyPort, smsProxyUseDefaultCredentials,
                smsProxyUsername, smsProxyPassword, smsProxyDomain, emailServer, emailServerPort, emailSender,
                emailPassword, emailTitle, emailReply, displayEmailSender, emailUseSSL, emailUseDefaultCredentials,
                emailShowOnMainScreen, maxSizeOfAttach
            });
        }
    }

    /// <summary>
    /// A finalized visit is kept under the linked patient's GUID.
    /// </summary>
    public class LinkingFinalizeVisitService : ILinkingFinalizeVisitService
    {
        public void UpdateFinalizeVisitInfo(string addedItems, Guid? accountTypeGuid, string comment, Guid medinetPatientGuid, Guid? linkedCreatedGUID)
        {
            LinkingStore.Keep("FinalizeVisit", medinetPatientGuid, new { addedItems, accountTypeGuid, comment, medinetPatientGuid, linkedCreatedGUID });
        }
    }

    /// <summary>
    /// Answers with the held waiting-room rows of the given doctor, or of every doctor when none is
    /// given.
    /// </summary>
    public class LinkingWaitingRoomService : ILinkingWaitingRoomService
    {
        public IList<ILinkingWaitingRoomView> GetPracnetWaitingRoomViews(Guid? doctorContactGuid)
        {
            return LinkingStore.Records<LinkingWaitingRoomView>("WaitingRoom")
                .Where(x => !doctorContactGuid.HasValue || x.DoctorContactGuid == doctorContactGuid)
                .ToList<ILinkingWaitingRoomView>();
        }
    }

    public class LinkingMedicareItemService : ILinkingMedicareItemService
    {
        public IList<ILinkingMedicareItemView> GetPracnetMedicareItemViews()
        {
            return LinkingStore.Records<ILinkingMedicareItemView>("MedicareItem");
        }
    }
}
