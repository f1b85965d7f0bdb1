/*
 * Runs the read-side helpers against the fixture's database. Each test saves contacts through
 * their controllers with Save, then reads them back both through the DTO helpers
 * (ContactDtoHelper, ReferralDtoHelper, WorkCoverClaimDtoHelper) and through a patient reloaded by
 * GUID. The two answers are compared, including which referral or claim counts as the default.
 * ReferralDetail.IsReferralExpired is checked on its own, with dates relative to today.
 */
using System;
using System.Linq;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Core.Dal.DTO;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The look-ups on a patient's record: the light DTOs, referrals, WorkCover/TAC claims and cards.
    [Collection("Database")]
    public class LookupJobTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Each test starts from freshly reloaded global data, not from whatever an earlier test in
        /// the collection left behind.
        /// </summary>
        public LookupJobTests(DatabaseFixture database)
        {
            database.SignIn();
            GlobalInfo.Refresh();
            CoreCommon.ReloadData();
        }

        // A contact as its screen saves it: through its controller.
        internal static T Save<T>(ContactController controller, string surname, Action<T> fill = null) where T : Contact
        {
            var contact = (T)controller.Contact;
            contact.SurName = surname;
            fill?.Invoke(contact);
            controller.Save();
            return contact;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PatientDtoTellsWhatThePatientOrOrganisationRefused(bool organisation)
        {
            // The same assertions run for an organisation and a patient; only the patient has a
            // Medicare card to fill.
            var controller = organisation ? new OrgController() : (ContactController)new PatientController();
            var contact = Save<PatientBase>(controller, "Acme", c =>
            {
                c.FirstName = "Ann";
                c.NoEmail = true;
                c.NoSMS = false;
                c.ResidentAddress.Address1 = "1 High St";
                c.ResidentAddress.Suburb = "Carlton";
                c.ResidentAddress.State = "VIC";
                c.ResidentAddress.Postcode = "3053";
                var patient = c as Patient;
                if (patient != null)
                {
                    patient.MedicareCard.Code = "2123456701";
                    patient.MedicareCard.Order = 3;
                }
            });

            // NoEmail true and NoSMS false are expected to come back inverted, as AcceptEmail
            // false and AcceptSMS true.
            var dto = (PatientDto)ContactDtoHelper.GetPatient(contact.ContactGUID);
            Assert.Equal(organisation, dto.IsOrg);
            Assert.False(dto.AcceptEmail);
            Assert.True(dto.AcceptSMS);
            Assert.Equal("Acme, Ann", dto.FullName);
            // The organisation's DTO has a null number and order 0, because no card was filled for
            // it.
            Assert.Equal(organisation ? null : "2123456701", dto.MedicareNumber);
            Assert.Equal(organisation ? 0 : 3, dto.MedicareOrder);
            var light = ContactDtoHelper.GetContact<PatientBase>(contact.ContactGUID);
            // The expected format is street, comma, suburb, full stop, then state and postcode.
            Assert.Equal("1 High St, Carlton. VIC 3053", light.GetAddressString());
            // Reading the same GUID as a Doctor returns null rather than throwing.
            Assert.Null(ContactDtoHelper.GetContact<Doctor>(contact.ContactGUID));
        }

        /// <summary>
        /// The referral date is fixed so that summaries can be asserted as literal strings; the
        /// created and updated dates drive which default is chosen.
        /// </summary>
        static ReferralDetail Referral(RefDoctor doctor, string period, bool isDefault, DateTime created, DateTime? updated = null)
        {
            return new ReferralDetail
            {
                ReferGUID = Guid.NewGuid(), ReferDocGUID = doctor.ContactGUID, ReferralDate = new DateTime(2024, 2, 1), ReferralPeriod = period,
                IsGP = true, DefaultUse = isDefault, CreatedDate = created, UpdatedDate = updated
            };
        }

        [Fact]
        public void ReferralsAreSummarisedAndTheLastUpdatedDefaultIsChosen()
        {
            var doctor = Save<RefDoctor>(new RefDoctorController(), "Watson", d => { d.Title = "Dr"; d.FirstName = "John"; });
            var created = Referral(doctor, "12 mths", true, new DateTime(2024, 3, 1));
            // This one was created earlier than the other default but has an UpdatedDate. The
            // default summary ("6 mths" shown as "Non standard") is expected to come from it, so
            // the update date outweighs the later creation date.
            var updated = Referral(doctor, "6 mths", true, new DateTime(2024, 1, 1), new DateTime(2024, 1, 5));
            var patient = Save<Patient>(new PatientController(), "Referred", p =>
            {
                p.ReferralDetails.Add(Referral(doctor, "Indefinite", false, new DateTime(2024, 4, 1)));
                p.ReferralDetails.Add(created);
                p.ReferralDetails.Add(updated);
            });

            Assert.Equal(3, ReferralDtoHelper.GetPatientReferrals(patient.ContactGUID).Count);
            Assert.Equal("Dr John Watson Date 01/02/2024 Period Standard", ReferralDtoHelper.GetReferral(created.ReferGUID).Summary);
            Assert.Equal("Dr John Watson Date 01/02/2024 Period Non standard", ReferralDtoHelper.GetDefaultReferral(patient.ContactGUID).ToString());
            var loaded = (Patient)new PatientController(patient.ContactGUID).Contact;
            // The reloaded patient's own GetDefaultReferralDetail is expected to return a referral
            // marked DefaultUse.
            Assert.True(loaded.GetDefaultReferralDetail().DefaultUse);
        }

        [Fact]
        public void WithoutADefaultReferralAnyReferralIsChosen()
        {
            var doctor = Save<RefDoctor>(new RefDoctorController(), "Holmes");
            var patient = Save<Patient>(new PatientController(), "Once", p => p.ReferralDetails.Add(Referral(doctor, null, false, DateTime.Now)));

            // A null period is summarised as "Indefinite", and a doctor with only a surname
            // appears as that surname alone. A patient GUID with no referrals gives null.
            Assert.Equal("Holmes Date 01/02/2024 Period Indefinite", ReferralDtoHelper.GetDefaultReferral(patient.ContactGUID).Summary);
            Assert.Null(ReferralDtoHelper.GetDefaultReferral(Guid.NewGuid()));
        }

        // Days before today; null for no date.
        [Theory]
        [InlineData("Indefinite", null, null, false)]
        [InlineData("3 mths", 200, null, false)]
        [InlineData("12 mths", 200, 100, false)]
        [InlineData("2 years", 800, 700, false)]
        [InlineData("12 mths", 500, 100, true)]
        [InlineData("4 mths", 10, null, true)]
        public void ReferralExpiresAfterItsPeriodFromTheFirstVisit(string period, int? issued, int? firstVisit, bool expired)
        {
            // Converts each day offset to a date that many days before today, keeping null as no
            // date.
            Func<int?, DateTime?> daysAgo = d => d.HasValue ? DateTime.Today.AddDays(-d.Value) : (DateTime?)null;
            Assert.Equal(expired, ReferralDetail.IsReferralExpired(daysAgo(issued), daysAgo(firstVisit), period));
        }

        static WorkCoverTACClaim Claim(string number, Contact payer, Contact employer, bool isDefault)
        {
            // Every claim is active with the same date of injury; number, parties and DefaultUse
            // are the only things that vary.
            return new WorkCoverTACClaim
            {
                ClaimListGUID = Guid.NewGuid(), ClaimNum = number, PayerGUID = payer.ContactGUID, EmployerGUID = employer.ContactGUID,
                DefaultUse = isDefault, Active = true, DateOfInjury = new DateTime(2024, 5, 6), CreatedDate = DateTime.Now
            };
        }

        [Fact]
        public void WorkCoverClaimsNameTheirPayerAndEmployer()
        {
            var payer = Save<Organisation>(new OrgController(), "WorkSafe", o => o.FirstName = "Vic");
            var employer = Save<Organisation>(new OrgController(), "Builders", o => o.FirstName = "Acme");
            var first = Claim("WC-1", payer, employer, false);
            // Payer and employer are swapped here, so the default's names show they are read from
            // this claim and not from the first one.
            var chosen = Claim("WC-2", employer, payer, true);
            var patient = Save<Patient>(new PatientController(), "Injured", p =>
            {
                p.WorkCoverTACClaims.Add(first);
                p.WorkCoverTACClaims.Add(chosen);
                // A claim without a number is expected to be left out of GetWorkCoverClaims, which
                // returns only the two numbered claims.
                p.WorkCoverTACClaims.Add(Claim(null, payer, employer, false));
            });

            var claims = WorkCoverClaimDtoHelper.GetWorkCoverClaims(patient.ContactGUID);
            Assert.Equal(new[] { "WC-1", "WC-2" }, claims.Select(c => c.ClaimNum).OrderBy(n => n));
            var claim = WorkCoverClaimDtoHelper.GetClaim(first.ClaimListGUID);
            // An organisation is named by first name, then surname.
            Assert.Equal(new[] { "Vic WorkSafe", "Acme Builders" }, new[] { claim.Payer, claim.Employer });
            Assert.Equal(new DateTime(2024, 5, 6), claim.DateOfInjury);
            var byDefault = WorkCoverClaimDtoHelper.GetDefaultWorkCoverClaim(patient.ContactGUID);
            Assert.Equal(new[] { "WC-2", "Acme Builders", "Vic WorkSafe" }, new[] { byDefault.ClaimNum, byDefault.Payer, byDefault.Employer });
            var loaded = (Patient)new PatientController(patient.ContactGUID).Contact;
            Assert.Equal(chosen.ClaimListGUID, loaded.GetWorkCoverTACClaim().ClaimListGUID);
        }

        [Fact]
        public void WithoutADefaultClaimOnlyThePatientFallsBackToItsFirstClaim()
        {
            var payer = Save<Organisation>(new OrgController(), "TAC");
            var claim = Claim("TAC-9", payer, payer, false);
            var patient = Save<Patient>(new PatientController(), "Driver", p => p.WorkCoverTACClaims.Add(claim));

            // The helper returns null when no claim is marked default, while the loaded patient's
            // GetWorkCoverTACClaim falls back to its only claim.
            Assert.Null(WorkCoverClaimDtoHelper.GetDefaultWorkCoverClaim(patient.ContactGUID));
            var loaded = (Patient)new PatientController(patient.ContactGUID).Contact;
            Assert.Equal(claim.ClaimListGUID, loaded.GetWorkCoverTACClaim().ClaimListGUID);
        }

        static CardDetail Card(Guid type, string number, string reference = null)
        {
            return new CardDetail { CardDetailGUID = Guid.NewGuid(), CardTypeGUID = type, CardNumber = number, CardRef = reference, CreatedDate = DateTime.Now };
        }

        [Fact]
        public void AllCardsListEachNumberOnceUnderItsCardType()
        {
            // The card type is saved through its own CommonContext before the patient, so the card
            // listing can look up its HICName.
            var type = new CardType { CardTypeGUID = Guid.NewGuid(), Name = "Gold", HICName = "DVA Gold" };
            using (var common = new CommonContext())
            {
                common.CardTypes.AddObject(type);
                common.SaveChanges();
            }
            var patient = Save<Patient>(new PatientController(), "Carded", p =>
            {
                p.FirstName = "Cas";
                p.Gender = "F";
                p.Dob = new DateTime(1985, 7, 3);
                p.MedicareCard.Code = "2123456701";
                p.MedicareCard.Order = 2;
                p.PensionCard.Code = "PC-9";
                p.CardDetails.Add(Card(type.CardTypeGUID, "555", "7"));
                // The number equal to the pension code under the Gold type is expected to be
                // listed only once, on the Pension line. The card with an unknown type GUID is not
                // listed.
                p.CardDetails.Add(Card(type.CardTypeGUID, "PC-9"));
                p.CardDetails.Add(Card(Guid.NewGuid(), "777"));
            });

            var loaded = (Patient)new PatientController(patient.ContactGUID).Contact;
            var n = Environment.NewLine;
            // Each card is written as name, number, slash, then the order or the reference, and
            // each entry ends with a newline.
            Assert.Equal("Medicare: 2123456701/2" + n + "Pension: PC-9" + n + "DVA Gold: 555/7" + n, loaded.GetAllCards());
            // Consumer lines are joined by newlines with no trailing one, and DoB is written day
            // first.
            Assert.Equal("MedicareNumber: 2123456701" + n + "DoB: 03/07/1985" + n + "FullName: " + loaded.FullName + n + "Sex: F",
                GlobalInfo.GetConsumerInformation(loaded));
            // IsDVA stays false even though the card type's HICName contains "DVA".
            Assert.False(loaded.IsDVA);
        }
    }
}
