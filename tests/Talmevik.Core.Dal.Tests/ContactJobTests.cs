/*
 * Runs the contact controllers, GlobalInfo and the shared CoreCommon context against a real
 * database. Each test saves contacts through a controller, then reads them back through a fresh
 * controller or a new CoreContext, so the stored values are compared rather than objects cached in
 * memory. Saved fills the controller's own contact before calling Save. Edits to the returned
 * object followed by another Save on the same controller therefore update that same record.
 * SignInAs switches the thread principal, after which GlobalInfo answers for the new user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Netha.HI.Adapter;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The contact jobs: the signed-in user's session, the shared context, and
    // patients, doctors, staff, referrers and organisations saved and found through their controllers.
    [Collection("Database")]
    public class ContactJobTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Gives the tests the signed-in user, so they can compare the Created, Updated and Deleted
        /// stamps with it. It also gives them the connection string that HIDal is expected to use.
        /// </summary>
        readonly DatabaseFixture _database;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with this sign-in and a
        /// refreshed GlobalInfo. The Database collection keeps these tests from running in
        /// parallel, which matters because they share the thread principal and the singletons.
        /// </summary>
        public ContactJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
            GlobalInfo.Refresh();
        }

        /// <summary>
        /// The user row must be saved before it becomes the principal. GlobalInfo and the
        /// CoreCommon data are then reloaded so that cached staff, rights and roles match the new
        /// user. With the default empty rights and roles the user has no rights, which the end of
        /// the first test relies on.
        /// </summary>
        static void SignInAs(Guid staffId, string rights = "", string roles = "")
        {
            var user = new User { UserGUID = Guid.NewGuid(), UserName = "staff", ReferGUID = staffId, Rights = rights, Roles = roles };
            ContextManager.Instance.Context.SecurityUserViews.AddObject(user);
            ContextManager.Instance.Context.SaveChanges();
            Thread.CurrentPrincipal = new CustomPrincipal(user);
            GlobalInfo.Refresh();
            CoreCommon.ReloadData();
        }

        /// <summary>
        /// The controller's Contact must already be of type T, or the cast throws. The object
        /// returned is the one the controller holds, and fill may be null.
        /// </summary>
        static T Saved<T>(ContactController controller, string firstName, string surName, Action<T> fill = null) where T : Contact
        {
            var contact = (T)controller.Contact;
            contact.FirstName = firstName;
            contact.SurName = surName;
            fill?.Invoke(contact);
            controller.Save();
            return contact;
        }

        static Patient NewPatient(string firstName, string surName, Action<Patient> fill = null)
        {
            return Saved(new PatientController(), firstName, surName, fill);
        }

        static Doctor NewDoctor(string surName, Action<Doctor> fill = null)
        {
            // Every doctor made here has the first name "Dr", which is why the staff detail below
            // begins with "Dr Quimby".
            return Saved(new DoctorController(), "Dr", surName, fill);
        }

        /// <summary>
        /// The doctor has an archived location (111111AA) and an active one (222222BB) that carries
        /// the letterhead and the branch. The current provider resolves to the active one. The
        /// business state "VIC" is reached through that location's BusinessAddressGUID. The staff
        /// detail splits into name, street, "Suburb. Postcode", phone, and a trailing empty line.
        /// The granted rights give exactly PCEHR and view layout, without registration or custom
        /// layout. The right row lets this user see Bart only.
        /// </summary>
        [Fact]
        public void SignedInDoctorWorksUnderItsStaffProviderLetterHeadAndRights()
        {
            var common = CoreCommon.Instance.CommonContext;
            var letterHead = LetterHead.CreateLetterHead(Guid.NewGuid());
            common.AddToLetterHeads(letterHead);
            var business = Business.CreateBusiness(Guid.NewGuid(), DateTime.Now);
            var branch = BusinessAddress.CreateBusinessAddress(true, Guid.NewGuid(), DateTime.Now);
            branch.State = "VIC";
            business.Addresses.Add(branch);
            common.AddToBusinesses(business);
            common.SaveChanges();
            var doctor = NewDoctor("Quimby", d =>
            {
                d.Available = true;
                d.ClinicStaff = true;
                d.WorkPhone = "9999 0000";
                d.MailingAddress.Address1 = "7 Main St";
                d.MailingAddress.Suburb = "Carlton";
                d.MailingAddress.Postcode = "3053";
                d.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "111111AA", Archived = true });
                d.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "222222BB", DefaultLetterHeadGUID = letterHead.LetterHeadGUID, BusinessAddressGUID = branch.GUID });
            });
            var patient = NewPatient("Bart", "Simpson");
            SignInAs(doctor.ContactGUID, "PCEHR, Layout_View", "Limited Patients");
            var right = DoctorPatientRight.CreateDoctorPatientRight(Guid.NewGuid());
            right.UserGuid = GlobalInfo.GetUserGuid();
            right.PatientGuid = patient.ContactGUID;
            CoreCommon.Instance.CoreContext.AddToDoctorPatientRights(right);
            CoreCommon.Instance.SaveChanges();

            Assert.Equal(doctor.ContactGUID, GlobalInfo.Staff.ContactGUID);
            Assert.Equal(doctor.ContactGUID, GlobalInfo.CurrentDoctor.ContactGUID);
            Assert.Equal("222222BB", GlobalInfo.CurrentProvider.ProviderNum);
            Assert.Equal(letterHead.LetterHeadGUID, GlobalInfo.CurrentLetterHead.LetterHeadGUID);
            Assert.Equal("VIC", GlobalInfo.BusinessState);
            Assert.Equal(new[] { "Dr Quimby", "7 Main St", "Carlton. 3053", "Phone: 9999 0000", "" },
                GlobalInfo.StaffDetail().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            Assert.True(GlobalInfo.HasInDoctorPatientRightList(patient.ContactGUID));
            Assert.False(GlobalInfo.HasInDoctorPatientRightList(doctor.ContactGUID));
            Assert.True(GlobalInfo.IsAllowPCEHR && GlobalInfo.IsAllowViewApplicationLayout && GlobalInfo.IsLimitedPatient);
            Assert.False(GlobalInfo.IsAllowPCEHRRegistration || GlobalInfo.IsAllowCustomApplicationLayout);
            Assert.Equal(doctor.ContactGUID, GlobalInfo.GetStaffHasRight("Layout_View").Single().ContactGUID);
            Assert.Equal(doctor.ContactGUID, GlobalInfo.GetStaffHasRole("Limited Patients").Single().ContactGUID);
            Assert.Empty(GlobalInfo.GetStaffHasRight("Transmit_AIR"));

            // Signing in as a staff member with no rights or roles turns every flag off.
            SignInAs(Saved<Staff>(new StaffController(), "Nurse", "Ratched").ContactGUID);
            Assert.False(GlobalInfo.IsAllowPCEHR || GlobalInfo.IsAllowViewApplicationLayout || GlobalInfo.IsLimitedPatient);
        }

        /// <summary>
        /// Seeds two appointment types through a separate context, then calls ReloadData so
        /// CoreCommon sees them. The reminder reason is only added, never saved. It still appears
        /// in its binding list. SecurityUserView gets no binding list and yields null.
        /// </summary>
        [Fact]
        public void SharedContextsBindSaveAndRejectEntitiesOfBothModels()
        {
            using (var core = new CoreContext())
            {
                core.AddToAppointmentTypes(AppointmentType.CreateAppointmentType(1, "Standard", 0, 0, 0, 1, 0, true, false));
                core.AddToAppointmentTypes(AppointmentType.CreateAppointmentType(2, "Long", 0, 0, 0, 2, 0, true, false));
                core.SaveChanges();
            }
            CoreCommon.ReloadData();
            var common = CoreCommon.Instance;
            var reason = ReminderReasonEx.CreateReminderReasonEx(Guid.NewGuid(), DateTime.Now);
            reason.Reason = "Flu shot";
            common.CommonContext.AddToReminderReasonBases(reason);

            var types = common.AppointmentTypeBindingList;
            Assert.Equal(new[] { "Long", "Standard" }, types.Select(t => t.Description).OrderBy(d => d));
            Assert.Equal(2, common.CreateBindingList<AppointmentType>().Count);
            Assert.Same(reason, common.CreateBindingList<ReminderReasonEx>().Single());
            Assert.Null(common.CreateBindingList<SecurityUserView>());

            // "Short" is saved before the second edits. RejectChange then restores the last saved
            // value of the persisted type. For the reason, which was added but never saved, it
            // restores the value it had when added. A fresh context shows that only "Short"
            // reached the database.
            types[0].Description = "Short";
            common.SaveChanges();
            types[0].Description = "Changed";
            reason.Reason = "Changed";
            common.RejectChange(types[0]);
            common.RejectChange(reason);

            Assert.Equal("Short", types[0].Description);
            Assert.Equal("Flu shot", reason.Reason);
            using (var core = new CoreContext())
                Assert.Equal(new[] { "Long", "Short" }, core.AppointmentTypes.Select(t => t.Description).OrderBy(d => d));
        }

        /// <summary>
        /// Saves a patient with several child collections. It then removes the claim and the "Pet"
        /// field after the first save and saves again on the same controller.
        /// </summary>
        [Fact]
        public void PatientIsSavedWithItsPartsAndLosesThoseRemoved()
        {
            var sister = NewPatient("Claire", "Clairmont");
            var controller = new PatientController();
            var claim = new WorkCoverTACClaim { ClaimListGUID = Guid.NewGuid(), ClaimNum = "WC-1" };
            var pet = new UserDefinedField { FieldGUID = Guid.NewGuid(), FieldName = "Pet", FieldValue = "Cat" };
            var patient = Saved<Patient>(controller, "Mary", "Shelley", p =>
            {
                p.Title = "Ms";
                p.HearFrom = "Radio";
                p.ResidentAddress.Address1 = "1 Lake Rd";
                // With MASameAddress set, the loaded mailing address mirrors the resident one.
                // This includes the postcode assigned after the flag, and even a suburb changed
                // after loading.
                p.MASameAddress = true;
                p.ResidentAddress.Postcode = "2000";
                p.MedicareNum = "2123456701";
                p.MedicareOrder = 2;
                p.VeteranNum = "N123456";
                p.OtherAddresses.Add(new ContactAddress { AddressGUID = Guid.NewGuid(), StreetAddress = "2 Villa Rd" });
                p.Relatives.Add(new Relative { GUID = Guid.NewGuid(), RelativeGUID = sister.ContactGUID, RelativeType = "Sister" });
                p.ReferralDetails.Add(new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferralPeriod = "12" });
                p.ReferralDetails.Add(new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferralPeriod = "3" });
                p.WorkCoverTACClaims.Add(claim);
                p.UserDefinedFields.Add(pet);
                p.UserDefinedFields.Add(new UserDefinedField { FieldGUID = Guid.NewGuid(), FieldName = "Hobby", FieldValue = "Sailing" });
                p.CardDetails.Add(new CardDetail { CardDetailGUID = Guid.NewGuid(), CreatedDate = DateTime.Now, CardNumber = "C-1" });
            });
            // Removing items from the saved collections and saving again deletes their rows. The
            // count below, taken through a new context, is 0.
            patient.WorkCoverTACClaims.Remove(claim);
            patient.UserDefinedFields.Remove(pet);
            controller.Save();

            var loaded = (Patient)new PatientController(patient.ContactGUID).Contact;
            Assert.Equal(new[] { "1 Lake Rd", "2000" }, new[] { loaded.MailingAddress.Address1, loaded.MailingAddress.Postcode });
            loaded.ResidentAddress.Suburb = "Geneva";
            Assert.Equal("Geneva", loaded.MailingAddress.Suburb);
            Assert.Equal(new object[] { "2123456701", 2, "N123456" }, new object[] { loaded.MedicareNum, loaded.MedicareOrder, loaded.VeteranNum });
            Assert.Equal(_database.User.UserGUID, loaded.CreatedGUID);
            Assert.Equal("2 Villa Rd", loaded.OtherAddresses.Single().StreetAddress);
            Assert.Equal(sister.ContactGUID, loaded.Relatives.Single().Contact.ContactGUID);
            Assert.Equal(new[] { "12", "3" }, loaded.ReferralDetails.Select(r => r.ReferralPeriod).OrderBy(p => p));
            Assert.Equal("C-1", loaded.CardDetails.Single().CardNumber);
            Assert.Empty(loaded.WorkCoverTACClaims);
            Assert.Equal("Hobby", loaded.UserDefinedFields.Single().FieldName);
            using (var core = new CoreContext())
                Assert.Equal(0, core.UserDefinedFields.Count(f => f.FieldName == "Pet") + core.WorkCoverTACClaims.Count());
            // Typed values are gathered into free-text lists. "Pet" is still listed as a custom
            // field after its field was deleted.
            var freeText = FreeTextController.Instance;
            Assert.Contains("Ms", freeText.GetFreeText(eFreeTextCode.TITLE));
            Assert.Contains("Radio", freeText.GetFreeText(eFreeTextCode.HEARFROM));
            Assert.Contains("Sister", freeText.GetFreeText(eFreeTextCode.RELATIVE_TYPE));
            Assert.Equal(new[] { "Hobby", "Pet" }, freeText.GetFreeText(eFreeTextCode.CUSTOMFIELD).OrderBy(t => t));
        }

        /// <summary>
        /// A new patient with no name fails with "Invalid name.". Once it is archived it saves. The
        /// save stamps DeletedDate, DateArchived and DeletedGUID with the signed-in user.
        /// </summary>
        [Fact]
        public void ContactNeedsANameUnlessArchived()
        {
            var controller = new PatientController();

            var error = Assert.Throws<InvalidOperationException>(() => controller.Save());
            Assert.Equal("Invalid name.", error.Message);
            controller.Contact.Archived = true;
            controller.Save();

            var loaded = new PatientController(controller.Contact.ContactGUID).Contact;
            Assert.True(loaded.DeletedDate.HasValue && loaded.DateArchived.HasValue);
            Assert.Equal(_database.User.UserGUID, loaded.DeletedGUID);
        }

        [Fact]
        public void DoctorIsSavedWithItsLocationsStampedAndLogged()
        {
            var controller = new DoctorController();
            // A new doctor starts with an appointment interval of 15.
            Assert.Equal((byte)15, ((Doctor)controller.Contact).AppointmentInterval);
            var doctor = Saved<Doctor>(controller, "Gregory", "House", d =>
            {
                d.Qualifications = "MBBS";
                d.Specialist = "Diagnostics";
                d.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "333333CC" });
                d.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "444444DD" });
            });
            // One location is removed and the other edited between two saves. Exactly one row
            // remains, stamped with the signed-in user as creator and updater. The log holds one
            // Insert and one Update keyed by that location's GUID string.
            var kept = doctor.Locations.Single(l => l.ProviderNum == "444444DD");
            doctor.Locations.Remove(doctor.Locations.Single(l => l.ProviderNum == "333333CC"));
            kept.LSPNum = "L1";
            controller.Save();

            var loaded = (Doctor)new DoctorController(doctor.ContactGUID).Contact;
            var location = loaded.Locations.Single();
            Assert.Equal("444444DD", loaded.GetDefaultProviderNum());
            Assert.Equal(_database.User.UserGUID, location.CreatedGUID);
            Assert.Equal(_database.User.UserGUID, location.UpdatedGUID);
            using (var core = new CoreContext())
            {
                Assert.Equal(1, core.Locations.Count(l => l.DocStaffGUID == doctor.ContactGUID));
                var key = kept.LocationGUID.ToString();
                Assert.Equal(new[] { "Insert", "Update" }, core.Logs.Where(l => l.ObjectKey == key).Select(l => l.Action).OrderBy(a => a));
            }
            Assert.Contains("MBBS", FreeTextController.Instance.GetFreeText(eFreeTextCode.QUALIFICATION));
            Assert.Contains("Diagnostics", FreeTextController.Instance.GetFreeText(eFreeTextCode.DOC_SPECIALIST));
        }

        [Fact]
        public void StaffSpecialityIsKeptApartFromDoctors()
        {
            // Staff specialities go to the SPECIALIST free-text list, not DOC_SPECIALIST. Loading
            // through StaffController returns exactly the Staff type.
            var staff = Saved<Staff>(new StaffController(), "Nurse", "Ratched", s => s.Specialist = "Triage");

            Assert.Equal(typeof(Staff), new StaffController(staff.ContactGUID).Contact.GetType());
            Assert.Contains("Triage", FreeTextController.Instance.GetFreeText(eFreeTextCode.SPECIALIST));
            Assert.DoesNotContain("Triage", FreeTextController.Instance.GetFreeText(eFreeTextCode.DOC_SPECIALIST));
        }

        [Fact]
        public void ReferringDoctorAndOrganisationAreSavedAndLoaded()
        {
            var refDoctor = Saved<RefDoctor>(new RefDoctorController(), "Lisa", "Cuddy", r =>
            {
                r.Specialist = "Endocrinology";
                r.ProviderNum = "555555EE";
            });
            var orgController = new OrgController();
            var hours = new UserDefinedField { FieldGUID = Guid.NewGuid(), FieldName = "Hours", FieldValue = "9-5" };
            // An organisation passes the name check with a null first name and a surname only.
            var org = Saved<Organisation>(orgController, null, "Acme Pty Ltd", o =>
            {
                o.ABN = "12 345 678 901";
                o.UserDefinedFields.Add(hours);
                o.UserDefinedFields.Add(new UserDefinedField { FieldGUID = Guid.NewGuid(), FieldName = "Contact", FieldValue = "Wile" });
            });
            org.UserDefinedFields.Remove(hours);
            orgController.Save();

            var loadedRefDoctor = (RefDoctor)new RefDoctorController(refDoctor.ContactGUID).Contact;
            Assert.Equal("555555EE", loadedRefDoctor.ProviderNum);
            // A referring doctor's speciality lands in the same SPECIALIST list as staff.
            Assert.Contains("Endocrinology", FreeTextController.Instance.GetFreeText(eFreeTextCode.SPECIALIST));
            var loadedOrg = (Organisation)new OrgController(org.ContactGUID).Contact;
            Assert.Equal("12 345 678 901", loadedOrg.ABN);
            Assert.Equal("Contact", loadedOrg.UserDefinedFields.Single().FieldName);
            // A PatientController given an organisation's GUID loads no contact.
            Assert.Null(new PatientController(org.ContactGUID).Contact);
        }

        // The numbers go to the doctor asked for, not to the signed-in one.
        [Fact]
        public void ScriptAuthorityAndSAWCNumbersAreIssuedToTheDoctorAskedFor()
        {
            var current = NewDoctor("Current", d => d.Available = true);
            var other = NewDoctor("Other", d => d.AuthNo = 47);
            SignInAs(current.ContactGUID);
            Assert.Equal(current.ContactGUID, GlobalInfo.CurrentDoctor.ContactGUID);

            // Two calls to GetScriptNo return "2" then "3" and leave ScriptNo at 3. With AuthNo
            // 47, GetAuthority returns 472 then 483 and leaves AuthNo at 49, so each call advances
            // the stored number by one.
            Assert.Equal(new[] { "2", "3" }, new[] { DoctorController.GetScriptNo(other.ContactGUID), DoctorController.GetScriptNo(other.ContactGUID) });
            Assert.Equal(new[] { 472, 483 }, new[] { DoctorController.GetAuthority(other.ContactGUID), DoctorController.GetAuthority(other.ContactGUID) });
            // Preview true returns 1 without storing it. The next non-preview call also returns 1
            // and stores it, and the one after returns 2. Stored SAWCNo ends at 2, while the
            // signed-in doctor's stays null.
            Assert.Equal(new[] { 1, 1, 2 }, new[] { true, false, false }.Select(preview => DoctorController.GetSAWCNo(other.ContactGUID, preview)));

            var stored = (Doctor)new DoctorController(other.ContactGUID).Contact;
            Assert.Equal(new int?[] { 3, 49, 2 }, new[] { stored.ScriptNo, stored.AuthNo, stored.SAWCNo });
            Assert.Null(((Doctor)new DoctorController(current.ContactGUID).Contact).SAWCNo);
            var unknown = Guid.NewGuid();
            // For an unknown doctor, the script number is empty and both counters return 0.
            Assert.Equal("", DoctorController.GetScriptNo(unknown));
            Assert.Equal(0, DoctorController.GetAuthority(unknown) + DoctorController.GetSAWCNo(unknown, false));
        }

        [Fact]
        public void HealthIdentifiersAreFoundOnOtherContactsOnly()
        {
            var patient = NewPatient("Ihi", "Holder", p => p.HI.IHINumber = "8003608166690503");
            var refDoctor = Saved<RefDoctor>(new RefDoctorController(), "Hpi", "Holder", r => r.HI.IHINumber = "8003610000000001");
            var doctor = NewDoctor("Hpii", d =>
            {
                d.HI.IHINumber = "8003611111111111";
                d.HI.ProviderTypeCode = "GP";
            });

            // A controller loaded with the patient does not report that patient's own IHI. A fresh
            // controller does find it.
            Assert.Null(new PatientController(patient.ContactGUID).GetIHINumberExist("8003608166690503"));
            Assert.Equal(patient.ContactGUID, new PatientController().GetIHINumberExist("8003608166690503").ContactGUID);
            Assert.Equal(refDoctor.ContactGUID, new RefDoctorController().GetContactByHI("8003610000000001").ContactGUID);
            // The referring-doctor lookup finds the referring doctor's number but not the
            // patient's.
            Assert.Null(new RefDoctorController().GetContactByHI("8003608166690503"));
            var controller = new DoctorController(doctor.ContactGUID);
            // CheckChangeIHI is false when the number, surname, first name and provider type all
            // match the stored values. A different surname or a different number makes it true.
            Assert.False(controller.CheckChangeIHI("8003611111111111", "Hpii", "Dr", "GP"));
            Assert.True(controller.CheckChangeIHI("8003611111111111", "Changed", "Dr", "GP"));
            Assert.True(controller.CheckChangeIHI("8003611111111112", "Hpii", "Dr", "GP"));
            // Repeated calls return the same helper instance, and HIDal uses the fixture's
            // connection string.
            Assert.Same(GlobalInfo.GetIHIHelper(), GlobalInfo.GetIHIHelper());
            Assert.Equal(_database.ConnectionString, HIDal.Instance.Constr);
        }

        /// <summary>
        /// Only the first row is valid. The second has 15 digits, the third has a status, and the
        /// fourth has no assigned date.
        /// </summary>
        [Theory]
        [InlineData("8003608166690503", null, true, true)]
        [InlineData("800360816669050", null, true, false)]
        [InlineData("8003608166690503", "Retired", true, false)]
        [InlineData("8003608166690503", null, false, false)]
        public void HealthIdentifierIsValidWhenSixteenCharactersWithoutStatusAndAssigned(string number, string status, bool assigned, bool valid)
        {
            var hi = new HIInfo { IHINumber = number, IHIRecordStatus = status, AssignedDate = assigned ? DateTime.Today : (DateTime?)null };

            Assert.Equal(valid, hi.IsValid());
        }

        // QuickPatientSearch by name and GetPatient are in StandInJobTests.
        [Fact]
        public void PatientsAreLookedUpByEachOfTheirIds()
        {
            // OldID 501 finds the patient, while 502 gives Guid.Empty rather than null. A typed
            // lookup with the wrong type, or with a null GUID, returns null.
            var patient = NewPatient("Peter", "Quill", p =>
            {
                p.OldID = 501;
                p.UR_NO = 77;
                p.ExternalId = "EXT-1";
            });
            var archived = NewPatient("Gamora", "Quill", p => p.DateArchived = DateTime.Today);
            var deceased = NewPatient("Yondu", "Quill", p => p.DateDeceased = DateTime.Today);
            var common = CoreCommon.Instance;

            Assert.Equal(patient.ContactGUID, common.GetPatientByOldId(501).ContactGUID);
            Assert.Equal(patient.ContactGUID, common.GetPatientGUIDByOldID(501));
            Assert.Equal(Guid.Empty, common.GetPatientGUIDByOldID(502));
            Assert.Equal(patient.ContactGUID, common.GetPatientByUrNo(77).ContactGUID);
            Assert.Equal(patient.ContactGUID, common.GetPatientByExternalId("EXT-1").ContactGUID);
            Assert.Equal(2, common.GetByIds<Patient>(new[] { patient.ContactGUID, archived.ContactGUID }).Count);
            Assert.Null(common.GetById<Staff>(patient.ContactGUID));
            Assert.Null(common.GetById<Patient>(null));
            // The search ignores case, and "yon" matches by prefix. With both flags false, only
            // the living, unarchived Quill is returned. With both true, all three are. The last
            // search shows that the fourth flag alone lets the deceased patient through.
            Assert.Equal(new[] { patient.ContactGUID }, common.QuickPatientSearch("", "quill", false, false).Select(p => p.ContactGUID));
            Assert.Equal(3, common.QuickPatientSearch("", "quill", true, true).Count);
            Assert.Equal(deceased.ContactGUID, common.QuickPatientSearch("yon", "", false, true).Single().ContactGUID);
        }

        [Fact]
        public void FamilyIsFoundByRelativeFileMedicareAndAddressThenLinkedBack()
        {
            // Shared address, so Lisa is matched to Maggie by home alone.
            Action<Patient> home = p =>
            {
                p.ResidentAddress.Address1 = "742 Evergreen Tce";
                p.ResidentAddress.Suburb = "Springfield";
                p.ResidentAddress.State = "VIC";
                p.ResidentAddress.Postcode = "3999";
            };
            var registered = NewPatient("Abe", "Simpson");
            var sameFile = NewPatient("Homer", "Simpson", p => p.FileNum = "F100");
            var sameCard = NewPatient("Marge", "Simpson", p => p.MedicareNum = "3333333331");
            var sameHome = NewPatient("Lisa", "Simpson", home);
            // Ned has a different Medicare number, and Old Simpson shares the file number but is
            // archived. Neither is counted as family.
            NewPatient("Ned", "Flanders", p => p.MedicareNum = "2999999991");
            NewPatient("Old", "Simpson", p => { p.FileNum = "F100"; p.Archived = true; });
            var patient = NewPatient("Maggie", "Simpson", p =>
            {
                home(p);
                p.FileNum = "F100";
                p.MedicareNum = "3333333331";
                p.Relatives.Add(new Relative { GUID = Guid.NewGuid(), RelativeGUID = registered.ContactGUID });
            });
            var controller = new PatientController(patient.ContactGUID);

            // Family comes back in a fixed order: the registered relative, then the file-number
            // match, the Medicare match and the address match.
            var family = controller.GetPatientRelative((Patient)controller.Contact);
            Assert.Equal(new[] { registered, sameFile, sameCard, sameHome }.Select(p => p.ContactGUID), family.Select(p => p.ContactGUID));

            var members = new[] { sameFile, sameCard }.Select(p => new Relative { RelativeGUID = p.ContactGUID }).ToList();
            // Called twice on purpose. Each member ends with exactly one relative row pointing
            // back to Maggie, so the second call adds no duplicates. Maggie's own relative row to
            // Abe has a different RelativeGUID and is not counted.
            controller.CreateRelativeForAllMembers(patient.ContactGUID, members);
            controller.CreateRelativeForAllMembers(patient.ContactGUID, members);
            using (var core = new CoreContext())
                Assert.Equal(new[] { sameFile, sameCard }.Select(p => p.ContactGUID).OrderBy(g => g),
                    core.Relatives.Where(r => r.RelativeGUID == patient.ContactGUID).Select(r => r.PatientGUID.Value).OrderBy(g => g));
        }
    }
}
