using System;
using System.Data.Entity;
using System.Threading;
using SqlServerStandIn;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;

namespace Example
{
    // Does the host program's part: registers the database provider, hands the library its
    // connection string, creates the schema in the (empty) database, signs a user in. Then it runs a
    // few jobs: two patients, a reminder for one of them, a search by surname.
    static class Program
    {
        static void Main(string[] args)
        {
            DbConfiguration.SetConfiguration(new StandInConfiguration());
            var connectionString = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TALMEVIK_PG");
            EFCoreConnectionHelper.Instance.ProviderConnectionString = connectionString;
            CreateSchema(connectionString);

            var user = new User { UserGUID = Guid.NewGuid(), UserName = "reception", Rights = string.Empty, Roles = string.Empty };
            ContextManager.Instance.Context.SecurityUserViews.AddObject(user);
            ContextManager.Instance.Context.SaveChanges();
            Thread.CurrentPrincipal = new CustomPrincipal(user);

            var ada = SavePatient("Ada", "Lovelace");
            var charles = SavePatient("Charles", "Babbage");
            Console.WriteLine("Patients:  " + ada + ", " + charles);

            using (var reminders = new ReminderController())
            {
                var reminder = reminders.NewReminder(ada.ContactGUID, null, DateTime.Today.AddMonths(6), "Annual check");
                Console.WriteLine("Reminder:  " + reminder.PatientName + ", " + reminder.Reason + " on " + reminder.RevisitDate.ToShortDateString());
            }

            foreach (var found in CoreCommon.Instance.DoSearch(new PatientSearchCriteria { SurName = "Lovelace" }))
                Console.WriteLine("Found:     " + found.FullName + " (search by surname \"Lovelace\")");
        }

        static Patient SavePatient(string firstName, string surName)
        {
            var controller = new PatientController();
            controller.Contact.FirstName = firstName;
            controller.Contact.SurName = surName;
            controller.Save();
            controller.DisposeDBContext();
            return (Patient)controller.Contact;
        }

        // The schema of every model from its SSDL, then the stand-in's procedures and views.
        static void CreateSchema(string connectionString)
        {
            using (var core = new CoreContext())
            using (var common = new CommonContext())
            using (var views = new CoreViewContext())
            using (var medicare = MedicareEntitiesHelper.GetContext())
                StandInProviderServices.CreateSchema(connectionString, core, common, views, medicare, ContextManager.Instance.Context);
        }
    }
}
