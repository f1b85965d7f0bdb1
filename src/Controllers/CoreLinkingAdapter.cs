/*
 * Sends local changes to patients, relatives, referrals, addresses, users, businesses, staff,
 * locations, bank accounts, letterheads and message settings through the
 * LinkingMedinetAdapterService classes, and reads waiting-room and item views back from them. Most
 * entry points that call a service first check the same GlobalInfo flags, and they do nothing
 * unless IsLinkToP2k is false and both EnableLinkFileProcessor and IsNewLinkingByAdapter are true.
 * Before an object is sent, it gets a LinkCode ("A" or "U"), and UpdateLinkingObjectAuditInfo maps
 * its created, updated and deleted user GUIDs to PracnetUserGuid values. That step throws when any
 * of those users has no PracnetUserGuid. Local GUIDs of related contacts and locations become
 * linked GUIDs through no-tracking batch lookups on the linking views. Many failures are shown to
 * the user in a MessageBox rather than returned.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Windows.Forms;
using Talmevik.Common;
using Talmevik.Core.Dal;
using Talmevik.Security;
using Talmevik.Security.Data.DAL;

// ReSharper disable CheckNamespace
namespace Talmevik.Core.Dal.Controllers
	// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Stateless static helpers. Every database read goes through ContextManager.Instance.Context
    /// or CoreCommon.Instance.CoreContext, and every send creates a new adapter service instance
    /// for each call, so nothing is cached between calls.
    /// </summary>
    public static class CoreLinkingAdapter
    {
        /// <summary>
        /// Gets the security user views.
        /// </summary>
        /// <param name="guids">The guids.</param>
        /// <returns></returns>
        public static IList<SecurityUserView> GetSecurityUserViews(IList<Guid> guids)
        {
            // An empty or null input returns an empty list without touching the database, so
            // callers can pass a list that filtering may have emptied, and they never get null
            // back.
            if (guids == null || !guids.Any())
            {
                return new List<SecurityUserView>();
            }

            // LINQ to Entities turns guids.Contains into one IN query, so a single round trip
            // fetches every requested user; GUIDs with no matching row are simply absent from the
            // result.
            var result = ContextManager.Instance.Context.SecurityUserViews.Where(x => guids.Contains(x.UserGUID)) as ObjectQuery<SecurityUserView>;
            // NoTracking keeps the returned views out of the context's change tracker, so reading
            // them here never makes them part of a later save. The setting is applied only when
            // the cast to ObjectQuery succeeds.
            if (result != null) result.MergeOption = MergeOption.NoTracking;
            return result.ToList();
        }

        /// <summary>
        /// Gets the linking contact guids.
        /// </summary>
        /// <param name="guids">The guids.</param>
        /// <returns></returns>
        public static IList<LinkingContactView> GetLinkingContactGuidViews(IList<Guid> guids)
        {
            // Same empty-input shortcut as GetSecurityUserViews, so an empty list of contacts
            // costs no query.
            if (guids == null || !guids.Any())
            {
                return new List<LinkingContactView>();
            }

			// Matches on the local ContactGuid. Callers then read PracnetContactGuid from each
			// returned row to get the linked contact.
			var result = CoreCommon.Instance.CoreContext.LinkingContactViews.Where(x => guids.Contains(x.ContactGuid)) as ObjectQuery<LinkingContactView>;
            // No tracking, for the same reason as in GetSecurityUserViews: these rows are only
            // read to copy GUIDs.
            if (result != null) result.MergeOption = MergeOption.NoTracking;
            return result.ToList();
        }

        /// <summary>
        /// Batch lookup of doctor location views keyed by LocationGUID. UpdatePracnetDoctorStaff
        /// uses it to turn payee provider GUIDs into LinkedWithLocationGuid values. Null or empty
        /// input returns an empty list with no query.
        /// </summary>
        public static IList<LinkingDoctorLocationView> GetLinkingDoctorLocationViews(IList<Guid> guids)
        {
            if (guids == null || !guids.Any())
            {
                return new List<LinkingDoctorLocationView>();
            }

            // One IN query for all requested location GUIDs; locations without a view row are left
            // out of the result.
            var result = CoreCommon.Instance.CoreContext.LinkingDoctorLocationViews.Where(x => guids.Contains(x.LocationGUID)) as ObjectQuery<LinkingDoctorLocationView>;
            if (result != null) result.MergeOption = MergeOption.NoTracking;
            return result.ToList();
        }

        /// <summary>
        /// Gets the linking contact guid view.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        /// <returns></returns>
        public static LinkingContactView GetLinkingContactGuidView(Guid guid)
        {
			// Single-contact variant of GetLinkingContactGuidViews. It returns the first matching
			// view or null, and the GetPracnetLinkedContactGuid overloads build on it.
			var result = CoreCommon.Instance.CoreContext.LinkingContactViews.Where(x => x.ContactGuid == guid) as ObjectQuery<LinkingContactView>;
            if (result != null) result.MergeOption = MergeOption.NoTracking;
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Updates the linking medinet patients.
        /// </summary>
        /// <param name="patients">The patients.</param>
        /// <param name="isNewPatient">if set to <c>true</c> [is new patient].</param>
        /// <param name="logger">The logger.</param>
        public static void UpdateLinkingMedinetPatients(IList<Patient> patients, bool isNewPatient, log4net.ILog logger)
        {
            // A null or empty list is a no-op, so no service is created and nothing is logged.
            if (patients == null || !patients.Any())
            {
                return;
            }

            // The try wraps the whole loop, so an exception that escapes one patient's update
            // stops the remaining patients. It is then shown and, when a logger is given, logged
            // once.
            try
            {
                foreach (Patient patient in patients)
                {
                    // The batch path has no removed relatives, referrals or addresses to report,
                    // so all three lists are passed as null and only each patient's current
                    // children are sent.
                    UpdateLinkingPracnetPatient(patient, null, null, null, isNewPatient, logger);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // logger is optional. With a null logger the failure is only shown in the
                // MessageBox.
                if (logger != null)
                {
                    logger.Error("Export Patients Information Failed: ", ex);
                }
            }
        }

        /// <summary>
        /// Updates the linking pracnet patient.
        /// </summary>
        /// <param name="patient">The patient.</param>
        public static void UpdateLinkingPracnetPatient(Patient patient,
            IList<Relative> justRemovedFamilyRelativeObjs,
            IList<ReferralDetail> justRemovedReferralDetailObjs,
            IList<ContactAddress> justRemovedContactAddressObjs,
            bool isNewPatient,
            log4net.ILog logger)
        {
            // The flag checks sit outside the try, so a caller that passes a null patient, or runs
            // with linking off, gets a silent return.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || patient == null)
            {
                return;
            }

            try
            {
                // One patient service instance is used for this call. The relationship, referral
                // and address services are created later inside their own helpers.
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingPatientService medinetPatient = new Talmevik.LinkingMedinetAdapterService.LinkingPatientService();
                IList<Guid> userGuids = new List<Guid>();
                // Collects every user who created, updated or deleted the patient or any of its
                // current relatives and referral details. All of them are checked in one query
                // before anything is changed or sent.
                GetUserGuidsFromCreatedDeletedAndUpdatedInfo(patient, ref userGuids);
                foreach (Relative justRemovedFamilyRelativeObj in patient.Relatives)
                {
                    GetUserGuidsFromCreatedDeletedAndUpdatedInfo(justRemovedFamilyRelativeObj, ref userGuids);
                }
                foreach (ReferralDetail justRemovedReferralDetailObj in patient.ReferralDetails)
                {
                    GetUserGuidsFromCreatedDeletedAndUpdatedInfo(justRemovedReferralDetailObj, ref userGuids);
                }
                // Example: if the patient was created by user A and a referral was updated by user
                // B, both GUIDs go into one query. If B's view has no PracnetUserGuid, the method
                // stops with a warning naming B.
                IList<SecurityUserView> securityUserViews = GetSecurityUserViews(userGuids);
                // This check runs before LinkCode or any linked GUID is set, so an unsynchronized
                // user leaves the patient untouched and nothing is sent.
                if (securityUserViews.Any(x => !x.PracnetUserGuid.HasValue))
                {
                    // Aggregate has no seed, but the Any check above guarantees at least one name.
                    // Two names "ann" and "bob" give "[ann, bob]".
                    var missingUsers = "[" +
                                       securityUserViews.Where(x => !x.PracnetUserGuid.HasValue).Select(x => x.UserName).
                                           Aggregate((a, b) => a + ", " + b) + "]";
                    MessageBox.Show("The users from Medinet " + missingUsers + " have not been synchronized with Pracnet.", "Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                // isNewPatient decides the code: true gives "A" and false gives "U". The code is
                // set before the audit mapping and before the patient is sent.
                patient.LinkCode = isNewPatient ? "A" : "U";
                // UpdateLinkingObjectAuditInfo throws if a user is unsynchronized. That case was
                // already rejected above, so a throw here would reach the catch below and show its
                // message.
                UpdateLinkingObjectAuditInfo(patient);

                UpdateLinkingMedicareCards(patient);

                // A relative takes part if it is not deleted, or if it is deleted but already has
                // a PracnetPatientRelationshipGuid, so that the deletion can still be sent.
                // Relatives without a RelativeGUID have no contact to look up and are left out.
                var linkedRelativeGuids = patient.Relatives.Where(x => !x.DeletedDate.HasValue || x.PracnetPatientRelationshipGuid.HasValue)
                                                  .Where(x => x.RelativeGUID.HasValue).Select(x => x.RelativeGUID.Value).ToList();
                List<Guid> linkedContactGuids = new List<Guid>();
                if (linkedRelativeGuids.Any())
                {
                    linkedContactGuids.AddRange(linkedRelativeGuids);
                }
                // The patient's own flags and contact notes are copied into the fields the adapter
                // reads. This happens before UpdatePatientInfo, so the service gets current
                // values.
                patient.HasConcessionCard = patient.MedicarePlus;
                patient.HasEFTRegistered = patient.EFT;

                patient.NextOfKinNote = patient.NextOfKinContact;
                patient.EmergencyNote = patient.EmergencyContact;
                patient.IsEmergencyEqualsNOK = patient.SameAsEmergencyContact;

                // The next-of-kin, emergency and payer contacts are added to the same list as the
                // relatives, so one GetLinkingContactGuidViews query resolves them all. Duplicates
                // in the list do not change the IN query.
                if (patient.NextOfKinGUID.HasValue)
                {
                    linkedContactGuids.Add(patient.NextOfKinGUID.Value);
                }
                if (patient.EmergencyGUID.HasValue)
                {
                    linkedContactGuids.Add(patient.EmergencyGUID.Value);
                }
                if (patient.PayerGUID.HasValue)
                {
                    linkedContactGuids.Add(patient.PayerGUID.Value);
                }
                // guidViews is also passed on to UpdateLinkingFamilyRelations, so relatives are
                // resolved from this same lookup.
                var guidViews = GetLinkingContactGuidViews(linkedContactGuids);
                // When NextOfKinGUID is set but has no view row, LinkedNextOfKinGUID keeps its
                // earlier value. Only a missing NextOfKinGUID clears it to null.
                if (patient.NextOfKinGUID.HasValue)
                {
                    var nextKinGuid = guidViews.FirstOrDefault(x => x.ContactGuid == patient.NextOfKinGUID.Value);
                    if (nextKinGuid != null)
                    {
                        patient.LinkedNextOfKinGUID = nextKinGuid.PracnetContactGuid;
                    }
                }
                else
                {
                    patient.LinkedNextOfKinGUID = null;
                }
                // The emergency contact follows the same rule: if it is unresolved the old link is
                // kept, and if it is absent the link is cleared.
                if (patient.EmergencyGUID.HasValue)
                {
                    var emergencyGuid = guidViews.FirstOrDefault(x => x.ContactGuid == patient.EmergencyGUID.Value);
                    if (emergencyGuid != null)
                    {
                        patient.LinkedEmergencyGUID = emergencyGuid.PracnetContactGuid;
                    }
                }
                else
                {
                    patient.LinkedEmergencyGUID = null;
                }
                // The payer follows the same rule: if it is unresolved the old link is kept, and
                // if it is absent the link is cleared.
                if (patient.PayerGUID.HasValue)
                {
                    var payerGuid = guidViews.FirstOrDefault(x => x.ContactGuid == patient.PayerGUID.Value);
                    if (payerGuid != null)
                    {
                        patient.LinkedPayerGUID = payerGuid.PracnetContactGuid;
                    }
                }
                else
                {
                    patient.LinkedPayerGUID = null;
                }
                // The IHI fields are copied from HI only when HI exists. Otherwise the patient's
                // existing IHI values are sent unchanged.
                if (patient.HI != null)
                {
                    patient.IHINumber = patient.HI.IHINumber;
                    patient.IHINumberStatus = patient.HI.IHINumberStatus;
                    patient.IHIRecordStatus = patient.HI.IHIRecordStatus;
                    patient.IHIAssignedDate = patient.HI.AssignedDate;
                }

                // The patient is sent before its children. The referral and address helpers below
                // skip all their work when patient.PracnetContactGuid has no value.
                medinetPatient.UpdatePatientInfo(patient);

                // The three child updates run in this order. An exception from the referral step,
                // which has no try of its own, skips the address step and lands in the catch
                // below.
                UpdateLinkingFamilyRelations(patient, guidViews, justRemovedFamilyRelativeObjs);
                UpdateLinkingReferalRequests(patient, justRemovedReferralDetailObjs);
                UpdateLinkingContactAddresses(patient, justRemovedContactAddressObjs);
            }
            catch (Exception ex)
            {
                // Any failure after the user check ends here with only a message box. Changes made
                // to the patient object before the failure stay on it.
                MessageBox.Show(ex.Message);
            }
        }

        public static void UpdateLinkingFamilyRelations(Patient patient, IList<LinkingContactView> linkedContactInfo, IList<Relative> justRemovedRelativeObjs)
        {
            // Same flag and null guard as the patient update, so this method can also be called
            // directly.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || patient == null)
            {
                return;
            }

            // Uses the same relative filter as UpdateLinkingPracnetPatient, so the relatives sent
            // here are the ones whose contacts were resolved in linkedContactInfo.
            var relatives = patient.Relatives.Where(x => !x.DeletedDate.HasValue || x.PracnetPatientRelationshipGuid.HasValue).ToList();
            if (relatives.Any())
            {
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingPatientRelationshipService medinetRelatives = new Talmevik.LinkingMedinetAdapterService.LinkingPatientRelationshipService();
                foreach (Relative relative in relatives)
                {
                    // UpdatedDate and UpdatedGUID are stamped with the current user before
                    // UpdateLinkingObjectAuditInfo runs, so the linked updated-user GUID reflects
                    // who is sending now.
                    relative.UpdatedDate = DateTime.Now;
                    relative.UpdatedGUID = GlobalInfo.GetUserGuid();
                    UpdateLinkingObjectAuditInfo(relative);

                    // When no view matches RelativeGUID, LinkedRelativeGUID keeps its earlier
                    // value.
                    var guidView = linkedContactInfo.FirstOrDefault(x => x.ContactGuid == relative.RelativeGUID);
                    if (guidView != null)
                    {
                        relative.LinkedRelativeGUID = guidView.PracnetContactGuid;
                    }
                    relative.LinkedPatientGUID = patient.PracnetContactGuid;
                    // A relative that already has a PracnetPatientRelationshipGuid is sent as "U".
                    // Otherwise it is sent as "A".
                    relative.LinkCode = relative.PracnetPatientRelationshipGuid.HasValue ? "U" : "A";
                    // The try is per relative, so one failed send shows a message and the loop
                    // moves on to the next relative.
                    try
                    {
                        medinetRelatives.UpdatePatientRelationshipInfo(relative);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // Removed relatives are sent separately, with a new service instance, so their
            // deletion is recorded on the linked side.
            if (justRemovedRelativeObjs != null && justRemovedRelativeObjs.Any())
            {
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingPatientRelationshipService medinetRelatives = new Talmevik.LinkingMedinetAdapterService.LinkingPatientRelationshipService();
                foreach (Relative justRemovedRelativeObj in justRemovedRelativeObjs)
                {
                    // DeletedDate and DeletedGUID are stamped before the audit mapping, so
                    // LinkedDeletedGUID is set to the current user's linked GUID.
                    justRemovedRelativeObj.DeletedDate = DateTime.Now;
                    justRemovedRelativeObj.DeletedGUID = GlobalInfo.GetUserGuid();
                    // LinkedRelativeGUID starts as Guid.Empty and is overwritten only when
                    // linkedContactInfo has a row for this relative. A removed relative that was
                    // not in the lookup is sent with Guid.Empty.
                    justRemovedRelativeObj.LinkedRelativeGUID = Guid.Empty;
                    UpdateLinkingObjectAuditInfo(justRemovedRelativeObj);

                    var guidView = linkedContactInfo.FirstOrDefault(x => x.ContactGuid == justRemovedRelativeObj.RelativeGUID);
                    if (guidView != null)
                    {
                        justRemovedRelativeObj.LinkedRelativeGUID = guidView.PracnetContactGuid;
                    }
                    justRemovedRelativeObj.LinkedPatientGUID = patient.PracnetContactGuid;
                    // A removed relative with no PracnetPatientRelationshipGuid is still sent with
                    // code "A". Only the relationship GUID decides the code, not the removal.
                    justRemovedRelativeObj.LinkCode = justRemovedRelativeObj.PracnetPatientRelationshipGuid.HasValue ? "U" : "A";
                    try
                    {
                        medinetRelatives.UpdatePatientRelationshipInfo(justRemovedRelativeObj);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the linking medicare cards.
        /// </summary>
        /// <param name="patient">The patient.</param>
        private static void UpdateLinkingMedicareCards(Patient patient)
        {
        }

        /// <summary>
        /// Updates the linking reference requests.
        /// </summary>
        /// <param name="patient">The patient.</param>
        public static void UpdateLinkingReferalRequests(Patient patient, IList<ReferralDetail> justRemovedReferralDetailObjs)
        {
            // Nothing is sent unless the patient already has a PracnetContactGuid, because every
            // referral needs it for LinkedPatientGUID.
            if (patient == null || !patient.PracnetContactGuid.HasValue)
            {
                return;
            }
            if (patient.ReferralDetails != null && patient.ReferralDetails.Any())
            {
                IList<Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingReferalRequest> linkedReferral = new List<Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingReferalRequest>();
                foreach (ReferralDetail referralDetail in patient.ReferralDetails)
                {
                    // Every current referral gets a new update stamp, even one that is not sent
                    // because its doctor is unlinked.
                    referralDetail.UpdatedDate = DateTime.Now;
                    referralDetail.UpdatedGUID = GlobalInfo.GetUserGuid();

                    // Only referrals whose doctor has a PracnetContactGuid are added to the batch.
                    // Example: of three referrals where one doctor is unlinked, two are sent.
                    if (referralDetail.Doctor != null && referralDetail.Doctor.PracnetContactGuid.HasValue)
                    {
                        referralDetail.LinkCode = referralDetail.PracnetRefRequestGuid.HasValue ? "U" : "A";
                        referralDetail.LinkedPatientGUID = patient.PracnetContactGuid.Value;
                        referralDetail.LinkedReferDocGUID = referralDetail.Doctor.PracnetContactGuid;
                        UpdateLinkingObjectAuditInfo(referralDetail);
                        linkedReferral.Add(referralDetail);
                    }
                }
                // The batch is sent in one call even if no referral qualified. There is no try
                // here, so a failure goes to the caller.
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingReferalRequestService medinetReferalRequest = new Talmevik.LinkingMedinetAdapterService.LinkingReferalRequestService();
                medinetReferalRequest.UpdateReferalRequestInfo(linkedReferral);
            }

            if (justRemovedReferralDetailObjs != null && justRemovedReferralDetailObjs.Any())
            {
                IList<Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingReferalRequest> justRemovedLinkedReferral = new List<Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingReferalRequest>();
                foreach (ReferralDetail justRemovedReferralDetail in justRemovedReferralDetailObjs)
                {
                    // Removed referrals are stamped as deleted by the current user and then sent
                    // as a second batch.
                    justRemovedReferralDetail.DeletedDate = DateTime.Now;
                    justRemovedReferralDetail.DeletedGUID = GlobalInfo.GetUserGuid();
                    // LinkedReferDocGUID defaults to Guid.Empty and is replaced only when the
                    // doctor is linked. Unlike current referrals, removed ones are always included
                    // in the batch.
                    justRemovedReferralDetail.LinkedReferDocGUID = Guid.Empty;

                    // A removed referral with no PracnetRefRequestGuid is sent as "A". Otherwise
                    // it is sent as "U".
                    justRemovedReferralDetail.LinkCode = justRemovedReferralDetail.PracnetRefRequestGuid.HasValue ? "U" : "A";
                    justRemovedReferralDetail.LinkedPatientGUID = patient.PracnetContactGuid.Value;
                    if (justRemovedReferralDetail.Doctor != null && justRemovedReferralDetail.Doctor.PracnetContactGuid.HasValue)
                    {
                        justRemovedReferralDetail.LinkedReferDocGUID = justRemovedReferralDetail.Doctor.PracnetContactGuid;
                    }
                    // The audit mapping runs after the deleted stamp is set. A user without a
                    // PracnetUserGuid throws here and stops the rest of the batch.
                    UpdateLinkingObjectAuditInfo(justRemovedReferralDetail);
                    justRemovedLinkedReferral.Add(justRemovedReferralDetail);
                }
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingReferalRequestService medinetRefeRequest = new Talmevik.LinkingMedinetAdapterService.LinkingReferalRequestService();
                medinetRefeRequest.UpdateReferalRequestInfo(justRemovedLinkedReferral);
            }
        }

        /// <summary>
        /// Updates the linking contact addresses.
        /// </summary>
        public static void UpdateLinkingContactAddresses(Patient patient, IList<ContactAddress> justRemovedContactAddressObjs)
        {
            // As with referrals, addresses are sent only when the patient has a PracnetContactGuid
            // to link them to.
            if (patient == null || !patient.PracnetContactGuid.HasValue)
            {
                return;
            }

            if (patient.OtherAddresses != null && patient.OtherAddresses.Any())
            {
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingContactAddressService medinetContactAddress = new Talmevik.LinkingMedinetAdapterService.LinkingContactAddressService();
                foreach (ContactAddress contactAddress in patient.OtherAddresses)
                {
                    // Each address gets an update stamp before the audit mapping, so the linked
                    // updated-user GUID is the current user's.
                    contactAddress.UpdatedDate = DateTime.Now;
                    contactAddress.UpdatedGUID = GlobalInfo.GetUserGuid();

                    // An address that already has a PracnetContactAddressGuid is sent as "U".
                    // Otherwise it is sent as "A".
                    contactAddress.LinkCode = contactAddress.PracnetContactAddressGuid.HasValue ? "U" : "A";
                    contactAddress.LinkedContactGUID = patient.PracnetContactGuid.Value;
                    // UpdateLinkingObjectAuditInfo runs outside the try, so an unsynchronized user
                    // throws out of this method.
                    UpdateLinkingObjectAuditInfo(contactAddress);
                    // Send failures are discarded so the remaining addresses are still sent.
                    // Nothing is shown or logged for them.
                    try
                    {
                        medinetContactAddress.UpdateContactAddressInfo(contactAddress);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (justRemovedContactAddressObjs != null && justRemovedContactAddressObjs.Any())
            {
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingContactAddressService medinetContactAddress = new Talmevik.LinkingMedinetAdapterService.LinkingContactAddressService();
                foreach (ContactAddress justRemovedContactAddressObj in justRemovedContactAddressObjs)
                {
                    // Removed addresses are stamped as deleted by the current user and sent one at
                    // a time, with the same per-address handling of send failures.
                    justRemovedContactAddressObj.DeletedDate = DateTime.Now;
                    justRemovedContactAddressObj.DeletedGUID = GlobalInfo.GetUserGuid();


                    // The code depends only on PracnetContactAddressGuid, so a removed address
                    // that was never linked is sent as "A".
                    justRemovedContactAddressObj.LinkCode = justRemovedContactAddressObj.PracnetContactAddressGuid.HasValue ? "U" : "A";
                    justRemovedContactAddressObj.LinkedContactGUID = patient.PracnetContactGuid.Value;
                    UpdateLinkingObjectAuditInfo(justRemovedContactAddressObj);
                    try
                    {
                        medinetContactAddress.UpdateContactAddressInfo(justRemovedContactAddressObj);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Gets the user guids from created deleted and updated info.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="result">The result.</param>
        public static void GetUserGuidsFromCreatedDeletedAndUpdatedInfo(Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingAuditable obj, ref IList<Guid> result)
        {
            // result is passed by ref so that a null list can be replaced with a new one. The
            // caller then sees that list after the call.
            if (result == null)
            {
                result = new List<Guid>();
            }
            // A null object adds nothing, but result is still non-null afterwards.
            if (obj == null)
            {
                return;
            }
            // An empty created GUID is skipped. Each GUID is added once. Example: created = A,
            // updated = A, deleted = B adds only A and B.
            if (!Guid.Empty.Equals(obj.RecordCreatedGUID) && !result.Contains(obj.RecordCreatedGUID))
            {
                result.Add(obj.RecordCreatedGUID);
            }
            // Updated and deleted GUIDs are optional, so only present values are added, each after
            // a duplicate check against the whole list.
            if (obj.UpdatedGUID.HasValue && !result.Contains(obj.UpdatedGUID.Value))
            {
                result.Add(obj.UpdatedGUID.Value);
            }
            if (obj.DeletedGUID.HasValue && !result.Contains(obj.DeletedGUID.Value))
            {
                result.Add(obj.DeletedGUID.Value);
            }
        }

        /// <summary>
        /// Updates the linking object audit info.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public static void UpdateLinkingObjectAuditInfo(Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingAuditable obj)
        {
            // A null object is ignored, so callers can pass optional children without checking
            // them.
            if (obj == null)
            {
                return;
            }
            // Unlike GetUserGuidsFromCreatedDeletedAndUpdatedInfo, the created GUID is added even
            // when it is Guid.Empty. Updated and deleted GUIDs are added only when present and not
            // already in the list.
            IList<Guid> userGuids = new List<Guid>();
            userGuids.Add(obj.RecordCreatedGUID);
            if (obj.UpdatedGUID.HasValue && !userGuids.Contains(obj.UpdatedGUID.Value))
            {
                userGuids.Add(obj.UpdatedGUID.Value);
            }
            if (obj.DeletedGUID.HasValue && !userGuids.Contains(obj.DeletedGUID.Value))
            {
                userGuids.Add(obj.DeletedGUID.Value);
            }
            // One query resolves every user this object refers to. A GUID with no row in
            // SecurityUserViews drops out silently, and its linked field is left unchanged below.
            var securityUserViews = GetSecurityUserViews(userGuids);
            // Any referenced user without a PracnetUserGuid makes the whole object fail. The
            // exception goes to the caller, and none of the linked user GUIDs are changed.
            if (securityUserViews.Any(x => !x.PracnetUserGuid.HasValue))
            {
                // This uses the same non-empty Aggregate join as the patient check, so one missing
                // user "ann" gives "[ann]".
                var missingUsers = "[" +
                                    securityUserViews.Where(x => !x.PracnetUserGuid.HasValue).Select(x => x.UserName).
                                        Aggregate((a, b) => a + ", " + b) + "]";
                throw new Exception("The users from Pracnet " + missingUsers + " have not been synchronized with Medinet.");
            }
            // Each linked field is set only when its user row was found, so a missing row leaves
            // the earlier LinkedCreatedGUID, LinkedUpdatedGUID or LinkedDeletedGUID in place.
            var createdUser = securityUserViews.FirstOrDefault(x => x.UserGUID == obj.RecordCreatedGUID);
            if (createdUser != null)
            {
                obj.LinkedCreatedGUID = createdUser.PracnetUserGuid;
            }
            if (obj.UpdatedGUID.HasValue)
            {
                var updatedUser = securityUserViews.FirstOrDefault(x => x.UserGUID == obj.UpdatedGUID.Value);
                if (updatedUser != null)
                {
                    obj.LinkedUpdatedGUID = updatedUser.PracnetUserGuid;
                }
            }
            if (obj.DeletedGUID.HasValue)
            {
                var deletedUser = securityUserViews.FirstOrDefault(x => x.UserGUID == obj.DeletedGUID.Value);
                if (deletedUser != null)
                {
                    obj.LinkedDeletedGUID = deletedUser.PracnetUserGuid;
                }
            }
        }

        /// <summary>
        /// Gets the pracnet contact GUID.
        /// </summary>
        /// <param name="pracnetGuid">The pracnet GUID.</param>
        /// <returns></returns>
        public static Guid? GetPracnetLinkedContactGuid(Guid? pracnetGuid)
        {
            // The nullable overload returns null for a missing input without running a query.
            // Otherwise it hands off to the non-nullable overload.
            if (pracnetGuid.HasValue)
            {
                return GetPracnetLinkedContactGuid(pracnetGuid.Value);
            }
            return null;
        }

        /// <summary>
        /// Gets the pracnet linked contact GUID.
        /// </summary>
        /// <param name="pracnetGuid">The pracnet GUID.</param>
        /// <returns></returns>
        public static Guid? GetPracnetLinkedContactGuid(Guid pracnetGuid)
        {
            // Looks up the view for this local contact GUID. The result is null both when no view
            // exists and when the view has no PracnetContactGuid.
            var linkedguid = GetLinkingContactGuidView(pracnetGuid);
            if (linkedguid != null)
            {
                return linkedguid.PracnetContactGuid;
            }
            return null;
        }

        /// <summary>
        /// Updates the pracnet user patient.
        /// </summary>
        /// <param name="userPatient">The user patient.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        public static void UpdatePracnetUserPatient(DoctorPatientRight userPatient, bool isNew)
        {
            // Same flag and null guard used by the other send methods.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || userPatient == null)
            {
                return;
            }
            // LinkCode and the audit mapping come before the patient lookup. A throw from
            // UpdateLinkingObjectAuditInfo is not caught here and goes to the caller.
            userPatient.LinkCode = isNew ? "A" : "U";
            UpdateLinkingObjectAuditInfo(userPatient);
            // PatientGuid is passed to the nullable overload, so a missing PatientGuid gives a
            // null link and ends with the warning below.
            userPatient.LinkedPatientGUID = GetPracnetLinkedContactGuid(userPatient.PatientGuid);

            // Without a linked patient the right is not sent. The user sees a warning, and
            // LinkCode and the audit fields set above stay on the object.
            if (!userPatient.LinkedPatientGUID.HasValue)
            {
                MessageBox.Show("Cannot found the linked patient on Medinet.", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

            // A right with no UserGuid, or whose user is not found by UserManager.FindByPK, is
            // sent with whatever LinkedUserGUID it already had.
            if (userPatient.UserGuid.HasValue)
            {
                var securityUser = Talmevik.Security.UserManager.FindByPK(userPatient.UserGuid.Value);
                if (securityUser != null)
                {
                    userPatient.LinkedUserGUID = securityUser.PracnetUserGuid;

                    // A user who exists but has no PracnetUserGuid stops the send with a warning.
                    if (!userPatient.LinkedUserGUID.HasValue)
                    {
                        MessageBox.Show("Cannot found the linked user on Medinet.", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingUserPatientService medinetPatientRight = new Talmevik.LinkingMedinetAdapterService.LinkingUserPatientService();
            medinetPatientRight.UpdateUserPatientInfo(userPatient);
        }

        /// <summary>
        /// Updates the pracnet security user.
        /// </summary>
        /// <param name="securityUser">The security user.</param>
        /// <param name="isNewUser">if set to <c>true</c> [is new user].</param>
        public static void UpdatePracnetSecurityUser(User securityUser, bool isNewUser)
        {
            // Same guard as the other send methods. A null user is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || securityUser == null)
            {
                return;
            }
            securityUser.LinkCode = isNewUser ? "A" : "U";
            UpdateLinkingObjectAuditInfo(securityUser);
            // ReferGUID is resolved through the contact views. A user whose contact is not linked
            // is not sent.
            securityUser.LinkedContactGUID = GetPracnetLinkedContactGuid(securityUser.ReferGUID);
            if (!securityUser.LinkedContactGUID.HasValue)
            {
                MessageBox.Show("Cannot found the linked doctor/staff on Medinet.", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingSecurityUserService medinetSecurityUser = new Talmevik.LinkingMedinetAdapterService.LinkingSecurityUserService();
            medinetSecurityUser.UpdateSecurityUserInfo(securityUser);
        }

        /// <summary>
        /// Updates the pracnet business.
        /// </summary>
        /// <param name="business">The business.</param>
        /// <param name="isNewUser">if set to <c>true</c> [is new user].</param>
        public static void UpdatePracnetBusiness(Business business, bool isNewUser)
        {
            // Same guard as the other send methods. A null business is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || business == null)
            {
                return;
            }
            business.LinkCode = isNewUser ? "A" : "U";
            UpdateLinkingObjectAuditInfo(business);
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingBusinessService medinetBusiness = new Talmevik.LinkingMedinetAdapterService.LinkingBusinessService();
            // The business is sent before PracnetBusinessGuid is checked. A business that still
            // has no PracnetBusinessGuid after this call stops before its addresses are sent.
            medinetBusiness.UpdateBusinessInfo(business);
            if (!business.PracnetBusinessGuid.HasValue)
            {
                MessageBox.Show("Cannot find the linked businesss on Medinet.", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            // ToList takes a snapshot of the addresses, and each one is audited, coded and sent in
            // turn. There is no try, so a failure stops the remaining addresses and goes to the
            // caller.
            IList<BusinessAddress> newAddresses = business.Addresses.ToList();
            Talmevik.LinkingMedinetAdapterContracts.BusinessContracts.ILinkingBusinessAddressService medinetBusinessAddress = new Talmevik.LinkingMedinetAdapterService.LinkingBusinessAddressService();
            foreach (BusinessAddress newAddress in newAddresses)
            {
                UpdateLinkingObjectAuditInfo(newAddress);
                // An address that already has a PracnetBusinessAddressGuid is sent as "U".
                // Otherwise it is sent as "A".
                newAddress.LinkCode = newAddress.PracnetBusinessAddressGuid.HasValue ? "U" : "A";
                medinetBusinessAddress.UpdateBusinessAddressInfo(newAddress);
            }
        }

        /// <summary>
        /// Converts the pracnet doctor to staff.
        /// </summary>
        /// <param name="doctorStaff">The doctor staff.</param>
        /// <param name="contactType">0: convert the doctor to staff, 1: convert staff to doctor, 2: convert to others</param>
        public static void ConvertPracnetDoctorToStaff(Staff doctorStaff, int contactType)
        {
            // Same guard as the other send methods. A null staff object is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || doctorStaff == null)
            {
                return;
            }
            // A conversion always changes an existing record, so the code is fixed at "U" whatever
            // the contact type is.
            doctorStaff.LinkCode = "U";
            UpdateLinkingObjectAuditInfo(doctorStaff);
            // The concrete service is created, ContactType is set from the caller's value, and the
            // call then goes through the ILinkingDoctorStaffService interface.
            Talmevik.LinkingMedinetAdapterService.LinkingDoctorStaffService medinetDoctorStaff = new Talmevik.LinkingMedinetAdapterService.LinkingDoctorStaffService();
            doctorStaff.ContactType = contactType;
            ((Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingDoctorStaffService)medinetDoctorStaff).UpdateDoctorStaffInfo(doctorStaff);
        }

        /// <summary>
        /// Updates the pracnet staff.
        /// </summary>
        /// <param name="doctorStaff">The doctor staff.</param>
        /// <param name="isNewUser">if set to <c>true</c> [is new user].</param>
        public static void UpdatePracnetDoctorStaff(Staff doctorStaff, bool isNewUser)
        {
            // Same guard as the other send methods. A null staff object is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || doctorStaff == null)
            {
                return;
            }
            doctorStaff.LinkCode = isNewUser ? "A" : "U";
            UpdateLinkingObjectAuditInfo(doctorStaff);
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingDoctorStaffService medinetDoctorStaff = new Talmevik.LinkingMedinetAdapterService.LinkingDoctorStaffService();
            // The staff record is sent before its locations. Locations are skipped when the
            // collection is null or empty.
            medinetDoctorStaff.UpdateDoctorStaffInfo(doctorStaff);
            if (doctorStaff.Locations != null && doctorStaff.Locations.Any())
            {
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingDoctorLocationService medinetDoctorLocation =
                    new Talmevik.LinkingMedinetAdapterService.LinkingDoctorLocationService();

                // All employee GUIDs and all payee provider GUIDs are collected first, so each
                // kind is resolved with one batch query instead of one query per location.
                var emmloyeeGuids = doctorStaff.Locations.Where(x => x.DocStaffGUID.HasValue)
                                               .Select(x => x.DocStaffGUID.Value).ToList();
                var payeeGuids = doctorStaff.Locations.Where(x => x.PayeeProviderGUID.HasValue)
                                            .Select(x => x.PayeeProviderGUID.Value).ToList();

                var contactViews = GetLinkingContactGuidViews(emmloyeeGuids);
                var locationViews = GetLinkingDoctorLocationViews(payeeGuids);
                foreach (Location doctorLocation in doctorStaff.Locations)
                {
                    // Each location is audited before it is coded and linked. An unsynchronized
                    // user throws out of this loop, and locations after it are not sent.
                    UpdateLinkingObjectAuditInfo(doctorLocation);
                    // A location that already has a PracnetDoctorLocationGuid is sent as "U".
                    // Otherwise it is sent as "A".
                    doctorLocation.LinkCode = doctorLocation.PracnetDoctorLocationGuid.HasValue ? "U" : "A";
                    if (contactViews != null && contactViews.Any())
                    {
                        if (doctorLocation.DocStaffGUID.HasValue)
                        {
                            // Only views that carry a PracnetContactGuid are accepted, so the
                            // .Value read below cannot hit a null. An unresolved employee leaves
                            // LinkedEmployeeGUID unchanged.
                            var contactView =
                                contactViews.FirstOrDefault(
                                    x =>
                                    x.PracnetContactGuid.HasValue &&
                                    x.ContactGuid == doctorLocation.DocStaffGUID.Value);
                            if (contactView != null)
                            {
                                doctorLocation.LinkedEmployeeGUID = contactView.PracnetContactGuid.Value;
                            }
                        }
                    }
                    if (locationViews != null && locationViews.Any())
                    {
                        if (doctorLocation.PayeeProviderGUID.HasValue)
                        {
                            // The payee provider maps through LinkingDoctorLocationViews. Only
                            // rows with a LinkedWithLocationGuid are accepted, so the .Value read
                            // is guarded.
                            var contactView =
                                locationViews.FirstOrDefault(
                                    x =>
                                    x.LinkedWithLocationGuid.HasValue &&
                                    x.LocationGUID == doctorLocation.PayeeProviderGUID.Value);
                            if (contactView != null)
                            {
                                doctorLocation.LinkedPayeeProviderGUID = contactView.LinkedWithLocationGuid.Value;
                            }
                        }
                    }
                    // LinkedBusinessGUID is set only when the business address, its business and
                    // that business's PracnetBusinessGuid are all present.
                    if (doctorLocation.BusinessAddress != null && doctorLocation.BusinessAddress.Business != null)
                    {
                        if (doctorLocation.BusinessAddress.Business.PracnetBusinessGuid.HasValue)
                        {
                            doctorLocation.LinkedBusinessGUID =
                                doctorLocation.BusinessAddress.Business.PracnetBusinessGuid.Value;
                        }
                    }
                    // LinkedBusinessAddressGUID comes from the address's own
                    // PracnetBusinessAddressGuid and stays unchanged when that is missing.
                    if (doctorLocation.BusinessAddress != null)
                    {
                        if (doctorLocation.BusinessAddress.PracnetBusinessAddressGuid.HasValue)
                        {
                            doctorLocation.LinkedBusinessAddressGUID =
                                doctorLocation.BusinessAddress.PracnetBusinessAddressGuid.Value;
                        }
                    }
                    // When a default letterhead exists, its PracnetLetterHeadGuid is copied even
                    // if it is null.
                    if (doctorLocation.DefaultLetterHead != null)
                    {
                        doctorLocation.LinkedDefaultLetterHeadGUID = doctorLocation.DefaultLetterHead.PracnetLetterHeadGuid;
                    }
                    
                    // Each location is sent on its own, with no try, so a failure stops the
                    // remaining locations.
                    medinetDoctorLocation.UpdateDoctorLocationInfo(doctorLocation);
                }
            }
        }

        /// <summary>
        /// Updates the pracnet referral doctor.
        /// </summary>
        /// <param name="refDoctor">The referral doctor.</param>
        /// <param name="isNewUser">if set to <c>true</c> [is new user].</param>
        public static void UpdatePracnetReferralDoctor(RefDoctor refDoctor, bool isNewUser)
        {
            // Same guard as the other send methods. A null referral doctor is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || refDoctor == null)
            {
                return;
            }
            refDoctor.LinkCode = isNewUser ? "A" : "U";
            UpdateLinkingObjectAuditInfo(refDoctor);
            Talmevik.LinkingMedinetAdapterService.LinkingReferralDoctorService medinetReferralDoctor = new Talmevik.LinkingMedinetAdapterService.LinkingReferralDoctorService();
            // A missing AttentionGUID, or one that cannot be resolved, sets LinkedAttentionGUID to
            // null rather than stopping the send.
            refDoctor.LinkedAttentionGUID = GetPracnetLinkedContactGuid(refDoctor.AttentionGUID);
            ((Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingReferralDoctorService)medinetReferralDoctor).UpdateReferralDoctorInfo(refDoctor);
        }

        /// <summary>
        /// Updates the pracnet bank accounts.
        /// </summary>
        /// <param name="newBankAccounts">The new bank accounts.</param>
        /// <param name="modifiedBankAccounts">The modified bank accounts.</param>
        public static void UpdatePracnetBankAccounts(IList<BankAccount> newBankAccounts, IList<BankAccount> modifiedBankAccounts)
        {
            // This guard covers only the flags. Null lists are handled just below.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter)
            {
                return;
            }

            // The method returns early only when both lists are null or empty. One non-empty list
            // is enough to go on.
            if ((newBankAccounts == null || !newBankAccounts.Any()) && (modifiedBankAccounts == null || !modifiedBankAccounts.Any()))
            {
                return;
            }

            try
            {
                // New accounts are always sent as "A", whatever link GUID they carry.
                if (newBankAccounts != null && newBankAccounts.Any())
                {
                    Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingBankAccountService medinetBankAccount = new Talmevik.LinkingMedinetAdapterService.LinkingBankAccountService();
                    foreach (var newBankAccount in newBankAccounts)
                    {
                        newBankAccount.LinkCode = "A";
                        UpdateLinkingObjectAuditInfo(newBankAccount);
                        medinetBankAccount.UpdateBankAccountInfo(newBankAccount);
                    }
                }

                // Modified accounts are always sent as "U". One try covers both loops, so a
                // failure in the new list also skips every modified account.
                if (modifiedBankAccounts != null && modifiedBankAccounts.Any())
                {
                    Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingBankAccountService medinetBankAccount = new Talmevik.LinkingMedinetAdapterService.LinkingBankAccountService();
                    foreach (var modifiedBankAccount in modifiedBankAccounts)
                    {
                        modifiedBankAccount.LinkCode = "U";
                        UpdateLinkingObjectAuditInfo(modifiedBankAccount);
                        medinetBankAccount.UpdateBankAccountInfo(modifiedBankAccount);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Updates the pracnet letter head.
        /// </summary>
        /// <param name="letterHead">The letter head.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        public static void UpdatePracnetLetterHead(LetterHead letterHead, bool isNew)
        {
            // Same guard as the other send methods. A null letterhead is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || letterHead == null)
            {
                return;
            }
            // Unlike the user and business sends, a failed audit mapping or a failed send here is
            // only shown in a MessageBox.
            try
            {
                letterHead.LinkCode = isNew ? "A" : "U";
                UpdateLinkingObjectAuditInfo(letterHead);
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingLetterHeadService medinetLetterHead = new Talmevik.LinkingMedinetAdapterService.LinkingLetterHeadService();
                medinetLetterHead.UpdateLetterHeadInfo(letterHead);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gets the doctor business address.
        /// </summary>
        /// <param name="contactGuid">The contact GUID.</param>
        /// <returns></returns>
        public static Location GetProviderBusinessAddress(Guid? contactGuid)
        {
            // Finds the staff member whose ContactGUID equals contactGuid, comparing nullable
            // values. A null contactGuid matches only staff with a null ContactGUID.
            var providerStaff = CoreCommon.Instance.GetAllStaff(true, null, true).FirstOrDefault(x => x.ContactGUID == contactGuid);
            if (providerStaff != null)
            {
                // First choice is a linked, non-deleted location at the current provider's
                // business address. If there is none, any linked, non-deleted location is used.
                // Example: locations at addresses X and Y with the current address Y returns the Y
                // location. With the current address Z it returns the first of X and Y.
                return providerStaff.Locations.FirstOrDefault(x => x.PracnetDoctorLocationGuid != null
                    && !x.DeletedDate.HasValue
                    && x.BusinessAddressGUID == GlobalInfo.CurrentProvider.BusinessAddressGUID)
                    ?? providerStaff.Locations.FirstOrDefault(x => x.PracnetDoctorLocationGuid != null
                    && !x.DeletedDate.HasValue);
            }
            // An unknown staff member gives null, as does a staff member with no suitable
            // location, through the second FirstOrDefault.
            return null;
        }

        /// <summary>
        /// Gets the practnet doctor location GUID by location id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public static Guid? GetPractnetDoctorLocationGuidByLocationId(Guid id)
        {
            // SingleOrDefault gives null when the location does not exist or has no
            // PracnetDoctorLocationGuid, and throws if two locations share the id.
            return CoreCommon.Instance.CoreContext.Locations.Where(l => l.LocationGUID == id).Select(l => l.PracnetDoctorLocationGuid).SingleOrDefault();
        }

        /// <summary>
        /// Updates the medinet Message SMS Settings.
        /// </summary>
        public static void UpdateMedinetEmailSmsSettings(
            string SMSUserName, 
            string SMSPassword, 
            bool SMSUseProxy, 
            string SMSProxyHostname,
            string SMSProxyPort,
            bool SMSProxyUseDefaultCredentials,
            string SMSProxyUsername,
            string SMSProxyPassword,
            string SMSProxyDomain,
            string EmailServer,
            int EmailServerPort,
            string EmailSender,
            string EmailPassword,
            string EmailTitle,
            string EmailReply,
            string DisplayEmailSender,
            bool EmailUseSSL,
            bool EmailUseDefaultCredentials,
            bool EmailShowOnMainScreen,
            int MaxSizeOfAttach)
        {
            // Only the flags are checked. Every value, including null or empty strings, is passed
            // to the service unchanged.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter)
            {
                return;
            }

            // Settings have no link code or audit mapping. The twenty values go through in the
            // same order they are received.
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingEmailSmsSettingsService medinetEmailSmsSettingsService = new Talmevik.LinkingMedinetAdapterService.LinkingEmailSmsSettingsService();
            medinetEmailSmsSettingsService.UpdateEmailSmsSettingsInfo(
                SMSUserName, 
                SMSPassword, 
                SMSUseProxy, 
                SMSProxyHostname,
                SMSProxyPort,
                SMSProxyUseDefaultCredentials,
                SMSProxyUsername,
                SMSProxyPassword,
                SMSProxyDomain,
                EmailServer,
                EmailServerPort,
                EmailSender,
                EmailPassword,
                EmailTitle,
                EmailReply,
                DisplayEmailSender,
                EmailUseSSL,
                EmailUseDefaultCredentials,
                EmailShowOnMainScreen,
                MaxSizeOfAttach);
        }

        /// <summary>
        /// Updates the pracnet Message SMS  template.
        /// </summary>
        /// <param name="messageTemplate">The Message SMS template.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        public static void UpdatePracnetEmailSmsTemplate(SMSTemplate messageTemplate, bool isNew)
        {
            // Same guard as the other send methods. A null template is ignored.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter || messageTemplate == null)
            {
                return;
            }
            // The code is set and the audit mapping is done before the send. There is no try, so
            // an unsynchronized user or a failed send goes to the caller.
            messageTemplate.LinkCode = isNew ? "A" : "U";
            UpdateLinkingObjectAuditInfo(messageTemplate);
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingEmailSmsTemplateService medinetEmailSmsTemplateService = new Talmevik.LinkingMedinetAdapterService.LinkingEmailSmsTemplateService();
            medinetEmailSmsTemplateService.UpdateEmailSmsTemplateInfo(messageTemplate);
        }

        /// <summary>
        /// Gets the pracnet waiting room views.
        /// </summary>
        /// <param name="doctorContactGuid">The doctor contact GUID.</param>
        public static IList<WaitRoomBusiView> GetPracnetWaitingRoomViews(Guid? doctorContactGuid)
        {
            // When linking is off this returns null, not an empty list, so callers must handle
            // both null and an empty result.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter)
            {
                return null;
            }
            List<WaitRoomBusiView> waitingRoomViews = new List<WaitRoomBusiView>();
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingWaitingRoomService medinetWaitingRoom = new Talmevik.LinkingMedinetAdapterService.LinkingWaitingRoomService();
            // doctorContactGuid is passed through as is. Any filtering for a null value is up to
            // the service.
            var linkingWaitingRoomViews = medinetWaitingRoom.GetPracnetWaitingRoomViews(doctorContactGuid);
            if (linkingWaitingRoomViews != null && linkingWaitingRoomViews.Any())
            {
                foreach (var linkingIWaitingRoomView in linkingWaitingRoomViews)
                {
                    // Each service row is copied into a WaitRoomBusiView. Firstname fills both
                    // Firstname and First_name, InvoiceNum becomes VisitNum, and UR_NO becomes
                    // PatientNum. OwedTotal, Owed and SortOrder are set to null and PatientType to
                    // an empty string, because the service row has no values for them here.
                    var waitingRoomBusiView = new WaitRoomBusiView
                                               {
                                                    ServiceGUID = linkingIWaitingRoomView.ServiceGuid,
                                                    Flag = linkingIWaitingRoomView.Flag,
                                                    ApptTime = linkingIWaitingRoomView.ApptTime,
                                                    ConsultStart = linkingIWaitingRoomView.ConsultStart,
                                                    ConsultEnd = linkingIWaitingRoomView.ConsultEnd,
                                                    OwedTotal = null,
                                                    PrevousConsultDate =
                                                        linkingIWaitingRoomView.PrevousConsultDate,
                                                    Reason = linkingIWaitingRoomView.Reason,
                                                    Surname = linkingIWaitingRoomView.Surname,
                                                    Firstname = linkingIWaitingRoomView.Firstname,
                                                    First_name = linkingIWaitingRoomView.Firstname,
                                                    FileNum = linkingIWaitingRoomView.FileNum,
                                                    MinorFileNum = linkingIWaitingRoomView.MinorFileNum,
                                                    Warning = linkingIWaitingRoomView.Warning,
                                                    DOB = linkingIWaitingRoomView.DOB,
                                                    VisitNum = linkingIWaitingRoomView.InvoiceNum,
                                                    PatientNum = linkingIWaitingRoomView.UR_NO,
                                                    DoctorName = linkingIWaitingRoomView.DoctorName,
                                                    ScheduleName = linkingIWaitingRoomView.ScheduleName,
                                                    TimeArrived = linkingIWaitingRoomView.TimeArrived,
                                                    Owed = null,
                                                    WRUser = linkingIWaitingRoomView.WRUser,
                                                    ApptTable = linkingIWaitingRoomView.ApptTable,
                                                    PatientType = string.Empty,
                                                    SortOrder = null,
                                                    MedicalRemoved = linkingIWaitingRoomView.MedicalRemoved,
                                                    BusinessName = linkingIWaitingRoomView.BusinessName,
                                                    MedinetPatientGUID = linkingIWaitingRoomView.MedinetPatientGUID
                                               };

                    waitingRoomViews.Add(waitingRoomBusiView);
                }
            }
            // A service result of null or empty gives an empty list here, unlike the null returned
            // by the flag guard.
            return waitingRoomViews;
        }

        /// <summary>
        /// Gets the pracnet medicare item view.
        /// </summary>
        public static IList<PracnetMedicareItemView> GetPracnetMedicareItemView()
        {
            // As with the waiting-room views, disabled linking returns null rather than an empty
            // list.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter)
            {
                return null;
            }
            List<PracnetMedicareItemView> waitingRoomViews = new List<PracnetMedicareItemView>();
            Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingMedicareItemService medicareMedicareItem = new Talmevik.LinkingMedinetAdapterService.LinkingMedicareItemService();
            var pracnetMedicareItemViews = medicareMedicareItem.GetPracnetMedicareItemViews();
            if (pracnetMedicareItemViews != null && pracnetMedicareItemViews.Any())
            {
                foreach (var linkingIWaitingRoomView in pracnetMedicareItemViews)
                {
                    // Only ItemNum and Description are copied from each service row into the local
                    // view.
                    var waitingRoomBusiView = new PracnetMedicareItemView
                                               {
                                                   ItemNum = linkingIWaitingRoomView.ItemNum,
                                                   Description = linkingIWaitingRoomView.Description
                                               };

                    waitingRoomViews.Add(waitingRoomBusiView);
                }
            }
            return waitingRoomViews;
        }

        /// <summary>
        /// Updates the pracnet finalize visit.
        /// </summary>
        /// <param name="addedItems">The added items.</param>
        /// <param name="accountTypeGuid">The account type GUID.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="medinetPatientGuid">The medinet patient GUID.</param>
        /// <param name="linkedCreatedGUID">The linked created GUID.</param>
        public static void UpdatePracnetFinalizeVisit(string addedItems, Guid? accountTypeGuid, string comment, Guid medinetPatientGuid, Guid? linkedCreatedGUID)
        {
            // The flag checks are inside the try here, so any exception, including one raised
            // while reading GlobalInfo, is only shown in a MessageBox.
            try
            {
                // The visit is skipped when the patient GUID is Guid.Empty, or when both
                // addedItems and comment are null or empty. Example: addedItems "" and comment
                // null returns, while addedItems "" and comment "x" is sent.
                if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || !GlobalInfo.IsNewLinkingByAdapter ||
                    medinetPatientGuid == Guid.Empty || (string.IsNullOrEmpty(addedItems) && string.IsNullOrEmpty(comment)))
                {
                    return;
                }
                Talmevik.LinkingMedinetAdapterContracts.ServiceContracts.ILinkingFinalizeVisitService medinetfinalizeVisit = new Talmevik.LinkingMedinetAdapterService.LinkingFinalizeVisitService();
                // accountTypeGuid and linkedCreatedGUID may be null and are passed through
                // unchanged. No audit mapping is done for this call.
                medinetfinalizeVisit.UpdateFinalizeVisitInfo(addedItems, accountTypeGuid, comment, medinetPatientGuid, linkedCreatedGUID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
