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
    // Pushes to the linking adapter and its reads (J46), patients exported to transfer.out (J47).
    // The linking switches are the program's settings; each test sets them and Dispose turns them off.
    [Collection("Database")]
    public class LinkingJobTests : IClassFixture<DatabaseFixture>, IDisposable
    {
        readonly DatabaseFixture _database;
        string _folder;
        readonly List<ContactController> _screens = new List<ContactController>();

        public LinkingJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
        }

        public void Dispose()
        {
            Link(false, false);
            GlobalInfo.TransferDotOutFilePath = null;
            GlobalInfo.IsPatientsDotInAscii3 = false;
            if (_folder != null) Directory.Delete(_folder, true);
            _screens.ForEach(c => c.DisposeDBContext());
        }

        // A contact screen; it closes its context (and connection) when the test ends.
        T Open<T>(T controller) where T : ContactController
        {
            _screens.Add(controller);
            return controller;
        }

        static void Link(bool fileProcessor, bool adapter)
        {
            GlobalInfo.IsLinkToP2k = false;
            GlobalInfo.EnableLinkFileProcessor = fileProcessor;
            GlobalInfo.IsNewLinkingByAdapter = adapter;
        }

        // The signed-in user has been synchronised with the linked system.
        Guid LinkUser()
        {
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
            return File.ReadAllLines(PatientFileInfoExportingHelper.GetPatientsDotInPath() + PatientFileInfoExportingHelper.LinkFilesProccessor_TransferDotOut);
        }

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

            patientController.Save();
            Assert.Equal("U", patient.LinkCode);
            Assert.Equal(patient.PracnetContactGuid, CoreLinkingAdapter.GetPracnetLinkedContactGuid(patient.ContactGUID));

            var doctorController = Open(new DoctorController());
            var doctor = (Doctor)doctorController.Contact;
            doctor.FirstName = "John";
            doctor.SurName = "Watson";
            doctor.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "1234567A" });
            doctor.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = "1234567B" });
            doctorController.Save();
            Assert.NotNull(doctor.PracnetContactGuid);
            Assert.All(doctor.Locations, l => Assert.Equal(new object[] { "A", linkedUser, true }, new object[] { l.LinkCode, l.LinkedCreatedGUID, l.PracnetDoctorLocationGuid.HasValue }));

            var right = new DoctorPatientRight { PatientGuid = patient.ContactGUID, UserGuid = _database.User.UserGUID };
            CoreLinkingAdapter.UpdatePracnetUserPatient(right, true);
            Assert.Equal(new Guid?[] { patient.PracnetContactGuid, linkedUser }, new[] { right.LinkedPatientGUID, right.LinkedUserGUID });
            Assert.NotNull(right.LinkedUserPatientGUID);
        }

        [Fact]
        public void LinkedGuidsThatTheAdapterGivesAreSaved()
        {
            var doctor = Open(new DoctorController());
            doctor.Contact.SurName = "Moriarty";
            doctor.Save();
            LinkUser();
            var referrer = Open(new RefDoctorController());
            referrer.Contact.SurName = "Bell";
            referrer.Save();
            var controller = Open(new PatientController());
            var patient = NewPatient(controller, "Ada", "Lovelace");
            var referral = new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferDocGUID = referrer.Contact.ContactGUID };
            patient.ReferralDetails.Add(referral);
            controller.Save();

            Assert.Equal(new[] { patient.PracnetContactGuid, referrer.Contact.PracnetContactGuid }, new[] { referral.LinkedPatientGUID, referral.LinkedReferDocGUID });
            var reopened = (Patient)Open(new PatientController(patient.ContactGUID)).Contact;
            Assert.Equal(new[] { patient.PracnetContactGuid, referral.PracnetRefRequestGuid }, new[] { reopened.PracnetContactGuid, reopened.ReferralDetails.Single().PracnetRefRequestGuid });
            doctor.ConvertDoctorStaff(doctor.Contact.ContactGUID, (int)eStaffType.Staff);
            Assert.NotNull(CoreLinkingAdapter.GetPracnetLinkedContactGuid(doctor.Contact.ContactGUID));
        }

        [Fact]
        public void PracticeRecordsArePushedToTheAdapter()
        {
            var linkedUser = LinkUser();
            var business = new Business { Name = "Harbour Clinic", CreatedGUID = _database.User.UserGUID };
            business.Addresses.Add(new BusinessAddress { GUID = Guid.NewGuid(), Branch = "North" });
            CoreLinkingAdapter.UpdatePracnetBusiness(business, true);
            Assert.NotNull(business.PracnetBusinessGuid);
            Assert.Equal(new object[] { "A", true }, new object[] { business.Addresses.Single().LinkCode, business.Addresses.Single().PracnetBusinessAddressGuid.HasValue });

            var accounts = new[] { new BankAccount(), new BankAccount(), new BankAccount() };
            CoreLinkingAdapter.UpdatePracnetBankAccounts(accounts.Take(2).ToList(), accounts.Skip(2).ToList());
            Assert.Equal(new[] { "A", "A", "U" }, accounts.Select(a => a.LinkCode));
            Assert.All(accounts, a => Assert.NotNull(a.LinkedBankAccountGuid));

            var template = new SMSTemplate { GUID = Guid.NewGuid(), SMS = true, Template = "Recall due" };
            CoreLinkingAdapter.UpdatePracnetEmailSmsTemplate(template, false);
            Assert.Equal(new object[] { "U", linkedUser, true }, new object[] { template.LinkCode, template.LinkedCreatedGUID, template.LinkedEmailSmsTemplateGuid.HasValue });

            CoreLinkingAdapter.UpdateMedinetEmailSmsSettings("sms-user", "", false, "", "", false, "", "", "", "mail.example", 25, "desk@example", "", "Clinic", "", "Desk", true, false, true, 10);
            Assert.Contains("emailServer = mail.example", LinkingStore.Records<object>("EmailSmsSettings").Single().ToString());
            var visitPatient = Guid.NewGuid();
            CoreLinkingAdapter.UpdatePracnetFinalizeVisit("23", null, "Review in a week", visitPatient, linkedUser);
            Assert.Contains(LinkingStore.Records<object>("FinalizeVisit"), v => v.ToString().Contains("medinetPatientGuid = " + visitPatient));
        }

        [Fact]
        public void PushOfAnUnsynchronisedUsersRecordStops()
        {
            LinkUser();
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
            var doctor = Guid.NewGuid();
            LinkingStore.Keep("WaitingRoom", Guid.NewGuid(), new LinkingWaitingRoomView { DoctorContactGuid = doctor, ServiceGuid = Guid.NewGuid(), Surname = "Lovelace", UR_NO = 7, InvoiceNum = 70 });
            LinkingStore.Keep("WaitingRoom", Guid.NewGuid(), new LinkingWaitingRoomView { DoctorContactGuid = doctor, ServiceGuid = Guid.NewGuid(), Surname = "Babbage", UR_NO = 8 });
            LinkingStore.Keep("WaitingRoom", Guid.NewGuid(), new LinkingWaitingRoomView { DoctorContactGuid = Guid.NewGuid(), Surname = "Other" });
            LinkingStore.Keep("MedicareItem", "23", new LinkingMedicareItemView { ItemNum = "23", Description = "Level B" });
            LinkingStore.Keep("MedicareItem", "36", new LinkingMedicareItemView { ItemNum = "36", Description = "Level C" });

            Link(true, false);
            Assert.Null(CoreLinkingAdapter.GetPracnetWaitingRoomViews(doctor));
            Assert.Null(CoreLinkingAdapter.GetPracnetMedicareItemView());

            Link(true, true);
            var waiting = CoreLinkingAdapter.GetPracnetWaitingRoomViews(doctor).OrderBy(w => w.PatientNum).ToList();
            Assert.Equal(new[] { "Lovelace", "Babbage" }, waiting.Select(w => w.Surname));
            Assert.Equal(70, waiting[0].VisitNum);
            var items = CoreLinkingAdapter.GetPracnetMedicareItemView();
            Assert.Equal("Level B", items.Single(i => i.ItemNum == "23").Description);
            Assert.Equal(2, items.Count(i => i.ItemNum == "23" || i.ItemNum == "36"));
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
                CoreLinkingFileProcessor.ExportPatientInfoToTransferDotOut(new List<Patient> { ada, charles }, "U", null);
            });
            Assert.All(lines, l => Assert.Equal(258, l.Length));
            Assert.Equal(new[] { "LovelaceA", "BabbageA", "LovelaceU", "BabbageU" }, lines.Select(l => l.Substring(14, 30).Trim() + l.Substring(257)));
            Assert.Equal("F" + new string(' ', 14) + "F100".PadRight(10), lines[0].Substring(223, 25));
        }

        [Fact]
        public void Ascii3LineNamesTheReferringDoctorAndArchivedIsD()
        {
            var refDoctor = Open(new RefDoctorController());
            refDoctor.Contact.FirstName = "Joseph";
            refDoctor.Contact.SurName = "Bell";
            refDoctor.Save();

            var lines = ExportToFolder(() =>
            {
                GlobalInfo.IsPatientsDotInAscii3 = true;
                var controller = Open(new PatientController());
                var patient = NewPatient(controller, "Ada", "Lovelace");
                patient.ReferralDetails.Add(new ReferralDetail { ReferGUID = Guid.NewGuid(), ReferDocGUID = refDoctor.Contact.ContactGUID, ReferralDate = new DateTime(2024, 3, 1), ReferralPeriod = "3 months" });
                controller.Save();
                patient.Archived = true;
                controller.Save();
            });
            Assert.Equal(new[] { "A", "D" }, lines.Select(l => l.Substring(257, 1)));
            Assert.Equal("Joseph Bell".PadRight(50) + "01/03/2024" + "03", lines[0].Substring(358, 62));
        }
    }
}
