/*
 * Exercises the billing catalogue, fee formulas, linked item favourites, immunisation views,
 * letter bookmarks, letterheads, document search and extraction, thumbnails, report templates and
 * free-text lists against the per-class database that DatabaseFixture builds. Tests that need a
 * current doctor call SaveDoctorAndSignIn, which saves a letterhead and a practice through
 * CommonContext and a doctor through DoctorController, then signs in as a user pointing at that
 * doctor and refreshes GlobalInfo and CoreCommon. Document tests set GlobalInfo.DocumentPath to a
 * new temporary folder and build their zip files there with WriteZip. Static flags a test turns on
 * are turned off again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Bookmarks;
using Talmevik.Core.Dal.Controllers;
using Talmevik.LinkingMedinetAdapterService;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The jobs on billing items, immunisation views, letter bookmarks, letterheads, patient documents,
    // report templates and free-text lists.
    [Collection("Database")]
    public class DocumentJobTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Kept for the fixture user's GUID, which a doctor sign-in reuses and which saved records
        /// are checked against.
        /// </summary>
        readonly DatabaseFixture _database;

        public DocumentJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
            // GlobalInfo is refreshed after the fixture's sign-in, since a previous test may have
            // left a doctor signed in through SaveDoctorAndSignIn.
            GlobalInfo.Refresh();
        }

        // What the program's set-up screens save: a practice with its letterhead, and a doctor whose
        // location uses both; the user then signs in as that doctor.
        Doctor SaveDoctorAndSignIn(string favoriteItems = null)
        {
            // Only Left1 gets a font, bold at 14 points; the letterhead test reads that font back
            // and expects the default for the other slots.
            var letterHead = new LetterHead { LetterHeadGUID = Guid.NewGuid(), Name = "Main", Left1 = "Harbour Clinic" };
            letterHead.Left1Font = new Font("Times New Roman", 14, FontStyle.Bold);
            var business = new Business { BusinessGUID = Guid.NewGuid(), Name = "Harbour Clinic", CreatedDate = DateTime.Now };
            // The fax number is stored with its own label and the phone without one; the letter
            // test shows Phone: added to the phone and the fax printed as stored.
            var address = new BusinessAddress { GUID = Guid.NewGuid(), StreetAddress = "1 Quay St", Suburb = "Sydney", State = "NSW", Postcode = "2000", WorkPhone = "9999 1111", FAX = "Fax 9999 2222", DefaultUse = true, CreatedDate = DateTime.Now };
            business.Addresses.Add(address);
            using (var common = new CommonContext())
            {
                common.AddToLetterHeads(letterHead);
                common.AddToBusinesses(business);
                common.SaveChanges();
            }

            var controller = new DoctorController();
            var doctor = (Doctor)controller.Contact;
            doctor.Title = "Dr";
            doctor.FirstName = "John";
            doctor.SurName = "Watson";
            doctor.Qualifications = "MBBS";
            doctor.FavoriteItems = favoriteItems;
            doctor.Available = true;
            // A random 8-character provider number per call, since several tests in this class
            // save a doctor into the same database; the location ties the doctor to the practice
            // address and letterhead.
            doctor.Locations.Add(new Location { LocationGUID = Guid.NewGuid(), ProviderNum = Guid.NewGuid().ToString("N").Substring(0, 8), BusinessAddressGUID = address.GUID, BusinessGUID = business.BusinessGUID, DefaultLetterHeadGUID = letterHead.LetterHeadGUID });
            controller.Save();

            // Same user GUID and name as the fixture's, but ReferGUID names the new doctor; after
            // the two refreshes the current provider in GlobalInfo and in the letters is this
            // doctor.
            Thread.CurrentPrincipal = new CustomPrincipal(new User { UserGUID = _database.User.UserGUID, UserName = "tester", ReferGUID = doctor.ContactGUID, Rights = string.Empty, Roles = string.Empty });
            GlobalInfo.Refresh();
            CoreCommon.ReloadData();
            return doctor;
        }

        /// <summary>
        /// Patient with title, gender and a resident suburb, which the letter test prints.
        /// </summary>
        static Patient SavePatient(string firstName, string surname)
        {
            var controller = new PatientController();
            var patient = (Patient)controller.Contact;
            patient.Title = "Ms";
            patient.FirstName = firstName;
            patient.SurName = surname;
            patient.Gender = "F";
            patient.ResidentAddress.Suburb = "Glebe";
            controller.Save();
            return patient;
        }

        [Fact]
        public void BillingCataloguesAreReadAndGroupsFilteredByParent()
        {
            using (var db = MedicareEntitiesHelper.GetContext())
            {
                // One or two rows per catalogue; groups hang off categories by ParentId and
                // subgroups off groups.
                db.AddToBillingItems(new BillingItem { Guid = Guid.NewGuid(), ItemCode = "23" });
                db.AddToBillingItems(new BillingItem { Guid = Guid.NewGuid(), ItemCode = "36" });
                db.AddToMBS_Category(new MBS_Category { Id = 1 });
                db.AddToMBS_Category(new MBS_Category { Id = 2 });
                db.AddToMBS_Group(new MBS_Group { Id = "A1", ParentId = 1 });
                db.AddToMBS_Group(new MBS_Group { Id = "B2", ParentId = 2 });
                db.AddToMBS_SubGroup(new MBS_SubGroup { Id = 10, ParentId = "A1" });
                db.AddToMBS_SubGroup(new MBS_SubGroup { Id = 20, ParentId = "B2" });
                db.AddToFeeRates(new FeeRate { Id = 7 });
                db.SaveChanges();
            }

            var codes = MedicareEntitiesHelper.GetAllBillingItems().Select(i => i.ItemCode).ToList();
            Assert.Contains("23", codes);
            Assert.Contains("36", codes);
            Assert.Equal(new short[] { 1, 2 }, MedicareEntitiesHelper.GetMBSCategory().Select(c => c.Id).OrderBy(i => i));
            // A parent ID filters the groups; null gives every group, as an empty string gives
            // every subgroup.
            Assert.Equal("A1", MedicareEntitiesHelper.GetMBSGroup(1).Single().Id);
            Assert.Equal(2, MedicareEntitiesHelper.GetMBSGroup(null).Count);
            Assert.Equal(20, MedicareEntitiesHelper.GetMBSSubGroup("B2").Single().Id);
            Assert.Equal(2, MedicareEntitiesHelper.GetMBSSubGroup("").Count);
            // FeeRateList must show rate 7 added here; the fixture clears MedicareEntitiesHelper's
            // _feeRates field for each class.
            Assert.Contains(7, MedicareEntitiesHelper.FeeRateList.Select(r => r.Id));
        }

        [Fact]
        public void FormulaFeeRateIsRecalculatedAndPricedInTheCommonModel()
        {
            Guid item = Guid.NewGuid(), basePrice = Guid.NewGuid(), formulaPrice = Guid.NewGuid();
            var from = new DateTime(2024, 7, 1);
            using (var db = MedicareEntitiesHelper.GetContext())
            {
                db.AddToBillingItems(new BillingItem { Guid = item, ItemCode = "721", CategoryId = 1, SubGroupId = 3 });
                db.SaveChanges();
                // Rate 12 is defined as 50 percent of base rate 11.
                db.ExecuteStoreCommand("INSERT INTO [dbo].[FeeRates] ([Id], [Code], [BaseFeeRateId], [Percentage]) VALUES (11, 'BASE', NULL, NULL), (12, 'HALF', 11, 50)");
                const string price = "INSERT INTO [dbo].[ItemPrices] ([Guid], [ItemGuid], [FeeRateId], [FromDate], [Fee], [ScheduleFee], [GST]) VALUES ({0}, {1}, {2}, {3}, {4}, 150, 0)";
                // The base price is 150, and the formula rate's price starts at 0 until it is
                // recalculated.
                db.ExecuteStoreCommand(price, basePrice, item, 11, from, 150m);
                db.ExecuteStoreCommand(price, formulaPrice, item, 12, from, 0m);

                // Recomputes the fees of rate 12 from its base: 150 at 50 percent gives the 75
                // read below.
                db.RecaculateFormulaFee(12, "Formula");
            }

            using (var common = new CommonContext())
            {
                // Priced a day after the from date, so the price then in force is found; SubGroup
                // carries the billing item's SubGroupId of 3.
                var priced = common.GetItemPrices(12, from.AddDays(1), "721").Single();
                Assert.Equal(75m, priced.Fee);
                Assert.Equal((byte)3, priced.SubGroup);
            }
        }

        [Fact]
        public void PracnetItemsCarryTheCurrentDoctorsFavourites()
        {
            // The doctor's favourites are items 23 and 36, stored as a comma-separated list.
            SaveDoctorAndSignIn("23,36");
            foreach (var item in new[] { "23", "2301", "36", "104" })
                LinkingStore.Keep("MedicareItem", item, new LinkingMedicareItemView { ItemNum = item, Description = "Item " + item });
            // With the linking flags off, no items come back even though four are kept.
            Assert.Empty(CoreCommon.Instance.GetPracnetMedicareItems(true));
            // Both static flags are on only inside the try, and the finally turns them off for
            // later tests.
            GlobalInfo.EnableLinkFileProcessor = GlobalInfo.IsNewLinkingByAdapter = true;
            try
            {
                Assert.Equal(new[] { "23", "36" }, CoreCommon.Instance.GetPracnetMedicareItems(true).Select(i => i.ItemNum).OrderBy(n => n));
                // Searching for 23 finds 23 and 2301 but not 104, and FavoriteItem marks only the
                // one in the doctor's list.
                var search = CoreCommon.Instance.GetPracnetMedicareItems(false, true, false, "23");
                Assert.Equal(new[] { "23:True", "2301:False" }, search.Select(i => i.ItemNum + ":" + i.FavoriteItem).OrderBy(n => n));
            }
            finally
            {
                GlobalInfo.EnableLinkFileProcessor = GlobalInfo.IsNewLinkingByAdapter = false;
            }
        }

        [Fact]
        public void ImmunisationViewShowsTheSiteAndDoctor()
        {
            var doctor = SaveDoctorAndSignIn();
            var patient = SavePatient("Pat", "Jabbed");
            using (var views = new CoreViewContext())
            {
                // Site and vaccine lookup rows inserted directly by SQL.
                views.ExecuteStoreCommand("INSERT INTO [dbo].[ImmSiteViews] ([Code], [Description]) VALUES ({0}, {1})", "LA", "Left arm");
                views.ExecuteStoreCommand("INSERT INTO [dbo].[VaccineViews] ([Code], [Vaccine], [MaxDose], [Group]) VALUES ({0}, {1}, {2}, {3})", "FLU", "Influenza", 1, "Seasonal");
            }
            // The site list is read when the type is first used, from the database of that moment.
            typeof(ImmunisationView).TypeInitializer.Invoke(null, null);
            using (var common = new CommonContext())
            {
                // Site LA is in the site list; the second row's XX is not, and its Site below is
                // empty.
                common.AddImmunisation(DateTime.Now, "FLU", "B1", 1, "LA", null, "FLUVAX", DateTime.Now, patient.ContactGUID, doctor.ContactGUID, _database.User.UserGUID, null).ToList();
                common.AddImmunisation(DateTime.Now, "FLU", "B2", 2, "XX", null, "FLUVAX", DateTime.Now, patient.ContactGUID, doctor.ContactGUID, _database.User.UserGUID, null).ToList();
            }

            using (var views = new CoreViewContext())
            {
                // Ordered by batch so that B1, with the known site, comes first.
                var rows = views.ImmunisationViews.Where(i => i.PatientGUID == patient.ContactGUID).OrderBy(i => i.BATCH).ToList();
                Assert.Equal(new[] { "Left arm", "" }, rows.Select(r => r.Site));
                // The doctor's name is shown as surname, comma, first name.
                Assert.Equal("Watson, John", rows[0].DoctorName);
                var vaccine = views.VaccineViews.Single();
                Assert.Equal("Influenza", vaccine.Vaccine);
                Assert.Equal("Seasonal", vaccine.Group);
            }
        }

        [Fact]
        public void BookmarksFillALetterFromSavedRecords()
        {
            var doctor = SaveDoctorAndSignIn();
            var patient = SavePatient("Jane", "Citizen");
            var refController = new RefDoctorController();
            refController.Contact.FirstName = "Greg";
            refController.Contact.SurName = "House";
            ((RefDoctor)refController.Contact).ProviderNum = "1234567B";
            refController.Save();
            var reminders = new ReminderController();
            // The reminder is for the doctor's default provider number, which the letter prints
            // beside the provider name.
            var reminder = reminders.NewReminder(patient.ContactGUID, doctor.DefaultProvider, new DateTime(2025, 3, 4), new DateTime(2025, 3, 5, 9, 30, 0));
            reminder.Reason = "Flu shot";
            reminders.SaveChanges();
            // 15 minutes long, which the Appointment:Length bookmark prints.
            var appointment = new Appointment { AppointmentGUID = Guid.NewGuid(), DoctorGUID = doctor.ContactGUID, PatientGUID = patient.ContactGUID, StartTime = new DateTime(2025, 3, 5, 9, 30, 0), EndTime = new DateTime(2025, 3, 5, 9, 45, 0), Note = "Bring scans", BusinessGUID = Guid.NewGuid(), CreatedDate = DateTime.Now };
            using (var core = new CoreContext())
            {
                core.AddToAppointments(appointment);
                core.SaveChanges();
            }

            // Each GUID feeds one section: patient, doctor, addressee, reminder and appointment.
            var bookmarks = new CoreBookmarks(patient.ContactGUID, doctor.ContactGUID, refController.Contact.ContactGUID, reminder.ReminderGUID, appointment.AppointmentGUID);
            // Bookmarks are [Section:Field] or [Section:Sub:Field]. In the expected text, [Normal]
            // has no colon and stays as written, while [Nowhere:Field] with an unknown section and
            // [Reminder:reason] with a field in the wrong case both become empty.
            string letter = bookmarks.ReplaceBookmarks("Dear [Patient Demographics:Greeting] of [Patient Demographics:ResidentAddress:Suburb], [Provider:Name] ([Doctor:Provider Number]) "
                + "refers you to [Addressee:Name] [Addressee:Provider Number]. [Reminder:Reason] due [Reminder:AppointmentDateTime] with [Reminder:ProviderName]; "
                + "see [Appointment:DoctorSurname] at [Appointment:Time] for [Appointment:Length] min. [Practice:Name], [Practice:Phone], [Practice:Fax][Normal][Nowhere:Field][Reminder:reason]");
            // Traces: the greeting is title and surname since no preferred name is set; the
            // addressee is surname, comma, first name; the reminder time is day/month/year with a
            // 24-hour clock; the appointment from 09:30 to 09:45 gives a length of 15.
            Assert.Equal("Dear Ms Citizen of Glebe, Dr John Watson (" + doctor.DefaultProvider + ") refers you to House, Greg 1234567B. Flu shot due 05/03/2025 09:30 with Dr John Watson; "
                + "see Watson at 09:30 for 15 min. Harbour Clinic, Phone: 9999 1111, Fax 9999 2222[Normal]", letter);
            // The indexer resolves a single bookmark path; Current User is the signed-in user's
            // name.
            Assert.Equal("tester", bookmarks["Miscellaneous:Current User"]);
            reminder.Select = true;
            Assert.Equal("True", new ReminderBookmarks(reminder)["Selected"]);
            // The reminder's letterhead is the doctor's default, taken from the location saved
            // above.
            Assert.Equal("Main", reminder.LetterHead.Name);
        }

        [Fact]
        public void BookmarkPickerListsEveryFieldPath()
        {
            // The picker's list for CoreBookmarks includes nested paths down to a postcode, and no
            // path appears twice.
            var paths = BookmarkBase.GetAllBookMarks(null, typeof(CoreBookmarks)).Select(b => b.Bookmark).ToList();
            Assert.Contains("Patient Demographics:MailingAddress:Postcode", paths);
            Assert.Contains("Doctor:Qualifications", paths);
            Assert.Contains("Addressee:ResidentAddress:FullAddress", paths);
            Assert.Contains("Reminder:Selected", paths);
            Assert.Contains("Miscellaneous:Practice Letterhead", paths);
            Assert.Contains("Practice:Postcode", paths);
            Assert.Equal(paths.Count, paths.Distinct().Count());
        }

        /// <summary>
        /// Rows give preferred name, known-as, title, surname and the expected greeting. A blank
        /// preferred name falls through to KnownAs; with neither, title and surname are used and
        /// FirstName never is; with no surname either the greeting is Sir/Madam.
        /// </summary>
        [Theory]
        [InlineData("Jo", null, "Ms", "Citizen", "Jo")]
        [InlineData(" ", "Jack", "Ms", "Citizen", "Jack")]
        [InlineData(null, null, "Ms", "Citizen", "Ms Citizen")]
        [InlineData(null, null, "Ms", null, "Sir/Madam")]
        public void GreetingPrefersPreferredNameThenKnownAsThenTitleAndSurname(string preferred, string knownAs, string title, string surname, string greeting)
        {
            var patient = new Patient { OtherInfo = new ContactEx(), PreferredName = preferred, KnownAs = knownAs, Title = title, SurName = surname, FirstName = "Jo" };
            Assert.Equal(greeting, new PatientBookmarks(patient)["Greeting"]);
        }

        [Fact]
        public void LetterheadFontsAreStoredAndReadBack()
        {
            var doctor = SaveDoctorAndSignIn();
            var font = new Font("Times New Roman", 14, FontStyle.Bold);

            // GlobalInfo.CurrentProvider is the location saved by SaveDoctorAndSignIn, so this is
            // the letterhead saved there.
            var letterHead = CoreCommon.Instance.GetLetterHeadByGUID(GlobalInfo.CurrentProvider.DefaultLetterHeadGUID);
            Assert.Equal("Harbour Clinic", letterHead.Left1);
            // Fonts are compared by value: the stored bold 14-point font comes back equal.
            Assert.Equal(font, letterHead.Left1Font);
            // A font never set returns the shared DefaultFont instance.
            Assert.Same(LetterHead.DefaultFont, letterHead.Right4Font);
            Assert.Equal(letterHead.LetterHeadGUID, GlobalInfo.CurrentLetterHead.LetterHeadGUID);
            Assert.Contains(letterHead.LetterHeadGUID, CoreCommon.Instance.LetterHeadList.Select(l => l.LetterHeadGUID));
            Assert.NotNull(CoreCommon.Instance.GetLetterHeadDefault());
            Assert.Equal(letterHead.LetterHeadGUID, ((Staff)new StaffController(doctor.ContactGUID).Contact).GetDefaultLetterHead().LetterHeadGUID);
            Assert.Null(CoreCommon.Instance.GetLetterHeadByGUID(Guid.NewGuid()));
        }

        /// <summary>
        /// Writes a zip at folder/name; .png entries hold a blank 40 by 30 image, others the text
        /// 'text of ' plus the entry name. Only the bare name is returned, which is what FileName
        /// stores, relative to DocumentPath.
        /// </summary>
        static string WriteZip(string folder, string name, params string[] entries)
        {
            using (var zip = ZipFile.Open(Path.Combine(folder, name), ZipArchiveMode.Create))
                foreach (var entry in entries)
                    using (var stream = zip.CreateEntry(entry).Open())
                    {
                        if (entry.EndsWith(".png"))
                            using (var image = new Bitmap(40, 30))
                                image.Save(stream, ImageFormat.Png);
                        else
                            using (var writer = new StreamWriter(stream))
                                writer.Write("text of " + entry);
                    }
            return name;
        }

        [Fact]
        public void DocumentsAreFoundByCriteriaAndUnzipped()
        {
            // A fresh temporary folder per test for the document files.
            GlobalInfo.DocumentPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The apostrophe has to survive into the SQL condition built from the surname filter
            // below; Obrist does not match it.
            var jane = SavePatient("Jane", "O'Brien");
            var john = SavePatient("John", "Obrist");
            using (var core = new CoreContext())
            {
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = jane.ContactGUID, DocType = "Pathology", DocTitle = "FBC", DocDate = new DateTime(2024, 5, 2, 15, 0, 0), FileName = WriteZip(GlobalInfo.DocumentPath, "doc1.zip", "report.txt", "scan.png") });
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = jane.ContactGUID, DocType = "Pathology", DocTitle = "Old", DocDate = new DateTime(2024, 4, 30) });
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = john.ContactGUID, DocType = "Pathology", DocTitle = "FBC", DocDate = new DateTime(2024, 5, 2) });
                core.AddToFileInfoSet(new LetterCore { FILESGUID = Guid.NewGuid(), PatientGUID = jane.ContactGUID, DocType = "Letter", DocTitle = "FBC", DocDate = new DateTime(2024, 5, 2) });
                core.SaveChanges();

                // Surname and DocType match by part of the text in any case; the older document
                // falls before From, the letter fails the DocType match and the other patient
                // fails the surname.
                var criteria = new FileSearchCriteria { Surname = "o'b", DocType = "patho", From = new DateTime(2024, 5, 2), To = new DateTime(2024, 5, 31) };
                var found = core.SearchFile(null, criteria.ToSqlCondition()).Single();
                Assert.Equal("O'Brien, Jane", found.PatientName);
                Assert.Equal("FBC", found.DocTitle);

                Assert.Equal(new[] { "report.txt", "scan.png" }, found.GetFileList());
                // Extracts into DocumentPath under the name prefix, zip name without extension,
                // underscore, entry name.
                string extracted = found.GetExtractedFile("report.txt", "p_");
                Assert.Equal(Path.Combine(GlobalInfo.DocumentPath, "p_doc1_report.txt"), extracted);
                Assert.Equal("text of report.txt", File.ReadAllText(extracted));
                // An entry not in the zip gives null.
                Assert.Null(found.GetExtractedFile("missing.txt"));
                // LocalPath names report.txt directly under DocumentPath, not the prefixed
                // extracted copy.
                Assert.Equal(Path.Combine(GlobalInfo.DocumentPath, "report.txt"), found.LocalPath);
            }
        }

        [Fact]
        public void FileSearchSelectsByDeletionPrintingArchivingAndPeople()
        {
            var live = SavePatient("Lou", "Filer");
            var archivedController = new PatientController();
            archivedController.Contact.SurName = "Gone";
            archivedController.Contact.DateArchived = DateTime.Today;
            archivedController.Save();
            Guid doctor = Guid.NewGuid(), referrer = Guid.NewGuid();
            using (var core = new CoreContext())
            {
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = live.ContactGUID, DocTitle = "printed", PrintedDate = DateTime.Today, DoctorGUID = doctor });
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = live.ContactGUID, DocTitle = "unprinted", RefDoctorGUID = referrer, Tags = "urgent,lab" });
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = live.ContactGUID, DocTitle = "deleted", DeletedDate = new DateTime(2024, 6, 10) });
                core.AddToFileInfoSet(new DocumentCore { FILESGUID = Guid.NewGuid(), PatientGUID = archivedController.Contact.ContactGUID, DocTitle = "archived" });
                core.SaveChanges();

                var mine = new[] { live.ContactGUID, archivedController.Contact.ContactGUID };
                // Cut to this test's two patients, as other tests in the class also save files;
                // titles are sorted.
                Func<FileSearchCriteria, IEnumerable<string>> titles = c => core.SearchFile(null, c.ToSqlCondition()).Where(f => mine.Contains(f.PatientGUID.Value)).Select(f => f.DocTitle).OrderBy(t => t);
                // Default criteria leave out the archived patient's file and the deleted one.
                Assert.Equal(new[] { "printed", "unprinted" }, titles(new FileSearchCriteria()));
                Assert.Equal(new[] { "archived", "printed", "unprinted" }, titles(new FileSearchCriteria { IncludeArchived = true }));
                // FileArchived with a deletion range selects deleted files; a range starting the
                // day after the deletion finds none.
                Assert.Equal(new[] { "deleted" }, titles(new FileSearchCriteria { FileArchived = true, DeletedFrom = new DateTime(2024, 6, 10), DeletedTo = new DateTime(2024, 6, 10) }));
                Assert.Empty(titles(new FileSearchCriteria { FileArchived = true, DeletedFrom = new DateTime(2024, 6, 11) }));
                // NotPrinted true keeps files with no PrintedDate, false keeps printed ones.
                Assert.Equal(new[] { "unprinted" }, titles(new FileSearchCriteria { NotPrinted = true }));
                Assert.Equal(new[] { "printed" }, titles(new FileSearchCriteria { NotPrinted = false }));
                // A document matches when its doctor is any of the listed GUIDs.
                Assert.Equal(new[] { "printed" }, titles(new FileSearchCriteria { DoctorGUIDs = new List<Guid> { doctor, Guid.NewGuid() } }));
                // The tag LAB matches lab inside urgent,lab regardless of case.
                Assert.Equal(new[] { "unprinted" }, titles(new FileSearchCriteria { RefDoctorGuids = new List<Guid> { referrer }, Tags = "LAB" }));
                // A doctor GUID passed to SearchFile itself also restricts the results to that
                // doctor.
                Assert.Equal(new[] { "printed" }, core.SearchFile(doctor, new FileSearchCriteria().ToSqlCondition()).Select(f => f.DocTitle));
            }
        }

        [Fact]
        public void DocumentThumbnailIsMadeOnceAndCached()
        {
            GlobalInfo.DocumentPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The program ships with this cache folder.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documents\\"));
            string name = Guid.NewGuid().ToString("N") + ".zip";
            // A new document not saved to any context; its FileName is the zip built next.
            var document = DocumentCore.CreateDocumentCore(Guid.NewGuid(), false);
            document.FileName = WriteZip(GlobalInfo.DocumentPath, name, "scan.png");

            // Before any thumbnail is made, Thumbnails is a single empty string.
            Assert.Equal(new[] { "" }, document.Thumbnails);
            // Each requested size gives a thumbnail of exactly that size, even 1 by 23 from a 40
            // by 30 image.
            using (var thumbnail = document.CreateThumbnailFromFile("scan.png", new Size(1, 23)))
                Assert.Equal(new Size(1, 23), thumbnail.Size);
            using (var thumbnail = document.CreateThumbnailFromFile("scan.png", new Size(12, 3)))
                Assert.Equal(new Size(12, 3), thumbnail.Size);
            // With the zip gone, the earlier size still comes back, so it was cached when first
            // made.
            File.Delete(Path.Combine(GlobalInfo.DocumentPath, name));
            using (var cached = document.CreateThumbnailFromFile("scan.png", new Size(1, 23)))
                Assert.Equal(new Size(1, 23), cached.Size);
            // An entry never made into a thumbnail gives null once the zip is gone.
            Assert.Null(document.CreateThumbnailFromFile("other.png", new Size(9, 9)));

            // A search result's document keeps its thumbnails apart the same way.
            var result = new FileResult { FileName = WriteZip(GlobalInfo.DocumentPath, Guid.NewGuid().ToString("N") + ".zip", "scan.png") };
            using (var thumbnail = result.CreateThumbnailFromFile("scan.png", new Size(1, 23)))
                Assert.Equal(new Size(1, 23), thumbnail.Size);
            using (var thumbnail = result.CreateThumbnailFromFile("scan.png", new Size(12, 3)))
                Assert.Equal(new Size(12, 3), thumbnail.Size);
        }

        [Fact]
        public void ReportTemplatesAreLookedUpAndTheirFileReadAndWritten()
        {
            Guid reminder = Guid.NewGuid(), reminderDefault = Guid.NewGuid(), recall = Guid.NewGuid();
            using (var common = new CommonContext())
            {
                // Three templates; the type text is matched regardless of case, as both reminder
                // rows come back by type.
                common.AddToCustomizeReports(new CustomizeReport { GUID = reminder, FileName = "a.rpt", TemplateType = "Reminder", DefaultUse = false });
                common.AddToCustomizeReports(new CustomizeReport { GUID = reminderDefault, FileName = "b.rpt", TemplateType = "reminder", DefaultUse = true });
                common.AddToCustomizeReports(new CustomizeReport { GUID = recall, FileName = "c.rpt", TemplateType = "Recall", DefaultUse = false });
                common.SaveChanges();
            }

            var manager = CustomizeReportManager.Instance;
            // Only the two reminder templates are in the manager's list, and the recall one is not
            // found by ID.
            Assert.Equal(2, manager.CustomizeReportList.Count);
            Assert.Equal("a.rpt", manager.GetById(reminder).FileName);
            Assert.Null(manager.GetById(recall));
            Assert.Equal(2, manager.GetByType(TemplateType.Reminder).Count);
            // TemplateType.None gives null rather than an empty list.
            Assert.Null(manager.GetByType(TemplateType.None));
            Assert.Equal(reminderDefault, manager.GetDefaultByType(TemplateType.Reminder).GUID);
            Assert.Null(manager.GetDefaultByType(TemplateType.Recall));

            var template = manager.GetById(reminder);
            Assert.Null(template.GetBinaryData());
            template.SaveBinaryData(new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, template.GetBinaryData());
            // After a reload the same template object holds the saved bytes in FileObj.
            manager.ReLoadData();
            Assert.Equal(new byte[] { 1, 2, 3 }, template.FileObj);
        }

        [Fact]
        public void FreeTextsAreAddedListedAndRemoved()
        {
            Guid doctor = Guid.NewGuid(), other = Guid.NewGuid();
            var texts = FreeTextController.Instance;
            // Entries with no owner are shared; surrounding spaces are trimmed, so ' Nurse ' is
            // not added again.
            texts.AddFreeText(eFreeTextCode.OCCUPATION, "Nurse");
            texts.AddFreeText(eFreeTextCode.OCCUPATION, " Nurse ");
            texts.AddFreeText(eFreeTextCode.OCCUPATION, "Baker", doctor);
            // Doctor-specific entries, one of them repeating a shared text.
            texts.AddFreeText(eFreeTextCode.OCCUPATION, "Nurse", doctor);
            texts.AddFreeText(eFreeTextCode.OCCUPATION, "Welder", other);
            texts.AddFreeText(eFreeTextCode.LANGUAGES, "Tok Pisin");

            // A doctor's list merges shared and own texts without repeats: Baker and Nurse.
            Assert.Equal(new[] { "Baker", "Nurse" }, texts.GetFreeText(eFreeTextCode.OCCUPATION, doctor));
            Assert.Equal(new[] { "Nurse" }, texts.GetFreeText(eFreeTextCode.OCCUPATION));
            // The objects stay apart: shared Nurse, Baker and the doctor's Nurse make 3, which
            // also shows the trimmed duplicate was not added.
            Assert.Equal(3, texts.GetFreeTextObjList(eFreeTextCode.OCCUPATION, doctor).Count);
            // Existence ignores owner and trailing spaces; excluding an entry's own GUID makes the
            // check false.
            Assert.True(texts.ExistsFreeText(eFreeTextCode.OCCUPATION, "Welder "));
            var welder = texts.GetFreeTextObjByText(eFreeTextCode.OCCUPATION, "Welder");
            Assert.False(texts.ExistsFreeText(eFreeTextCode.OCCUPATION, "Welder", welder.GUID));

            var saved = new FreeText { GUID = Guid.NewGuid(), Code = "OCCUPATION", Text = "Pilot" };
            // SaveFreeText stamps CreatedBy with the signed-in user.
            texts.SaveFreeText(saved);
            Assert.Equal(_database.User.UserGUID, saved.CreatedBy);
            // Removes every entry with those texts under the code, the doctor's Nurse included;
            // other codes are untouched.
            Assert.True(texts.RemoveFreeText("OCCUPATION", new[] { "Nurse", "Pilot" }));
            Assert.Equal(new[] { "Baker" }, texts.GetFreeText(eFreeTextCode.OCCUPATION, doctor));
            Assert.Equal(new[] { "Tok Pisin" }, texts.GetFreeText(eFreeTextCode.LANGUAGES));
        }

        [Fact]
        public void MergedFreeTextsReplaceTheValuesOfDoctorsAndReferrers()
        {
            var staff = new StaffController();
            staff.Contact.SurName = "Keeper";
            staff.Contact.Title = "Dr.";
            ((Staff)staff.Contact).Qualifications = "M.B.B.S.";
            staff.Save();
            var referrer = new RefDoctorController();
            referrer.Contact.SurName = "Heart";
            ((RefDoctor)referrer.Contact).Specialist = "Cardio";
            referrer.Save();
            // Saving a staff member adds its qualification to the QUALIFICATION free texts.
            Assert.Contains("M.B.B.S.", FreeTextController.Instance.GetFreeText(eFreeTextCode.QUALIFICATION));

            // Each merge replaces the listed old values with the new one on every matching doctor
            // or referrer and reports true.
            Assert.True(staff.UpdateDoctors(eFreeTextCode.TITLE, "Dr", new[] { "Dr.", "Doctor" }));
            Assert.True(staff.UpdateDoctors(eFreeTextCode.QUALIFICATION, "MBBS", new[] { "M.B.B.S." }));
            Assert.True(staff.UpdateRefDoctors(eFreeTextCode.SPECIALIST, "Cardiology", new[] { "Cardio" }));

            // Read back through new controllers, so the values come from the database.
            var merged = (Staff)new StaffController(staff.Contact.ContactGUID).Contact;
            Assert.Equal("Dr", merged.Title);
            Assert.Equal("MBBS", merged.Qualifications);
            Assert.Equal("Cardiology", ((RefDoctor)new RefDoctorController(referrer.Contact.ContactGUID).Contact).Specialist);
        }
    }
}
