/*
 * Tests the practice-wide look-ups in CoreCommon, ProviderDto, GlobalInfo and CoreLinkingAdapter
 * against rows each test inserts. NewPractice builds a business with two branches and a clinic
 * doctor located at the default branch. Most tests start from it, using their own name and
 * provider number so their rows can be told apart from other tests' rows. The constructor signs in
 * and resets GlobalInfo, CoreCommon's loaded data and the provider cache before each test. One
 * test swaps Thread.CurrentPrincipal and puts the fixture sign-in back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Core.Dal.DTO;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The practice-wide look-ups: providers and locations, businesses and branches, postcodes, bank
    // accounts, the user directory, reference lists and the unread message count.
    [Collection("Database")]
    public class PracticeLookupJobTests : IClassFixture<DatabaseFixture>
    {
        readonly DatabaseFixture _database;

        public PracticeLookupJobTests(DatabaseFixture database)
        {
            _database = database;
            database.SignIn();
            // Resetting these three before every test makes GlobalInfo, CoreCommon and ProviderDto
            // read again the rows the test is about to add, and not lists loaded by an earlier
            // test.
            GlobalInfo.Refresh();
            CoreCommon.ReloadData();
            ProviderDto.NeedToRefreshProviders = true;
        }

        // A business with a default branch and a second one, and a clinic doctor at the default branch.
        static (Business Business, BusinessAddress North, BusinessAddress South, Location Location) NewPractice(string name, string providerNum)
        {
            // OldID 17 is the value that the three business old-ID look-ups in
            // BusinessesListTheirBranchesDefaultFirst expect.
            var business = new Business { BusinessGUID = Guid.NewGuid(), Name = name, OldID = 17, CreatedDate = DateTime.Now };
            var north = new BusinessAddress { GUID = Guid.NewGuid(), Branch = name + " North", CreatedDate = DateTime.Now };
            // Only South has DefaultUse and a State. That makes it the branch returned by
            // GetBusinessAddress, the first entry in branch lists, and the source of BusinessState
            // "VIC" for the signed-in doctor.
            var south = new BusinessAddress { GUID = Guid.NewGuid(), Branch = name + " South", State = "VIC", CreatedDate = DateTime.Now, DefaultUse = true };
            business.Addresses.Add(north);
            business.Addresses.Add(south);
            // The business and both branches are saved before the location refers to their GUIDs.
            CoreCommon.Instance.CommonContext.Businesses.AddObject(business);
            CoreCommon.Instance.SaveChanges();
            // The location ties the provider number to the business and the default branch. Its
            // PracnetDoctorLocationGuid is read back through CoreLinkingAdapter later.
            var location = new Location { LocationGUID = Guid.NewGuid(), ProviderNum = providerNum, BusinessGUID = business.BusinessGUID, BusinessAddressGUID = south.GUID,
                PracnetDoctorLocationGuid = Guid.NewGuid() };
            // LookupJobTests.Save sets the surname, runs this callback and then saves the doctor.
            // Adding the location here is what gives Location.DocStaffGUID the doctor's GUID,
            // which the tests read.
            LookupJobTests.Save<Doctor>(new DoctorController(), "Watson", d =>
            {
                d.FirstName = "John";
                d.Available = true;
                d.ClinicStaff = true;
                d.GroupId = 1;
                d.Locations.Add(location);
            });
            return (business, north, south, location);
        }

        [Fact]
        public void ProvidersAreFoundByNumberBranchAndDoctor()
        {
            var practice = NewPractice("Baker", "2426621B");
            // DocStaffGUID is filled once the doctor has been saved with the location, so .Value
            // is safe to read here.
            var doctor = practice.Location.DocStaffGUID.Value;
            var common = CoreCommon.Instance;

            Assert.Contains(common.DoctorList, d => d.ContactGUID == doctor);
            Assert.Equal(doctor, common.GetDoctorByProviderNum("2426621B").ContactGUID);
            // Two name formats: DoctorFullNameWithProviderNum is "first surname - provider
            // number", and DoctorName is "surname, first".
            Assert.Equal("John Watson - 2426621B", common.GetLocationByProviderNum("2426621B").DoctorFullNameWithProviderNum);
            Assert.Equal("Watson, John", common.GetLocationByGUID(practice.Location.LocationGUID).DoctorName);
            Assert.Equal("2426621B", common.GetProviderNumByBusinessDocGUID(doctor, practice.Business.BusinessGUID));
            Assert.Equal(doctor, common.GetAllStaff(false, practice.South.GUID).Single().ContactGUID);
            // An unknown doctor GUID gives null, not an exception.
            Assert.Null(common.GetDoctorOldIDByGuid(Guid.NewGuid()));
            Assert.Empty(common.GetAllStaff(false, practice.North.GUID));

            var provider = ProviderDto.GetProviders(practice.South.GUID).Single();
            Assert.Equal("John Watson - 2426621B", provider.ProviderInfo);
            // A provider's Location reads "business - branch", with spaces around the hyphen.
            Assert.Equal("Baker - Baker South", provider.Location);
            Assert.Equal("General Practitioners", provider.GetDoctorGroup().Name);
            // The flag is set again so that InternalProviders is built anew, and it must still
            // hold the provider found above.
            ProviderDto.NeedToRefreshProviders = true;
            Assert.Contains(provider, ProviderDto.InternalProviders);
            Assert.Equal(doctor, ProviderDto.GetProviderV2(doctor).DocStaffGUID);
            // Searching by doctor and business finds exactly the one provider at this practice.
            Assert.Equal(provider, ProviderDto.SearchProvider(doctor, practice.Business.BusinessGUID).Single());
            // The location's random PracnetDoctorLocationGuid is read back by the location's GUID.
            Assert.Equal(practice.Location.PracnetDoctorLocationGuid, CoreLinkingAdapter.GetPractnetDoctorLocationGuidByLocationId(practice.Location.LocationGUID));
        }

        [Fact]
        public void ReferrersAreListedBySpecialtyWithoutTheDeleted()
        {
            // A helper that saves a referrer with a surname, a specialty and an optional deleted
            // date.
            var save = new Func<string, string, DateTime?, RefDoctor>((surname, specialist, deleted) =>
                LookupJobTests.Save<RefDoctor>(new RefDoctorController(), surname, d => { d.Specialist = specialist; d.DeletedDate = deleted; }));
            var lab = save("Labs", "Pathology", null);
            var heart = save("Heart", "Cardiology", null);
            var gone = save("Gone", "Pathology", DateTime.Now);
            var common = CoreCommon.Instance;

            // "Path" matches the specialty "Pathology" by its start. The deleted referrer is left
            // out unless the second argument is true, and then it comes first ("Gone" before
            // "Labs").
            Assert.Equal(new[] { lab.ContactGUID }, common.GetProviders("Path").Select(d => d.ContactGUID));
            Assert.Equal(new[] { gone.ContactGUID, lab.ContactGUID }, common.GetProviders("Path", true).Select(d => d.ContactGUID));
            Assert.Equal(new[] { lab.ContactGUID }, common.GetPathologyProviders().Select(d => d.ContactGUID));
            var all = common.GetRefDoctors().Select(d => d.ContactGUID).ToList();
            // The full list is cut down to this test's three referrers, since other tests add
            // their own. The deleted one is missing and "Heart" comes before "Labs".
            Assert.Equal(new[] { heart.ContactGUID, lab.ContactGUID }, all.Where(new[] { lab.ContactGUID, heart.ContactGUID, gone.ContactGUID }.Contains));
            Assert.Equal("Cardiology", common.GetRefDoctor(heart.ContactGUID).Specialist);
        }

        [Fact]
        public void SignedInDoctorWorksUnderTheirDefaultLocation()
        {
            var practice = NewPractice("Mews", "3030303C");
            // ReferGUID links the user to the doctor's contact. With this principal, GlobalInfo
            // finds the doctor as the signed-in employee after Refresh.
            var user = new User { UserGUID = Guid.NewGuid(), UserName = "watson", ReferGUID = practice.Location.DocStaffGUID };
            Thread.CurrentPrincipal = new CustomPrincipal(user);
            GlobalInfo.Refresh();
            try
            {
                // The employee text is "FullName: " plus the doctor's name and provider number.
                // The state comes from the default branch, South.
                Assert.Equal("FullName: John Watson - 3030303C", GlobalInfo.GetEmployeeInformation());
                Assert.Equal("VIC", GlobalInfo.BusinessState);
                Assert.Equal(practice.Location.LocationGUID, CoreLinkingAdapter.GetProviderBusinessAddress(practice.Location.DocStaffGUID).LocationGUID);
            }
            finally
            {
                // Without this the changed principal would carry over into later tests. Refresh
                // makes GlobalInfo drop the doctor again.
                _database.SignIn();
                GlobalInfo.Refresh();
            }
            Assert.Equal("tester", GlobalInfo.GetEmployeeInformation());
        }

        [Fact]
        public void BusinessesListTheirBranchesDefaultFirst()
        {
            var practice = NewPractice("Acme", "4040404D");
            var common = CoreCommon.Instance;
            var ours = new[] { practice.North.GUID, practice.South.GUID };

            // Keys are branch GUIDs and values are "business-branch" without spaces, unlike a
            // provider's Location. The default branch, South, is listed first.
            Assert.Equal(new[] { "Acme-Acme South", "Acme-Acme North" }, common.GetBusinessAddressList().Where(b => ours.Contains(b.Key)).Select(b => b.Value));
            // Given a business GUID, GetBusinessAddress returns its default branch.
            // GetBussinessAddress below takes a branch GUID instead.
            Assert.Equal(practice.South.GUID, common.GetBusinessAddress(practice.Business.BusinessGUID).GUID);
            Assert.Equal("Acme North", common.GetBussinessAddress(practice.North.GUID).Branch);
            Assert.Equal(17, common.GetBusinessOldIDByGuid(practice.Business.BusinessGUID));
            // OldID 17 is also reached from the provider number, through the location's business.
            Assert.Equal(17, common.GetBusinessOldIDByProviderNum("4040404D"));
            Assert.Equal(17, Business.GetOldID(practice.Business.BusinessGUID));
            Assert.Equal("Acme South", common.GetLocationByProviderNum("4040404D").BusinessAddress.Branch);
            // WaitingRoomController lists the same "business-branch" pairs, but with nullable GUID
            // keys.
            Assert.Contains(new KeyValuePair<Guid?, string>(practice.North.GUID, "Acme-Acme North"), new WaitingRoomController().GetBusinessAddresses());
        }

        [Fact]
        public void BusinessAndBranchNamesAreUniqueAcrossBusinesses()
        {
            var practice = NewPractice("Unique", "5050505E");
            var common = CoreCommon.Instance;

            // A new business with a name already in use counts as existing. The business itself is
            // not its own duplicate, and an unused name is free.
            Assert.True(common.ExistsBusiness(new Business { Name = "Unique" }));
            Assert.False(common.ExistsBusiness(practice.Business));
            Assert.False(common.ExistsBusiness(new Business { Name = "Other" }));
            Assert.True(common.ExistsBusinessAddress(new BusinessAddress { Branch = "Unique North" }));
            // A branch name counts as existing whether the new address has an empty GUID or a
            // fresh one. Only the same branch record is excluded.
            Assert.True(common.ExistsBusinessAddress(new BusinessAddress { GUID = Guid.NewGuid(), Branch = "Unique North" }));
            Assert.False(common.ExistsBusinessAddress(practice.North));
        }

        [Fact]
        public void PostcodeGivesItsSuburbAndState()
        {
            using (var common = new CommonContext())
            {
                // IDs are given by hand. Postcode is stored as a number, while GetState and
                // GetSuburb take strings.
                common.PostCodes.AddObject(new PostCode { ID = 1, Postcode = 3053, Suburb = "Carlton", State = "VIC" });
                common.PostCodes.AddObject(new PostCode { ID = 2, Postcode = 2000, Suburb = "Sydney", State = "NSW" });
                common.SaveChanges();
            }
            var core = CoreCommon.Instance;

            // GetState needs both postcode and suburb to match. A suburb from another postcode, or
            // a postcode that is not a number, gives an empty string, not null.
            Assert.Equal(new[] { "VIC", "", "" }, new[] { core.GetState("3053", "Carlton"), core.GetState("3053", "Sydney"), core.GetState("30x3", "Carlton") });
            // An unknown postcode gives an empty suburb.
            Assert.Equal(new[] { "Sydney", "" }, new[] { core.GetSuburb("2000"), core.GetSuburb("9999") });
            Assert.Equal(2, core.PostCodeList.Count);
            // IsValid checks that the suburb belongs to the postcode: Carlton with 3053 passes,
            // and changing to a suburb not stored for 3053 fails.
            var address = new Address { Address1 = "1 Lygon St", Suburb = "Carlton", Postcode = "3053" };
            Assert.True(address.IsValid);
            address.Suburb = "Fitzroy";
            Assert.False(address.IsValid);
        }

        [Fact]
        public void ProviderSeesTheSharedAndItsOwnBankAccounts()
        {
            var practice = NewPractice("Banked", "6060606F");
            var own = new BankAccount { AccountName = "Watson" };
            own.StaffGUID = practice.Location.DocStaffGUID;
            // Four accounts: a shared one with no staff, the doctor's own, another staff member's,
            // and a deleted shared one.
            foreach (var account in new[] { new BankAccount { AccountName = "Practice" }, own, new BankAccount { AccountName = "Other", StaffGUID = Guid.NewGuid() },
                new BankAccount { AccountName = "Closed", DeletedDate = DateTime.Now } })
                CoreCommon.Instance.CoreContext.BankAccounts.AddObject(account);
            CoreCommon.Instance.SaveChanges();

            // For the doctor's location, the result is the shared accounts plus the doctor's own.
            // The other staff account and the deleted one are left out. A null location gives only
            // the shared account.
            Assert.Equal(new[] { "Practice", "Watson" }, ProviderDto.GetProviderBankAccounts(practice.Location.LocationGUID).Select(b => b.AccountName).OrderBy(n => n));
            Assert.Equal(new[] { "Practice" }, ProviderDto.GetProviderBankAccounts(null).Select(b => b.AccountName));
            // BankAccountList(true) returns three of the four accounts saved above.
            Assert.Equal(3, CoreCommon.Instance.BankAccountList(true).Count);
            // Names count as taken even when the account with that name is deleted, while an
            // account is never a duplicate of itself.
            Assert.True(CoreCommon.Instance.ExistsBankAccount(new BankAccount { AccountName = "Closed" }));
            Assert.False(CoreCommon.Instance.ExistsBankAccount(own));
            var location = CoreCommon.Instance.GetLocationByGUID(practice.Location.LocationGUID);
            location.BankAccountGUID = own.BankAccountGUID;
            // BankAccountName follows the BankAccountGUID just set on the location, so it reads
            // the doctor's own account name.
            Assert.Equal("Watson", location.BankAccountName);
        }

        [Fact]
        public void UsersAreNamedFromTheSecurityDirectory()
        {
            var reception = new User { UserGUID = Guid.NewGuid(), UserName = "reception" };
            // The user is written through the security data context, which is separate from
            // CoreCommon's contexts.
            ContextManager.Instance.Context.SecurityUserViews.AddObject(reception);
            ContextManager.Instance.Context.SaveChanges();

            // The unknown GUID is dropped, leaving the two known users. Names are sorted because
            // the order is not fixed.
            var views = CoreLinkingAdapter.GetSecurityUserViews(new[] { reception.UserGUID, _database.User.UserGUID, Guid.NewGuid() });
            Assert.Equal(new[] { "reception", "tester" }, views.Select(v => v.UserName).OrderBy(n => n));
            // An empty GUID list gives an empty result.
            Assert.Empty(CoreLinkingAdapter.GetSecurityUserViews(new Guid[0]));
            Assert.Contains(new KeyValuePair<Guid, string>(reception.UserGUID, "reception"), CoreCommon.Instance.GetAllUsers());
            Assert.Equal("reception", CoreCommon.Instance.GetUserNameFromID(reception.UserGUID));
            // An unknown user ID gives an empty string, not null.
            Assert.Equal("", CoreCommon.Instance.GetUserNameFromID(Guid.NewGuid()));
        }

        [Fact]
        public void ReferenceListsLeaveOutWhatIsRetired()
        {
            // This organisation becomes the DefaultPayer of the "Private" schedule type below.
            var payer = LookupJobTests.Save<Organisation>(new OrgController(), "Insurer");
            using (var common = new CommonContext())
            {
                common.LetterHeads.AddObject(new LetterHead { LetterHeadGUID = Guid.NewGuid(), Name = "Main" });
                common.Benefit_Schedule_Lists.AddObject(new BenefitScheduleList { ScheduleCode = "MBS", CreatedDate = DateTime.Now });
                // A HealthFund is stored in CardTypes, so CardTypeList holds it beside the plain
                // card type, while HealthFundList holds only the fund.
                common.CardTypes.AddObject(new HealthFund { CardTypeGUID = Guid.NewGuid(), Name = "HCF" });
                common.CardTypes.AddObject(new CardType { CardTypeGUID = Guid.NewGuid(), Name = "Concession" });
                common.ReferenceUrls.AddObject(new ReferenceUrl { UrlGUID = Guid.NewGuid(), Url = "http://mims", Name = "Live" });
                // The deleted URL, the NotUsed schedule type and the item without a description
                // are the entries the lists must leave out.
                common.ReferenceUrls.AddObject(new ReferenceUrl { UrlGUID = Guid.NewGuid(), Url = "http://old", Name = "Gone", DeletedDate = DateTime.Now });
                common.ScheduleTypes.AddObject(new ScheduleType { Id = 1, Name = "Private", DefaultPayerGUID = payer.ContactGUID });
                common.ScheduleTypes.AddObject(new ScheduleType { Id = 2, Name = "Retired", NotUsed = true });
                common.Hospitals.AddObject(new Hospital { GUID = Guid.NewGuid() });
                common.LetterCustomFields.AddObject(new LetterCustomField { GUID = Guid.NewGuid() });
                common.Items.AddObject(new Item { ItemID = 1, Code = "23", Description = "Standard" });
                common.Items.AddObject(new Item { ItemID = 2, Code = "104", Description = "Specialist" });
                common.Items.AddObject(new Item { ItemID = 3, Code = "36" });
                common.SaveChanges();
            }
            var core = CoreCommon.Instance;

            Assert.Equal("Main", core.LetterHeadList.Single().Name);
            Assert.Equal("MBS", core.BeneFitScheduleList.Single().ScheduleCode);
            Assert.Equal(new[] { "Concession", "HCF" }, core.CardTypeList.Select(t => t.Name).OrderBy(n => n));
            Assert.Equal("HCF", core.HealthFundList.Single().Name);
            Assert.Equal("Live", core.ReferenceUrlList.Single().Name);
            var schedule = core.GetAllScheduleTypes().Single();
            // DefaultPayer resolves DefaultPayerGUID to the organisation saved at the start.
            Assert.Equal("Insurer", schedule.DefaultPayer.SurName);
            Assert.Single(core.GetHospitals());
            Assert.Single(core.GetUserFields());
            // The item with no description is missing, and the other two come in the order "104"
            // then "23".
            Assert.Equal(new[] { "104", "23" }, core.ItemList.Select(i => i.Code));
        }

        [Fact]
        public void UnreadMessagesAreCountedForTheirStaff()
        {
            var staff = LookupJobTests.Save<Staff>(new StaffController(), "Reception");
            using (var core = new CoreContext())
            {
                // Five messages: two unread ones for the staff member are counted. The read one
                // (status 1), the deleted one and the one for another user are not.
                foreach (var (user, status, deleted) in new[] { (staff.ContactGUID, 0, (DateTime?)null), (staff.ContactGUID, 0, null),
                    (staff.ContactGUID, 1, null), (staff.ContactGUID, 0, DateTime.Now), (Guid.NewGuid(), 0, null) })
                    core.TMESSAGES.AddObject(new TMessage { RECORDGUID = Guid.NewGuid(), USERGUID = user, FROMGUID = Guid.NewGuid(), MESSAGEDATE = DateTime.Now, MESSAGESTATUS = status, DeletedDate = deleted });
                core.SaveChanges();
            }

            Assert.Equal(2, CoreCommon.Instance.GetNumMessage(staff));
            // A null staff member gives 0 instead of failing.
            Assert.Equal(0, CoreCommon.Instance.GetNumMessage(null));
        }
    }
}
