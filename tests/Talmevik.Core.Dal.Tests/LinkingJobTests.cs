/*
 * Runs the library's linking paths against the fixture's fresh database. Saves through contact
 * controllers, and direct CoreLinkingAdapter calls, are expected to put records in LinkingStore
 * and write linked GUIDs and link codes back onto the entities. The adapter's reads are expected
 * to answer only while adapter linking is on, and the file processor is expected to write
 * fixed-width patient lines to transfer.out. Each test picks its path through Link, LinkUser or
 * ExportToFolder before acting. All tests of the class share one database and one user, so rows
 * from earlier tests stay in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.LinkingMedinetAdapterService;
using Talmevik.Security.Data.DAL;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // Pushes to the linking adapter and its reads, patients exported to transfer.out.
    // The linking switches are the program's settings; each test sets them and Dispose turns them off.
    [Collection("Database")]
    public class LinkingJobTests : IClassFixture<DatabaseFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test of the class; LinkUser changes its User row, and that change
        /// persists for the later tests.
        /// </summary>
        readonly DatabaseFixture _database;
        /// <summary>
        /// Set only by ExportToFolder; while it is null, Dispose has no folder to delete.
        /// </summary>
        string _folder;
        readonly List<ContactController> _screens = new List<ContactController>();

        /// <summary>
        /// xUnit builds this class once per test, and the principal is per thread, so signing in
        /// here puts the fixture's user on the test's thread before any save stamps a creator.
        /// </summary>
        public LinkingJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
        }

        public void Dispose()
        {
            // GlobalInfo is static, so leaving a switch on would make the next test, or the next
            // class in the collection, start linked.
            Link(false, false);
            GlobalInfo.TransferDotOutFilePath = null;
            GlobalInfo.IsPatientsDotInAscii3 = false;
            // The recursive delete takes transfer.out with the folder.
            if (_folder != null) Directory.Delete(_folder, true);
            _screens.ForEach(c => c.DisposeDBContext());
        }

        // A contact screen; it closes its context (and connection) when the test ends.
        T Open<T>(T controller) where T : ContactController
        {
            _screens.Add(controller);
            return controller;
        }

        /// <summary>
        /// IsLinkToP2k is forced off on every call, so only the two arguments decide which linking
        /// path a save takes.
        /// </summary>
        static void Link(bool fileProcessor, bool adapter)
        {
            GlobalInfo.IsLinkToP2k = false;
            GlobalInfo.EnableLinkFileProcessor = fileProcessor;
            GlobalInfo.IsNewLinkingByAdapter = adapter;
        }

        // The signed-in user has been synchronised with the linked system.
        Guid LinkUser()
        {
            // The linked GUID is assigned once and saved through the shared security context;
            // later calls reuse it, so every test of the class sees the same linked user.
            if (!_database.User.PracnetUserGuid.HasValue)
            {
                _database.User.PracnetUserGuid = Guid.NewGuid();
                ContextManager.Instance.Context.SaveChanges();
            }
            Link(true, true);
            return _database.User.PracnetUserGuid.Value;
        }

        // Patients go to transfer.out in a folder of their own. The helper ends the folder with a
        // Windows backslash: under Mono the file is folder/\transfer.out.
        string[] ExportToFolder(Action export)
        {
            _folder = Path.Combine(Path.GetTempPath(), "talmevik-transfer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Link(true, false);
            GlobalInfo.TransferDotOutFilePath = _folder + "/";
            export();
            // The file is read back through the same helper path and file-name constant that the
            // export writes to, so the test does not depend on how the folder and file name are
            // joined.
            return File.ReadAllLines(PatientFileInfoExportingHelper.GetPatientsDotInPath() + PatientFileInfoExportingHelper.LinkFilesProccessor_TransferDotOut);
        }

        /// <summary>
        /// The controller already holds a new blank patient; this only names it, and nothing
        /// reaches the database until Save.
        /// </summary>
        static Patient NewPatient(PatientController controller, string firstName, string surName)
        {
            var patient = (Patient)controller.Contact;
            patient.FirstName = firstName;
            patient.SurName = surName;
            return patient;
        }

        [Fact]
        public void ContactSavesArePushedToTheAdapter()
        {
            // The first save is expected to stamp link code "A" and the linked user as creator,
            // and to give the new other-address the patient's linked contact GUID.
            var linkedUser = LinkUser();
            var patientController = Open(new PatientController());
            var patient = NewPatient(patientController, "Ada", "Lovelace");
            var address = new ContactAddress { AddressGUID = Guid.NewGuid(), StreetAddress = "1 Work Rd" };
            patient.OtherAddresses.Add(address);
            patientController.Save();
            Assert.Equal("A", patient.LinkCode);
            Assert.Equal(linkedUser, patient.LinkedCreatedGUID);
            Assert.Contains(patient, LinkingStore.Records<object>("Patient"));
            Assert.Equal(patient.PracnetContactGuid, address.LinkedContactGUID);
            Assert.NotNull(address.LinkedContactAddressGuid);

            // Saving the same patient again turns the code to "U", and the adapter maps the local
            // ContactGUID back to the same linked GUID.
            patientController.Save();
            Assert.Equal("U", patient.LinkCode);
            Assert.Equal(patient.PracnetContactGuid, CoreLinkingAdapter.GetPracnetLinkedContactGuid(patient.ContactGUID));

            var doctorController = Open(new DoctorController());
            var doctor = (Doctor)doctorController.Contact;
            doctor.FirstName = "John";
            doctor.SurName = "Watson";
            // Two locations, each expected to get "A", the linked user and its own linked location
            // GUID; both sides are sorted before comparing because the view list has no fixed
            // order.
            doctor.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "1234567A" });
            doctor.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "1234567B" });
            doctorController.Save();
            Assert.NotNull(doctor.PracnetContactGuid);
            Assert.All(doctor.Locations, l => Assert.Equal(new object[] { "A", linkedUser, true }, new object[] { l.LinkCode, l.LinkedCreatedGUID, l.PracnetDoctorLocationGuid.HasValue }));
            var locationViews = CoreLinkingAdapter.GetLinkingDoctorLocationViews(doctor.Locations.Select(l => l.LocationGUID).ToList());
            Assert.Equal(doctor.Locations.Select(l => l.PracnetDoctorLocationGuid).OrderBy(g => g), locationViews.Select(v => v.LinkedWithLocationGuid).OrderBy(g => g));

            // The true argument is expected to fill in both the patient's and the user's linked
            // GUIDs, plus a new linked user-patient GUID.
            var right = new DoctorPatientRight { PatientGuid = patient.ContactGUID, UserGuid = _database.User.UserGUID };
            CoreLinkingAdapter.UpdatePracnetUserPatient(right, true);
            Assert.Equal(new Guid?[] { patient.PracnetContactGuid, linkedUser }, new[] { right.LinkedPatientGUID, right.LinkedUserGUID });
            Assert.NotNull(right.LinkedUserPatientGUID);
        }

        [Fact]
        public void LinkedGuidsThatTheAdapterGivesAreSaved()
        {
            // This doctor is saved before LinkUser turns linking on, so the only push it can get
            // is the one made by ConvertDoctorStaff at the end.
            var doctor = Open(new DoctorController());
            doctor.Contact.SurName = "Moriarty";
            doctor.Save();
            LinkUser();
            var referrer = Open(new RefDoctorController());
            referrer.Contact.SurName = "Bell";
            referrer.Save();
            var controller = Open(new PatientController());
            var patient = NewPatient(controller, "Ada", "Lovelace");
            // The referral is expected to carry both the patient's and the referrer's linked
            // contact GUIDs.
            var referral = new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferDocGUID = referrer.Contact.ContactGUID };
            patient.ReferralDetails.Add(referral);
            controller.Save();

            Assert.Equal(new[] { patient.PracnetContactGuid, referrer.Contact.PracnetContactGuid }, new[] { referral.LinkedPatientGUID, referral.LinkedReferDocGUID });
            // A controller built from the GUID loads from the database, which shows that the
            // linked GUIDs were saved and not only set in memory.
            var reopened = (Patient)Open(new PatientController(patient.ContactGUID)).Contact;
            Assert.Equal(new[] { patient.PracnetContactGuid, referral.PracnetRefRequestGuid }, new[] { reopened.PracnetContactGuid, reopened.ReferralDetails.Single().PracnetRefRequestGuid });
            doctor.ConvertDoctorStaff(doctor.Contact.ContactGUID, (int)eStaffType.Staff);
            Assert.NotNull(CoreLinkingAdapter.GetPracnetLinkedContactGuid(doctor.Contact.ContactGUID));
        }

        [Fact]
        public void PracticeRecordsArePushedToTheAdapter()
        {
            var linkedUser = LinkUser();
            // CreatedGUID is the signed-in user, whom LinkUser has synchronised;
            // PushOfAnUnsynchronisedUsersRecordStops uses an unsynchronised creator instead.
            var business = new Business { Name = "Harbour Clinic", CreatedGUID = _database.User.UserGUID };
            business.Addresses.Add(new BusinessAddress { GUID = Guid.NewGuid(), Branch = "North" });
            CoreLinkingAdapter.UpdatePracnetBusiness(business, true);
            Assert.NotNull(business.PracnetBusinessGuid);
            Assert.Equal(new object[] { "A", true }, new object[] { business.Addresses.Single().LinkCode, business.Addresses.Single().PracnetBusinessAddressGuid.HasValue });

            var accounts = new[] { new BankAccount(), new BankAccount(), new BankAccount() };
            // The first list (two accounts) comes back as "A" and the second (one account) as "U",
            // as the expected codes show.
            CoreLinkingAdapter.UpdatePracnetBankAccounts(accounts.Take(2).ToList(), accounts.Skip(2).ToList());
            Assert.Equal(new[] { "A", "A", "U" }, accounts.Select(a => a.LinkCode));
            Assert.All(accounts, a => Assert.NotNull(a.LinkedBankAccountGuid));

            var template = new SMSTemplate { GUID = Guid.NewGuid(), SMS = true, Template = "Recall due" };
            CoreLinkingAdapter.UpdatePracnetEmailSmsTemplate(template, false);
            Assert.Equal(new object[] { "U", linkedUser, true }, new object[] { template.LinkCode, template.LinkedCreatedGUID, template.LinkedEmailSmsTemplateGuid.HasValue });

            // Positional arguments; the assertion reads ten of them back by property name through
            // Sent, and the empty-string arguments are not checked.
            CoreLinkingAdapter.UpdateMedinetEmailSmsSettings("sms-user", "", false, "", "", false, "", "", "", "mail.example", 25, "desk@example", "", "Clinic", "", "Desk", true, false, true, 10);
            var settings = LinkingStore.Records<object>("EmailSmsSettings").Single();
            Assert.Equal(new object[] { "sms-user", "mail.example", 25, "desk@example", "Clinic", "Desk", true, false, true, 10 },
                new[] { "smsUserName", "emailServer", "emailServerPort", "emailSender", "emailTitle", "displayEmailSender", "emailUseSSL", "emailUseDefaultCredentials", "emailShowOnMainScreen", "maxSizeOfAttach" }.Select(f => Sent(settings, f)));
            Guid visitPatient = Guid.NewGuid(), emptyVisitPatient = Guid.NewGuid();
            // A visit with items and a comment is expected to be recorded, and one with an empty
            // item list and an empty comment is not recorded at all.
            CoreLinkingAdapter.UpdatePracnetFinalizeVisit("23", null, "Review in a week", visitPatient, linkedUser);
            CoreLinkingAdapter.UpdatePracnetFinalizeVisit("", null, "", emptyVisitPatient, linkedUser);
            var visits = LinkingStore.Records<object>("FinalizeVisit");
            // Records are found by patient GUID because the store can still hold visits from
            // earlier tests.
            var visit = visits.Single(v => visitPatient.Equals(Sent(v, "medinetPatientGuid")));
            Assert.Equal(new object[] { "23", null, "Review in a week", linkedUser }, new[] { "addedItems", "accountTypeGuid", "comment", "linkedCreatedGUID" }.Select(f => Sent(visit, f)));
            Assert.DoesNotContain(visits, v => emptyVisitPatient.Equals(Sent(v, "medinetPatientGuid")));
        }

        // A field of a record as the linking stand-in received it.
        static object Sent(object record, string field)
        {
            // Reads a public property by name; if no such property exists, GetProperty returns
            // null and the call throws NullReferenceException.
            return record.GetType().GetProperty(field).GetValue(record, null);
        }

        [Fact]
        public void PushOfAnUnsynchronisedUsersRecordStops()
        {
            LinkUser();
            // The stranger has no PracnetUserGuid, so a business created by them must throw the
            // message naming the user, and no linked business GUID is written.
            var stranger = new User { UserGUID = Guid.NewGuid(), UserName = "locum", Rights = string.Empty, Roles = string.Empty };
            ContextManager.Instance.Context.SecurityUserViews.AddObject(stranger);
            ContextManager.Instance.Context.SaveChanges();

            var business = new Business { Name = "Locum Clinic", CreatedGUID = stranger.UserGUID };
            var error = Assert.Throws<Exception>(() => CoreLinkingAdapter.UpdatePracnetBusiness(business, true));
            Assert.Equal("The users from Pracnet [locum] have not been synchronized with Medinet.", error.Message);
            Assert.Null(business.PracnetBusinessGuid);
        }

        [Fact]
        public void AdapterReadsAnswerOnlyWhenLinked()
        {
            // The linked system's own waiting room and item list, which its users fill.
            Guid doctor = Guid.NewGuid(), service = Guid.NewGuid(), patient = Guid.NewGuid();
            // The store is seeded directly, keyed by service GUID and by item number, as the
            // linked system's own data.
            LinkingStore.Keep("WaitingRoom", service, new LinkingWaitingRoomView { DoctorContactGuid = doctor, ServiceGuid = service, Surname = "Lovelace", Firstname = "Ada", UR_NO = 7, InvoiceNum = 70, MedinetPatientGUID = patient });
            LinkingStore.Keep("MedicareItem", "23", new LinkingMedicareItemView { ItemNum = "23", Description = "Level B" });

            // With the file processor on but adapter linking off, both reads return null rather
            // than an empty list.
            Link(true, false);
            Assert.Null(CoreLinkingAdapter.GetPracnetWaitingRoomViews(doctor));
            Assert.Null(CoreLinkingAdapter.GetPracnetMedicareItemView());

            Link(true, true);
            var waiting = CoreLinkingAdapter.GetPracnetWaitingRoomViews(doctor).Single();
            // The expected row shows Firstname copied into First_name, UR_NO into PatientNum,
            // InvoiceNum into VisitNum, and PatientType as an empty string.
            Assert.Equal(new object[] { service, "Lovelace", "Ada", "Ada", 7, 70, patient, "" },
                new object[] { waiting.ServiceGUID, waiting.Surname, waiting.Firstname, waiting.First_name, waiting.PatientNum, waiting.VisitNum, waiting.MedinetPatientGUID, waiting.PatientType });
            Assert.Equal("Level B", CoreLinkingAdapter.GetPracnetMedicareItemView().Single(i => i.ItemNum == "23").Description);
        }

        [Fact]
        public void PatientsAreWrittenToTransferDotOut()
        {
            var lines = ExportToFolder(() =>
            {
                var first = Open(new PatientController());
                var ada = NewPatient(first, "Ada", "Lovelace");
                ada.Gender = "F";
                ada.FileNum = "F100";
                first.Save();
                var second = Open(new PatientController());
                var charles = NewPatient(second, "Charles", "Babbage");
                second.Save();
                // Each save writes an "A" line, and this explicit export adds a "U" line per
                // patient, giving four lines in that order.
                CoreLinkingFileProcessor.ExportPatientInfoToTransferDotOut(new List<Patient> { ada, charles }, "U", null);
            });
            Assert.All(lines, l => Assert.Equal(258, l.Length));
            // Characters 14 to 43 hold the padded surname and character 257 holds the link code.
            Assert.Equal(new[] { "LovelaceA", "BabbageA", "LovelaceU", "BabbageU" }, lines.Select(l => l.Substring(14, 30).Trim() + l.Substring(257)));
            // In the first line, characters 223 to 247 are the gender, 14 spaces, then the file
            // number padded to 10.
            Assert.Equal("F" + new string(' ', 14) + "F100".PadRight(10), lines[0].Substring(223, 25));
        }

        [Fact]
        public void Ascii3LineNamesTheReferringDoctorAndArchivedIsD()
        {
            // The referring doctor is saved before the export folder exists, so transfer.out holds
            // only the patient's lines.
            var refDoctor = Open(new RefDoctorController());
            refDoctor.Contact.FirstName = "Joseph";
            refDoctor.Contact.SurName = "Bell";
            refDoctor.Save();

            var lines = ExportToFolder(() =>
            {
                // The Ascii3 switch is set inside the export action; Dispose resets it.
                GlobalInfo.IsPatientsDotInAscii3 = true;
                var controller = Open(new PatientController());
                var patient = NewPatient(controller, "Ada", "Lovelace");
                patient.ReferralDetails.Add(new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferDocGUID = refDoctor.Contact.ContactGUID, ReferralDate = new DateTime(2024, 3, 1), ReferralPeriod = "3 months" });
                controller.Save();
                // Archiving and saving again writes a second line whose code is "D", not "U".
                patient.Archived = true;
                controller.Save();
            });
            Assert.Equal(new[] { "A", "D" }, lines.Select(l => l.Substring(257, 1)));
            // Characters 358 to 419 hold the doctor's name padded to 50, the referral date day
            // first, and the period "3 months" written as "03".
            Assert.Equal("Joseph Bell".PadRight(50) + "01/03/2024" + "03", lines[0].Substring(358, 62));
        }
    }
}
