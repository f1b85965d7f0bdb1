/*
 * Two database-backed facts drive the controllers end to end. The first saves a patient with a
 * resident address through PatientController, then reads it back by GUID and by quick search. The
 * second saves a doctor, converts it to staff, and reloads it through both StaffController and
 * DoctorController. The constructor signs in through the shared fixture before each test, and the
 * Database collection keeps these tests from running in parallel with others in that collection.
 */
using System.Linq;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // The jobs that show the SQL Server stand-in at work: a patient saved and found again, and a
    // doctor turned into staff by the raw T-SQL on TDocStaffs.
    [Collection("Database")]
    public class StandInJobTests : IClassFixture<DatabaseFixture>
    {
        public StandInJobTests(DatabaseFixture database)
        {
            // xUnit builds the class anew for each fact, so sign-in runs before every test while
            // the fixture instance is shared.
            database.SignIn();
        }

        [Fact]
        public void PatientSavedWithAnAddressIsFoundAgain()
        {
            var controller = new PatientController();
            // The cast assumes the controller's Contact is a Patient, and any other type throws
            // InvalidCastException.
            var patient = (Patient)controller.Contact;
            patient.FirstName = "Ada";
            patient.SurName = "Lovelace";
            patient.ResidentAddress.Address1 = "12 Engine St";
            patient.ResidentAddress.Suburb = "Carlton";
            patient.ResidentAddress.Postcode = "3053";
            // Save has to run before the lookups below, which find the record by the patient's
            // ContactGUID.
            controller.Save();

            var found = CoreCommon.Instance.GetPatient(patient.ContactGUID);
            Assert.Equal("Lovelace", found.SurName);
            Assert.Equal("12 Engine St", found.ResidentAddress.Address1);
            // "ADA" and "love" differ in case from the stored names, and "love" is only a prefix
            // of "Lovelace", so the test expects case-insensitive prefix matching. Single() throws
            // if zero rows or more than one row come back.
            var quick = CoreCommon.Instance.QuickPatientSearch("ADA", "love", false, false);
            Assert.Equal(patient.ContactGUID, quick.Single().ContactGUID);
        }

        [Fact]
        public void DoctorConvertedToStaffReadsBackAsStaff()
        {
            var controller = new DoctorController();
            controller.Contact.FirstName = "John";
            controller.Contact.SurName = "Watson";
            controller.Save();
            // The GUID is read after Save and is used to load the same record again after
            // conversion.
            var id = controller.Contact.ContactGUID;

            controller.ConvertDoctorStaff(id, (int)eStaffType.Staff);

            var staff = new StaffController(id).Contact;
            // This compares exact types, so an instance of a class derived from Staff would fail
            // here.
            Assert.Equal(typeof(Staff), staff.GetType());
            // After conversion, loading the same id as a doctor must give a null Contact, so the
            // record no longer reads as a doctor.
            Assert.Null(new DoctorController(id).Contact);
        }
    }
}
