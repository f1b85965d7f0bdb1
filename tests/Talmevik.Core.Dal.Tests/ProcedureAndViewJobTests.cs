/*
 * Tests the data-layer jobs backed by stored procedures and views: patient search, patient
 * demographics, the usage report, Medicare item prices, immunisations and several view entity
 * sets. SavePatient creates a patient through PatientController with one user-defined "Allergy"
 * field for the search to match. Bill writes service rows with raw SQL. ReadImmunisation reads the
 * view through a fresh context after each change. Dates and codes are chosen so that each assert
 * depends on one boundary or filter.
 */
using System;
using System.Linq;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The jobs that run on the stand-in's stored procedures and views: patient search, demographics,
    // usage report, Medicare item prices, immunisations, and every view entity set.
    [Collection("Database")]
    public class ProcedureAndViewJobTests : IClassFixture<DatabaseFixture>
    {
        readonly DatabaseFixture _database;

        public ProcedureAndViewJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
        }

        static Patient SavePatient(string surname, string gender, DateTime dob, string fieldValue)
        {
            var controller = new PatientController();
            // A new PatientController already holds an unsaved contact, so its fields are set here
            // and saved with controller.Save.
            var patient = (Patient)controller.Contact;
            patient.FirstName = "Pat";
            patient.SurName = surname;
            patient.Gender = gender;
            patient.Dob = dob;
            // The "Allergy" value gives the search a user-defined field to match on.
            patient.UserDefinedFields.Add(new UserDefinedField { FieldGUID = Guid.NewGuid(), FieldName = "Allergy", FieldValue = fieldValue });
            controller.Save();
            return patient;
        }

        [Fact]
        public void PatientSearchReturnsExactlyTheMatchingPatients()
        {
            // Born on the last day of the search range but at 14:00, after DobTo's midnight, so
            // the search must compare birth dates without the time. The other four patients each
            // fail one rule: sex, birth month, field value, and a surname that contains the term
            // but does not start with it.
            var match = SavePatient("O'Smith", "M", new DateTime(1980, 3, 31, 14, 0, 0), "Penicillin");
            SavePatient("O'Smithson", "F", new DateTime(1980, 3, 15), "Penicillin");
            SavePatient("O'Smithers", "M", new DateTime(1980, 4, 1), "Penicillin");
            SavePatient("O'Smithy", "M", new DateTime(1980, 3, 15), "Dust");
            SavePatient("Goldo'smith", "M", new DateTime(1980, 3, 15), "Penicillin");

            // The surname is matched without regard to case and keeps the apostrophe. "Male" has
            // to match the stored gender "M", and "CILLIN" has to match "Penicillin" as a part of
            // the value, ignoring case.
            var criteria = new PatientSearchCriteria { SurName = "o'sMITH", Sex = "Male", DobFrom = new DateTime(1980, 3, 1), DobTo = new DateTime(1980, 3, 31) };
            criteria.UserDefinedFields.Add(new UserDefinedField { FieldName = "Allergy", FieldValue = "CILLIN" });

            var found = CoreCommon.Instance.DoSearch(criteria).ToList();
            Assert.Equal(new[] { match.ContactGUID }, found.Select(p => p.ContactGUID));
            Assert.Equal("O'Smith", found[0].SurName);
            Assert.Equal(0, found[0].Type);
            // A search not read yet stays open while CoreContext is read.
            var unread = CoreCommon.Instance.DoSearch(criteria);
            Assert.NotNull(CoreCommon.Instance.CoreContext);
            Assert.Equal(match.ContactGUID, unread.Single().ContactGUID);
        }

        // The billing part of the program fills the services table.
        static void Bill(Patient patient, string whereTreated, string itemGroup, string itemNum, DateTime serviceDate)
        {
            // ExecuteStoreCommand turns {0} to {4} into parameters, so values such as surnames
            // with apostrophes need no quoting.
            CoreCommon.Instance.CoreContext.ExecuteStoreCommand("INSERT INTO [dbo].[Services] ([PatientGUID], [WhereTreate], [ItemGroup], [ItemNum], [ServiceDate]) VALUES ({0}, {1}, {2}, {3}, {4})",
                patient.ContactGUID, whereTreated, itemGroup, itemNum, serviceDate);
        }

        [Fact]
        public void PatientSearchFiltersByTheServicesBilledInThePeriod()
        {
            var rooms = SavePatient("Billed", "F", new DateTime(1970, 1, 1), "None");
            var home = SavePatient("Billedtoo", "F", new DateTime(1970, 1, 1), "None");
            // The Rooms patient is billed item 23 today and item 44 one year ago. The Home patient
            // is billed item 36 today. Only the Rooms patient gets a visit.
            Bill(rooms, "Rooms", "A1", "23", DateTime.Today);
            Bill(rooms, "Rooms", "A1", "44", DateTime.Today.AddYears(-1));
            Bill(home, "Home", "A1", "36", DateTime.Today);
            new WaitingRoomController().AddVisit(rooms.ContactGUID, null, "Review");
            Func<PatientSearchCriteria, Guid[]> found = criteria =>
            {
                // "Billed" matches both surnames by their start, so each criteria set decides
                // between just these two patients.
                criteria.SurName = "Billed";
                return CoreCommon.Instance.DoSearch(criteria).Select(p => p.ContactGUID).ToArray();
            };

            // ItemGroup takes a SQL wildcard: "A%" matches "A1". Only the Rooms patient was
            // treated in "Rooms".
            Assert.Equal(new[] { rooms.ContactGUID }, found(new PatientSearchCriteria { WhereTreated = "Rooms", ItemGroup = "A%" }));
            // Include = false turns Item1 into an exclusion: the Rooms patient was billed 23, so
            // only the Home patient is left.
            Assert.Equal(new[] { home.ContactGUID }, found(new PatientSearchCriteria { Item1 = "23", Item1_Include = false }));
            // Both patients have group A1, and excluding item 36 removes the Home patient.
            Assert.Equal(new[] { rooms.ContactGUID }, found(new PatientSearchCriteria { ItemGroup = "A1", Item2 = "36", Item2_Include = false }));
            Assert.Equal(new[] { rooms.ContactGUID }, found(new PatientSearchCriteria { Item1 = "44" }));
            // With SeenFrom today, item 44 billed a year ago no longer counts. The result is empty
            // even though the same patient has a visit today.
            Assert.Empty(found(new PatientSearchCriteria { Item1 = "44", SeenFrom = DateTime.Today }));
        }

        [Fact]
        public void PatientDemographicReturnsThePensionAndAge()
        {
            var dob = new DateTime(1950, 6, 15);
            var controller = new PatientController();
            var patient = (Patient)controller.Contact;
            patient.SurName = "Pensioner";
            patient.Gender = "F";
            patient.Dob = dob;
            patient.PensionCard.Code = "PEN-1";
            patient.PensionCard.Colour = "Gold";
            controller.Save();

            // The row is picked by the pension code, since other patients exist in the same view.
            var row = new PatientController().GetPatientDemographic().Single(d => d.PensionCode == "PEN-1");
            Assert.Equal("F", row.Gender);
            Assert.Equal(dob, row.DOB);
            Assert.Equal("Gold", row.PensionColour);
            var today = DateTime.Today;
            // Age is the difference in years, minus one if this year's birthday has not yet come.
            // With a difference of 74 years and today before the birthday, the expected age is 73.
            Assert.Equal(today.Year - dob.Year - (today < dob.AddYears(today.Year - dob.Year) ? 1 : 0), row.PatientAge);
        }

        [Fact]
        public void UsageReportShowsTheMinutesWithinThePeriod()
        {
            // Three sessions around the period start: one hour fully inside, one running from 30
            // minutes before to 30 minutes after, and one ending a day before.
            var from = new DateTime(2024, 5, 1);
            using (var common = new CommonContext())
            {
                var user = _database.User.UserGUID;
                common.AddToUsages(Usage.CreateUsage(Guid.NewGuid(), "Reception", "PC1", user, from.AddHours(9), from.AddHours(10)));
                common.AddToUsages(Usage.CreateUsage(Guid.NewGuid(), "Reception", "PC1", user, from.AddMinutes(-30), from.AddMinutes(30)));
                common.AddToUsages(Usage.CreateUsage(Guid.NewGuid(), "Reception", "PC1", user, from.AddDays(-2), from.AddDays(-1)));
                common.SaveChanges();
            }

            string html = CoreCommon.Instance.GenerateUsageReportHTML(from, from.AddDays(1));
            Assert.Contains(">Reception<", html);
            Assert.Contains(">tester<", html);
            // 1.5 hours = the full hour plus the 30 minutes of the second session that fall inside
            // the period. The third session adds nothing.
            Assert.Contains(">1.5<", html);
            using (var views = new CoreViewContext())
            {
                var nine = from.AddHours(9);
                var session = views.ViewUsages.Single(u => u.UserGUID == _database.User.UserGUID && u.LoginTime == nine);
                // The view shows the one-hour session's length as "1h 0min".
                Assert.Equal(new[] { "tester", "1h 0min" }, new[] { session.UserName, session.OnlineTime });
            }
        }

        [Fact]
        public void GetItemReturnsThePricesOfTheFeeRateOnTheDate()
        {
            Guid consult = Guid.NewGuid(), longConsult = Guid.NewGuid();
            using (var db = MedicareEntitiesHelper.GetContext())
            {
                db.AddToBillingItems(new BillingItem { Guid = consult, ItemCode = "23", MBSItemCode = "23", CommonUse = true });
                db.AddToBillingItems(new BillingItem { Guid = longConsult, ItemCode = "36", MBSItemCode = "36" });
                db.SaveChanges();
                // Only fee rate 7 has a code, "PRIV". The price under rate 8 must be ignored by a
                // look-up for rate 7.
                db.ExecuteStoreCommand("INSERT INTO [dbo].[FeeRates] ([Id], [Code]) VALUES ({0}, {1})", 7, "PRIV");
                const string price = "INSERT INTO [dbo].[ItemPrices] ([Guid], [ItemGuid], [FeeRateId], [FromDate], [Fee], [ScheduleFee], [GST]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})";
                // The consult has two prices under rate 7. The look-up date lies between their
                // start dates, so the older price of 80 applies.
                db.ExecuteStoreCommand(price, Guid.NewGuid(), consult, 7, new DateTime(2023, 11, 1), 80m, 41.40m, 10.0);
                db.ExecuteStoreCommand(price, Guid.NewGuid(), consult, 7, new DateTime(2024, 7, 1), 85m, 42.85m, 10.0);
                db.ExecuteStoreCommand(price, Guid.NewGuid(), longConsult, 7, new DateTime(2024, 1, 1), 150m, 80.10m, 0.0);
                db.ExecuteStoreCommand(price, Guid.NewGuid(), longConsult, 8, new DateTime(2024, 1, 1), 99m, 80.10m, 0.0);
                db.ExecuteStoreCommand("INSERT INTO [dbo].[ItemDescriptions] ([Guid], [ItemGuid], [FromDate], [Description]) VALUES ({0}, {1}, {2}, {3})",
                    Guid.NewGuid(), consult, new DateTime(2023, 1, 1), "Level B consultation");
            }

            var items = MedicareEntitiesHelper.GetItem(7, new DateTime(2024, 5, 1));
            // Items are listed by code, and the long consult is included through its rate-7 price
            // of 150.
            Assert.Equal(new[] { "23", "36" }, items.Select(i => i.ItemCode));
            var item = items[0];
            Assert.Equal(consult, item.Guid);
            Assert.Equal(80m, item.Fee);
            Assert.Equal(10.0, item.GSTPercentage);
            // GST amount = 80 × 10% = 8.
            Assert.Equal(8m, item.GSTAmount);
            Assert.Equal("Level B consultation", item.Description);
            Assert.Equal("PRIV", item.FeeRateCode);
            Assert.True(item.CommonUse);
            Assert.Equal(150m, items[1].Fee);

            // On the start date of the second consult price it already applies, so FromDate counts
            // as included. The third argument limits the result to item "23".
            Assert.Equal(85m, MedicareEntitiesHelper.GetItem(7, new DateTime(2024, 7, 1), "23").Single().Fee);
        }

        [Fact]
        public void ImmunisationIsAddedUpdatedAndArchived()
        {
            var patient = SavePatient("Jabbed", "F", new DateTime(2020, 2, 2), "None");
            var given = new DateTime(2024, 5, 1, 10, 30, 0);
            using (var common = new CommonContext())
            {
                // AddImmunisation returns one row carrying the new immunisationGuid, which Single
                // takes.
                Guid id = common.AddImmunisation(given, "FLU", "B123", 1, "LA", "first dose", "FLUVAX", DateTime.Now, patient.ContactGUID, null, _database.User.UserGUID, "Dr Consent").Single().immunisationGuid;
                var added = ReadImmunisation(id);
                Assert.Equal("FLU", added.TYPE);
                Assert.Equal("B123", added.BATCH);
                Assert.Equal((byte)1, added.SEQUENCE);
                Assert.Equal(given, added.DATETIME);
                // The view builds PatientName as "surname, first name".
                Assert.Equal("Jabbed, Pat", added.PatientName);
                Assert.False(added.Archived);

                // The update reports one affected row and records the passed user as UpdatedGUID.
                Assert.Equal(1, common.UpdateImmunisation(id, given, "FLU", "B456", 2, "RA", "second dose", "FLUVAX", DateTime.Now, patient.ContactGUID, null, _database.User.UserGUID, "Dr Consent"));
                var updated = ReadImmunisation(id);
                Assert.Equal("B456", updated.BATCH);
                Assert.Equal("RA", updated.SITE_CODE);
                Assert.Equal(_database.User.UserGUID, updated.UpdatedGUID);

                // Archiving sets Archived and DeletedGUID. An unknown GUID affects 0 rows and does
                // not throw.
                Assert.Equal(1, common.ArchiveImmunisation(id, _database.User.UserGUID, given.AddDays(1)));
                var archived = ReadImmunisation(id);
                Assert.True(archived.Archived);
                Assert.Equal(_database.User.UserGUID, archived.DeletedGUID);
                Assert.Equal(0, common.ArchiveImmunisation(Guid.NewGuid(), _database.User.UserGUID, given));
            }
        }

        /// <summary>
        /// Each read opens a new CoreViewContext, so it sees the latest row instead of an entity
        /// tracked by an earlier read.
        /// </summary>
        static ImmunisationView ReadImmunisation(Guid id)
        {
            using (var views = new CoreViewContext())
                return views.ImmunisationViews.Single(i => i.IMMUNISATIONGUID == id);
        }

        [Fact]
        public void PatientViewsShowTheSavedPatientAndItsVisit()
        {
            var patient = SavePatient("Viewed", "M", new DateTime(1970, 1, 1), "None");
            // The visit gives the waiting-room view below a row with this reason.
            new WaitingRoomController().AddVisit(patient.ContactGUID, null, "Check-up");

            using (var core = new CoreContext())
            {
                Assert.Equal("Viewed", core.QuickPatientInfoViews.Single(v => v.ContactGUID == patient.ContactGUID).SurName);
                // The linking view has exactly one row for the new contact.
                Assert.Single(core.LinkingContactViews.Where(v => v.ContactGuid == patient.ContactGUID));
            }
            using (var common = new CommonContext())
                Assert.Equal("Check-up", common.WaitRoomBusiViewCores.Single(v => v.PatientGUID == patient.ContactGUID).Reason);
        }
    }
}
