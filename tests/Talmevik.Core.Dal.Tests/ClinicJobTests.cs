/*
 * Checks reminders, recalls and the reason catalogue against the shared test database by driving
 * ReminderController, RecallController and CoreCommon, then reading results back through fresh
 * controllers or a new CoreContext. The helpers save a patient, a doctor with a practice location,
 * and reminders or recalls whose fields are set on the entity after creation and written with the
 * controller's SaveChanges. Every test signs in through the fixture first, so created and updated
 * stamps carry the fixture's user. The one test that swaps in a limited user restores the sign-in
 * in its finally block. Tests pick surnames and reasons of their own and filter on them, so rows
 * that other tests save in the same database stay out of their assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // Reminders, recalls and their reason catalogue.
    [Collection("Database")]
    public class ClinicJobTests : IClassFixture<DatabaseFixture>
    {
        readonly DatabaseFixture _database;

        /// <summary>
        /// xUnit builds a new instance for each test, so SignIn runs before every test, while the
        /// fixture is made once and shared.
        /// </summary>
        public ClinicJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
        }

        /// <summary>
        /// The returned entity's ContactGUID is what the reminder and recall calls take. oldId is
        /// what NewRecallFromOutside looks a patient up by: 2501 in
        /// RecallsAreCreatedAndListedByPatient.
        /// </summary>
        internal static Patient SavePatient(string firstName, string surName, int? oldId = null, string title = null, string mobile = null)
        {
            var controller = new PatientController();
            var patient = (Patient)controller.Contact;
            patient.FirstName = firstName;
            patient.SurName = surName;
            patient.OldID = oldId;
            patient.Title = title;
            patient.Mobile = mobile;
            controller.Save();
            return patient;
        }

        // A doctor whose practice location carries the provider number and a letterhead.
        internal static Location SaveDoctorLocation(string providerNum)
        {
            var controller = new DoctorController();
            controller.Contact.FirstName = "Gregory";
            // Appending the provider number gives each doctor saved this way a different surname.
            controller.Contact.SurName = "House" + providerNum;
            var location = Location.CreateLocation(Guid.NewGuid(), false);
            location.ProviderNum = providerNum;
            // The tests expect this GUID to come back as the LetterHeadGUID of a reminder or
            // recall created with this provider number.
            location.DefaultLetterHeadGUID = Guid.NewGuid();
            ((Staff)controller.Contact).Locations.Add(location);
            controller.Save();
            return location;
        }

        [Fact]
        public void RemindersAreCreatedUpdatedFoundAndMerged()
        {
            var location = SaveDoctorLocation("2401");
            var patient = SavePatient("Ann", "Remind");
            var controller = new ReminderController();

            // The cast makes the fourth argument a nullable date, the form SaveReminder also uses;
            // the next call passes a reason string in that place instead. Provider "2401" is
            // expected to fill LocationGUID and LetterHeadGUID from the location saved above.
            var first = controller.NewReminder(patient.ContactGUID, "2401", new DateTime(2030, 3, 5), (DateTime?)new DateTime(2030, 1, 1));
            var second = controller.NewReminder(patient.ContactGUID, null, new DateTime(2030, 4, 5), "Tetanus");
            controller.UpdateReminder(first.ReminderGUID, patient.ContactGUID, "", new DateTime(2030, 3, 6), "tetanus shot");

            Assert.Equal(new[] { location.LocationGUID, location.DefaultLetterHeadGUID }, new[] { first.LocationGUID, first.LetterHeadGUID });
            // Audit stamps are expected to carry the fixture's signed-in user, both on creation
            // and on update.
            Assert.Equal(_database.User.UserGUID, second.CreatedGUID);
            Assert.Equal(_database.User.UserGUID, first.UpdatedGUID);
            var reader = new ReminderController();
            // A fresh controller reads from the database rather than from the first controller's
            // objects. The reason must match whole: "tetanus sh" finds nothing.
            Assert.Equal(first.ReminderGUID, reader.LoadReminder(patient.ContactGUID, "tetanus shot").ReminderGUID);
            Assert.Equal(new DateTime(2030, 3, 6), reader.LoadReminder(patient.ContactGUID, "tetanus shot").RevisitDate);
            Assert.Null(reader.LoadReminder(patient.ContactGUID, "tetanus sh"));
            Assert.Equal(2, reader.GetRemindersForPatient(patient.ContactGUID).Count);
            // Each save is expected to write a log row whose message starts with surname, comma,
            // first name and a bar. That gives two inserts for the two new reminders and one
            // update. Sorting the actions keeps the check independent of write order.
            using (var core = new CoreContext())
                Assert.Equal(new[] { "Insert", "Insert", "Update" }, core.Logs.Where(l => l.ObjectName == "Reminder" && l.Message.StartsWith("Remind, Ann|")).Select(l => l.Action).OrderBy(a => a).ToList());

            // Both reminders of this patient carry one of the two old reasons, so after the rename
            // both are expected to read "Tetanus booster".
            Assert.True(reader.UpdateReason("Tetanus booster", new List<string> { "Tetanus", "tetanus shot" }));
            Assert.Equal(new[] { "Tetanus booster", "Tetanus booster" }, new ReminderController().GetRemindersForPatient(patient.ContactGUID).Select(r => r.Reason));
        }

        /// <summary>
        /// Creates with no date and then sets the fields straight on the entity, covering deleted
        /// and completed states that NewReminder's arguments don't take. Completed is stored as
        /// true or null, never false.
        /// </summary>
        static Reminder SaveReminder(ReminderController controller, Patient patient, DateTime revisit, string reason, Guid? locationGuid = null, bool deleted = false, bool completed = false)
        {
            var reminder = controller.NewReminder(patient.ContactGUID, null, revisit, (DateTime?)null);
            reminder.Reason = reason;
            reminder.LocationGUID = locationGuid;
            reminder.DateDeleted = deleted ? DateTime.Now : (DateTime?)null;
            reminder.Completed = completed ? true : (bool?)null;
            controller.SaveChanges();
            return reminder;
        }

        /// <summary>
        /// Sorting makes the result independent of the order the query returns.
        /// </summary>
        static string[] LoadReasons(ReminderFilter filter)
        {
            var controller = new ReminderController { Filter = filter };
            controller.LoadAllData();
            return controller.ReminderList.Select(r => r.Reason).OrderBy(r => r).ToArray();
        }

        [Fact]
        public void ReminderFilterSelectsByIdNameDateReasonAndState()
        {
            var zed = SavePatient("Zed", "Filterman");
            var amy = SavePatient("Amy", "Filterwoman");
            var controller = new ReminderController();
            var location = Guid.NewGuid();
            // The trailing space in "Xray " and the 23:30 time are what the reason and date checks
            // below test. The location is a bare GUID, not a saved location.
            SaveReminder(controller, zed, new DateTime(2031, 5, 5, 23, 30, 0), "Xray ", location);
            SaveReminder(controller, zed, new DateTime(2031, 5, 6), "Checkup");
            var deleted = SaveReminder(controller, amy, new DateTime(2031, 5, 4), "Blood", deleted: true);
            SaveReminder(controller, amy, new DateTime(2031, 5, 7), "Bloods");

            // Deleted = null takes deleted and live rows alike. "FILTER" matches both "Filterman"
            // and "Filterwoman", so the surname match ignores case and needs only part of the
            // name.
            Assert.Equal(new[] { "Blood", "Bloods", "Checkup", "Xray " }, LoadReasons(new ReminderFilter { SurName = "FILTER", Deleted = null }));
            // Dates compare by day only. From 5 May 12:00 to 5 May 00:00 still takes "Xray " at
            // 23:30 on 5 May, while "Checkup" on 6 May falls outside.
            Assert.Equal(new[] { "Xray " }, LoadReasons(new ReminderFilter { SurName = "filter", DueFrom = new DateTime(2031, 5, 5, 12, 0, 0), DueTo = new DateTime(2031, 5, 5) }));
            // Reason is a comma-separated list matched without regard to case. "XRAY" still finds
            // "Xray " despite its trailing space.
            Assert.Equal(new[] { "Checkup", "Xray " }, LoadReasons(new ReminderFilter { SurName = "filter", Reason = "CHECKUP,XRAY" }));
            // "blood" also matches "Bloods". The deleted "Blood" drops out because a filter left
            // at its default excludes deleted rows.
            Assert.Equal(new[] { "Bloods" }, LoadReasons(new ReminderFilter { FirstName = "amy", Reason = "blood" }));
            Assert.Equal(new[] { "Blood" }, LoadReasons(new ReminderFilter { SurName = "filter", Deleted = true }));
            Assert.Equal(new[] { "Xray " }, LoadReasons(new ReminderFilter { ProviderIDs = new List<Guid> { location } }));
            // A ReminderID wins over the other criteria. The deleted reminder is found even though
            // no surname matches "nobody".
            Assert.Equal(new[] { "Blood" }, LoadReasons(new ReminderFilter { ReminderID = deleted.ReminderGUID, SurName = "nobody" }));
            // A PatientID likewise makes the surname irrelevant.
            Assert.Equal(new[] { "Blood", "Bloods" }, LoadReasons(new ReminderFilter { PatientID = amy.ContactGUID, Deleted = null, SurName = "nobody" }));

            var byPatient = new ReminderController { Filter = new ReminderFilter { PatientID = zed.ContactGUID } };
            byPatient.LoadAllData();
            Assert.Equal(2, new ReminderBindingList(byPatient).Count);
            // Saved with a null reason, so the reason filter below must cope with a null.
            SaveReminder(controller, zed, new DateTime(2031, 5, 8), null);
            // Only the Filter is set, with no LoadAllData call, yet ReminderList is expected to
            // reflect it.
            controller.Filter = new ReminderFilter { SurName = "filter", Reason = "CHECKUP,XRAY" };
            Assert.Equal(new[] { "Checkup", "Xray " }, controller.ReminderList.Select(r => r.Reason).OrderBy(r => r));
        }

        [Fact]
        public void NewReminderAsksOnlyAboutAnOpenReminderWithTheSameReason()
        {
            var patient = SavePatient("Dup", "Reminder");
            var other = SavePatient("Other", "Reminder");
            var controller = new ReminderController();
            SaveReminder(controller, patient, new DateTime(2030, 1, 1), "Flu", deleted: true);
            SaveReminder(controller, patient, new DateTime(2030, 1, 1), "Flu", completed: true);
            SaveReminder(controller, other, new DateTime(2030, 1, 1), "Flu");

            var created = controller.NewReminder(patient.ContactGUID, null, new DateTime(2030, 2, 1), " flu ");

            Assert.Equal(" flu ", new ReminderController().LoadReminder(patient.ContactGUID, " flu ").Reason);
            Assert.Equal(patient.ContactGUID, created.PatientGUID);
            // Now an open duplicate exists: the Yes/No/Cancel box is shown, which throws without a display.
            var asked = Assert.ThrowsAny<Exception>(() => new ReminderController().NewReminder(patient.ContactGUID, null, new DateTime(2030, 3, 1), "FLU"));
            // "FLU" now matches the open " flu ", ignoring case and outer spaces. Checking the
            // stack trace ties the failure to the question box rather than to some other
            // exception.
            Assert.Contains("MessageBox.Show", asked.StackTrace);
        }

        [Fact]
        public void NewReminderOrRecallForAnUnknownPatientThrows()
        {
            var reminders = new ReminderController();
            var recalls = new RecallController();
            // Assert.Throws<Exception> passes only for exactly Exception, not for a subclass. For
            // recalls, the old ID -5 stands for a patient who can't be found.
            var reminder = Assert.Throws<Exception>(() => reminders.NewReminder(Guid.NewGuid(), null, DateTime.Today, "Flu"));
            var recall = Assert.Throws<Exception>(() => recalls.NewRecallFromOutside(-5, null, DateTime.Today, null));

            Assert.Equal("PatientID is not exist", reminder.Message);
            Assert.Equal("PatientID is not exist", recall.Message);
            // The refused one is not saved with the next.
            var patient = SavePatient("Una", "Known");
            // The same two controllers that refused are reused, so anything the refused calls left
            // in them would be written by these calls. The null checks cover the whole table.
            reminders.NewReminder(patient.ContactGUID, null, DateTime.Today, "Flu");
            recalls.NewRecall(patient.ContactGUID, null, DateTime.Today, null);
            using (var core = new CoreContext())
            {
                Assert.Empty(core.Reminders.Where(r => r.PatientGUID == null));
                Assert.Empty(core.RecallObjs.Where(r => r.PatientGUID == null));
            }
        }

        [Fact]
        public void LimitedUsersSeeOnlyTheirDoctorsPatients()
        {
            var doctor = new DoctorController();
            doctor.Contact.SurName = "Limited";
            doctor.Save();
            var mine = SavePatient("Mine", "Limitedlist");
            var theirs = SavePatient("Theirs", "Limitedlist");
            var reminders = new ReminderController();
            var recalls = new RecallController();
            foreach (var patient in new[] { mine, theirs })
            {
                SaveReminder(reminders, patient, DateTime.Today, patient.FirstName);
                SaveRecall(recalls, patient, patient.FirstName, null, DateTime.Today);
            }
            // The right links the doctor to "mine" only, and it is saved through the reminder
            // controller's context.
            reminders.DoctorPatientRights.AddObject(new DoctorPatientRight { Guid = Guid.NewGuid(), DoctorGuid = doctor.Contact.ContactGUID, PatientGuid = mine.ContactGUID });
            reminders.SaveChanges();

            // The user exists only in memory. Its role and its ReferGUID pointing at the doctor
            // are all that limit what it sees.
            var user = new Talmevik.Security.Data.DAL.User { UserGUID = Guid.NewGuid(), UserName = "limited", Roles = "Limited Patients", ReferGUID = doctor.Contact.ContactGUID };
            System.Threading.Thread.CurrentPrincipal = new Talmevik.Security.Principal.CustomPrincipal(user);
            // GlobalInfo re-reads the current principal here, so the filters below run as the
            // limited user.
            GlobalInfo.Refresh();
            try
            {
                // Reasons and results equal the first names, so each list shows which patients
                // were visible, for reminders and recalls alike.
                Assert.Equal(new[] { "Mine" }, LoadReasons(new ReminderFilter { SurName = "limitedlist" }));
                Assert.Equal(new[] { "Mine" }, LoadResults(new ReminderFilter { SurName = "limitedlist" }));
            }
            finally
            {
                // Puts back the fixture's user so later tests don't run limited.
                _database.SignIn();
                GlobalInfo.Refresh();
            }
        }

        [Fact]
        public void RecallsAreCreatedAndListedByPatient()
        {
            var location = SaveDoctorLocation("2501");
            // OldID 2501 lets NewRecallFromOutside find this patient by number.
            var patient = SavePatient("Rita", "Recall", 2501);
            var controller = new RecallController();

            var first = controller.NewRecall(patient.ContactGUID, "2501", new DateTime(2031, 6, 1), (DateTime?)new DateTime(2031, 1, 1));
            var second = controller.NewRecall(patient.ContactGUID, null, new DateTime(2031, 7, 1), "Bone scan", null);
            var outside = controller.NewRecallFromOutside(2501, "2501", new DateTime(2031, 8, 1), null);
            // Completed recalls are expected to be left out of GetRecallsByPatient unless its
            // second argument is true: two open recalls versus three in all.
            outside.Completed = true;
            controller.SaveChanges();

            Assert.Equal(location.DefaultLetterHeadGUID, first.LetterHeadGUID);
            Assert.Equal(patient.ContactGUID, outside.PatientGUID);
            var reader = new RecallController();
            // The two open recalls are expected with the second one first.
            Assert.Equal(new[] { second.RecallGUID, first.RecallGUID }, reader.GetRecallsByPatient(patient.ContactGUID).Select(r => r.RecallGUID));
            Assert.Equal(3, reader.GetRecallsByPatient(patient.ContactGUID, true).Count);
            Assert.Equal("Bone scan", reader.GetRecallsByPatient(patient.ContactGUID)[0].Result);
            Assert.Equal("Rita", reader.GetRecallsByPatient(patient.ContactGUID)[0].Patient.FirstName);
        }

        /// <summary>
        /// Dates and the return date are set after creation and written by SaveChanges.
        /// </summary>
        static RecallObj SaveRecall(RecallController controller, Patient patient, string result, string provider, DateTime date1, DateTime? date2 = null, DateTime? returned = null)
        {
            var recall = controller.NewRecall(patient.ContactGUID, provider, date1, result, null);
            recall.RecallDate_2 = date2;
            recall.DateReturned = returned;
            controller.SaveChanges();
            return recall;
        }

        /// <summary>
        /// Also checks that the binding list holds exactly the rows the controller loaded.
        /// </summary>
        static string[] LoadResults(ReminderFilter filter)
        {
            var controller = new RecallController { Filter = filter };
            controller.LoadAllData();
            Assert.Equal(controller.RecallList.Count, new RecallBindingList(controller).Count);
            return controller.RecallList.Select(r => r.Result).OrderBy(r => r).ToArray();
        }

        [Fact]
        public void RecallFilterSelectsByProviderAnyRecallDateResultAndReturn()
        {
            var patient = SavePatient("Ray", "Filterrecall");
            var controller = new RecallController();
            SaveRecall(controller, patient, "Eyes", "7701", new DateTime(2032, 1, 10), new DateTime(2032, 3, 10, 18, 0, 0));
            SaveRecall(controller, patient, "Ears", "7702", new DateTime(2032, 2, 10), returned: new DateTime(2032, 2, 20));
            SaveRecall(controller, patient, "Nose", "8801", new DateTime(2032, 4, 10));

            Assert.Equal(new[] { "Ears", "Eyes", "Nose" }, LoadResults(new ReminderFilter { SurName = "filterrecall" }));
            // "770" takes providers 7701 and 7702 but not 8801, so the provider matches on part of
            // the number.
            Assert.Equal(new[] { "Ears", "Eyes" }, LoadResults(new ReminderFilter { SurName = "filterrecall", Provider = "770" }));
            // "Eyes" matches through its second recall date, 10 March 18:00. The day-only compare
            // lets DueTo of 10 March take it, so any recall date may match.
            Assert.Equal(new[] { "Eyes" }, LoadResults(new ReminderFilter { SurName = "filterrecall", DueFrom = new DateTime(2032, 3, 1), DueTo = new DateTime(2032, 3, 10) }));
            // DueTo alone takes "Eyes" on 10 January and "Ears" on 10 February, but not "Nose" on
            // 10 April.
            Assert.Equal(new[] { "Ears", "Eyes" }, LoadResults(new ReminderFilter { SurName = "filterrecall", DueTo = new DateTime(2032, 2, 10) }));
            Assert.Equal(new[] { "Ears", "Nose" }, LoadResults(new ReminderFilter { SurName = "filterrecall", Reason = "NOSE,EARS" }));
            // A one-day return range finds the recall returned on 20 February.
            Assert.Equal(new[] { "Ears" }, LoadResults(new ReminderFilter { SurName = "filterrecall", ReturnFrom = new DateTime(2032, 2, 20), ReturnTo = new DateTime(2032, 2, 20) }));
            // The null result must not break the result filter that the Filter setter applies
            // below.
            SaveRecall(controller, patient, null, "8801", new DateTime(2032, 5, 10));
            controller.Filter = new ReminderFilter { SurName = "filterrecall", Reason = "NOSE,EARS" };
            Assert.Equal(new[] { "Ears", "Nose" }, controller.RecallList.Select(r => r.Result).OrderBy(r => r));
        }

        [Fact]
        public void ReasonCatalogueKeepsLiveReasonsApartByKind()
        {
            var common = CoreCommon.Instance.CommonContext;
            common.Reminder_Reasons.AddObject(ReminderReason.CreateReminderReason("Diabetes review"));
            common.ReminderReasonBases.AddObject(new RecallReason { GUID = Guid.NewGuid(), CreatedDate = DateTime.Now, Reason = "Pap smear", Interval = 2, IntervalType = 2 });
            common.ReminderReasonBases.AddObject(new ReminderReasonEx { GUID = Guid.NewGuid(), CreatedDate = DateTime.Now, Reason = "Skin check", IntervalType = 1 });
            common.ReminderReasonBases.AddObject(new RecallReason { GUID = Guid.NewGuid(), CreatedDate = DateTime.Now, Reason = "Old recall", DeletedDate = DateTime.Now });
            CoreCommon.Instance.SaveChanges();
            // The catalogue is reloaded so the bindings and lookups below see the saved rows.
            CoreCommon.ReloadData();

            // The reminder lookup ignores case and outer spaces. The recall lookup finds the same
            // reason only by its exact text.
            Assert.Equal("Diabetes review", new ReminderController().GetByName(" DIABETES REVIEW ").Reason);
            Assert.Equal("Diabetes review", new RecallController().GetByName("Diabetes review").Reason);
            Assert.Null(new RecallController().GetByName(" DIABETES REVIEW "));
            // The deleted "Old recall" and the reminder-kind "Skin check" are left out of the
            // recall binding.
            Assert.Equal(new[] { "Pap smear" }, CoreCommon.Instance.RecallReasonBinding.Select(r => r.Reason));
            var skinCheck = CoreCommon.Instance.ReminderReasonExBinding.Single();
            // IntervalType 1 is expected to show as "Months".
            Assert.Equal("Months", skinCheck.IntervalTypeName);
            Assert.True(CoreCommon.Instance.ExistsRecallReason(new RecallReason { Reason = "Pap smear" }));
            // A reason is not counted as existing because of itself: the stored entry gives false,
            // while a new object with its name gives true. Names of the other kind and deleted
            // names give false.
            Assert.False(CoreCommon.Instance.ExistsRecallReason(CoreCommon.Instance.RecallReasonBinding.Single()));
            Assert.False(CoreCommon.Instance.ExistsRecallReason(new RecallReason { Reason = "Skin check" }));
            Assert.False(CoreCommon.Instance.ExistsRecallReason(new RecallReason { Reason = "Old recall" }));
            Assert.True(CoreCommon.Instance.ExistsReminderReason(new ReminderReasonEx { Reason = "Skin check" }));
            Assert.False(CoreCommon.Instance.ExistsReminderReason(skinCheck));
        }

        [Fact]
        public void UsedReasonsAndActionsAreListedOnceAndActionsSorted()
        {
            var patient = SavePatient("Una", "Reasons");
            var reminders = new ReminderController();
            SaveReminder(reminders, patient, DateTime.Today, "Asthma plan");
            // The padded copy and the empty reason test trimming, de-duplication and the skipping
            // of empty reasons in GetReminderReasons.
            SaveReminder(reminders, patient, DateTime.Today, " Asthma plan ");
            SaveReminder(reminders, patient, DateTime.Today, "");
            var recalls = new RecallController();
            var recall = SaveRecall(recalls, patient, "Hearing", null, DateTime.Today);
            recall.Action_1 = "Phone";
            recall.Action_2 = "Letter";
            recall.Action_3 = "Email";
            // Action_1 is set after that save, so the SaveChanges below writes it together with
            // the first recall's three actions.
            SaveRecall(recalls, patient, "Hearing ", null, DateTime.Today).Action_1 = "Letter";
            recalls.SaveChanges();

            Assert.Equal(1, CoreCommon.Instance.GetReminderReasons().Count(r => r == "Asthma plan"));
            Assert.DoesNotContain("", CoreCommon.Instance.GetReminderReasons());
            Assert.Equal(1, CoreCommon.Instance.GetRecallReasons().Count(r => r == "Hearing"));
            var actions = CoreCommon.Instance.GetRecallActionList();
            // Phone, Letter, Email and a second Letter are expected once each, sorted. Nulls are
            // dropped before comparing.
            Assert.Equal(new[] { "Email", "Letter", "Phone" }, actions.Where(a => a != null));
        }
    }
}
