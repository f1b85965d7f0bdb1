/*
 * Tests CoreCommon's messaging side against the database from DatabaseFixture: SMS log entries and
 * their reply chains, the SMS and e-mail send queues, and SMS and e-mail templates. Each test
 * starts signed in as the fixture's user, so saved rows carry that user as creator. Every test
 * uses fresh GUIDs, numbers or subjects so it can pick out its own rows. The "Database" collection
 * keeps these tests from running in parallel with other classes in that collection. The template
 * test also rewrites the loaded connection strings before it opens an SMSTemplateManager.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Talmevik.Common.Utility;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // SMS log and replies, SMS and e-mail scheduling, SMS/e-mail templates.
    [Collection("Database")]
    public class MessagingJobTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Kept for its signed-in User, whose UserGUID later asserts compare against creator and
        /// updater columns.
        /// </summary>
        readonly DatabaseFixture _database;

        public MessagingJobTests(DatabaseFixture database)
        {
            _database = database;
            // xUnit builds a new class instance for each test, so every test starts signed in as
            // the fixture user, even if an earlier test changed the principal.
            database.SignIn();
        }

        [Fact]
        public void SentSmsGetsItsRepliesNewestFirst()
        {
            var appointment = Guid.NewGuid();
            // A fresh appointment GUID has no linked SMS, and GetSMSReplies is expected to return
            // null here, not an empty list.
            Assert.Null(CoreCommon.Instance.GetSMSReplies(appointment));

            // The outgoing message is saved with 0 as the third argument, and the two answers
            // below are saved with 1.
            var sent = CoreCommon.Instance.SaveSMS("0400111222", "See you at 10", 0, appointment, null, "Appointment");
            var first = CoreCommon.Instance.SaveSMS("0400111222", "Yes", 1, appointment, null, "Appointment");
            // SaveSMS takes no reply link, so ReplyTo is set on the returned entity and written
            // back with UpdateSMS.
            first.ReplyTo = sent.ID;
            CoreCommon.Instance.UpdateSMS(first);
            var second = CoreCommon.Instance.SaveSMS("0400111222", "Cancel", 1, appointment, null, "Appointment");
            second.ReplyTo = sent.ID;
            // Moving the second reply one minute past the first makes newest-first order certain,
            // even if both saves got the same clock reading.
            second.Timestamp = first.Timestamp.AddMinutes(1);
            CoreCommon.Instance.UpdateSMS(second);

            // Newest first: "Cancel" (first timestamp plus 1 minute) comes before "Yes".
            Assert.Equal(new[] { "Cancel", "Yes" }, CoreCommon.Instance.GetSMSReplies(appointment).Select(s => s.Message));
            // GetSMSReply returns the reply that follows the given one. After "Yes" that is
            // "Cancel", and after the newest reply there is none, so the result is null.
            Assert.Equal(second.SMSGUID, CoreCommon.Instance.GetSMSReply(appointment, first.SMSGUID).SMSGUID);
            Assert.Null(CoreCommon.Instance.GetSMSReply(appointment, second.SMSGUID));
        }

        [Fact]
        public void SmsFromOutsideGetsAnIdAndItsStatusUpdated()
        {
            // SaveFromOutSide returns the new row's ID, not an entity, and UpdateSMSStatus uses
            // that ID to mark the send as failed.
            var id = CoreCommon.Instance.SaveFromOutSide("0400333444", "Reminder", 0, Guid.NewGuid(), Guid.NewGuid(), "Recall");
            CoreCommon.Instance.UpdateSMSStatus(id, false);

            // A new CommonContext reads the row from the database, not from entities that
            // CoreCommon already holds.
            using (var ctx = new CommonContext())
            {
                var stored = ctx.SMSMessages.Single(s => s.ID == id);
                Assert.Equal("Reminder", stored.Message);
                Assert.False(stored.Success);
                // No SMSGUID was passed by name, so the save must have filled it in.
                Assert.NotEqual(Guid.Empty, stored.SMSGUID);
            }
        }

        [Fact]
        public void SmsNeedSendHoldsTheUnsentOfTodayOnly()
        {
            var patient = Guid.NewGuid();
            // The six entries test each edge of the "today" window: midnight today and 23:59 today
            // are due, 23:59 yesterday and midnight tomorrow are not. Only this entry passes a
            // patient, used for the CreatedGUID check below.
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0411", "start of today", DateTime.Today, patient, "Ada Lovelace"));
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0412", "end of today", DateTime.Today.AddDays(1).AddMinutes(-1)));
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0413", "yesterday", DateTime.Today.AddMinutes(-1)));
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0414", "tomorrow", DateTime.Today.AddDays(1)));
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0415", "sent now", null));
            Assert.True(CoreCommon.Instance.SaveSMSScheduler("0416", "failed now", null, failToSend: true));

            var due = CoreCommon.Instance.GetSMSNeedSend(3);
            // Sorted before comparing, because GetSMSNeedSend's order is not what is being tested.
            Assert.Equal(new[] { "end of today", "start of today" }, due.Select(s => s.Message).OrderBy(m => m));
            Assert.Equal(_database.User.UserGUID, due.Single(s => s.Mobile == "0411").CreatedGUID);
            // With argument 0 nothing is returned, although the two today entries are still
            // unsent.
            Assert.Empty(CoreCommon.Instance.GetSMSNeedSend(0));
            using (var ctx = new CommonContext())
            {
                Assert.NotNull(ctx.SMSSchedulers.Single(s => s.Mobile == "0415").SentDate);
                var failed = ctx.SMSSchedulers.Single(s => s.Mobile == "0416");
                Assert.Null(failed.SentDate);
                Assert.NotNull(failed.LastTryDate);
            }
        }

        [Fact]
        public void ScheduledEmailKeepsACopyOfItsAttachment()
        {
            // A folder unique to this run, so leftover or concurrent runs cannot share files. The
            // finally block deletes it.
            var folder = Path.Combine(Path.GetTempPath(), "talmevik-mail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var attachment = Path.Combine(folder, "letter.txt");
                File.WriteAllText(attachment, "Dear Ada");
                CoreCommon.Instance.DocumentFolder = Path.Combine(folder, "documents");

                // AttachedFile holds paths separated by semicolons, and the second path does not
                // exist. The save still succeeds, and the queued mail keeps only the copy of the
                // file that does exist.
                Assert.True(CoreCommon.Instance.SaveScheduledEmail(new EmailObj { ToEmail = "ada@example.org", Subject = "Letter", ScheduleDate = DateTime.Now, SenderInfo = new EmailConfig(), AttachedFile = attachment + ";" + Path.Combine(folder, "gone.txt") }));
                // No sender and no attachment: this mail is still expected to be due.
                Assert.True(CoreCommon.Instance.SaveScheduledEmail(new EmailObj { ToEmail = "bob@example.org", Subject = "Recall", ScheduleDate = DateTime.Now }));
                // A SendDate marks this mail as already sent, so GetEmailNeedSend leaves it out.
                Assert.True(CoreCommon.Instance.SaveScheduledEmail(new EmailObj { ToEmail = "cy@example.org", Subject = "Sent", ScheduleDate = DateTime.Now, SendDate = DateTime.Now }));

                var due = CoreCommon.Instance.GetEmailNeedSend(3);
                Assert.Equal(new[] { "Letter", "Recall" }, due.Select(e => e.Subject).OrderBy(s => s));
                var letter = due.Single(e => e.Subject == "Letter");
                // The attachment now points to the copy under DocumentFolder, not to the file that
                // was originally given.
                Assert.Equal(Path.Combine(folder, "documents", "letter.txt"), letter.AttachedFile);
                Assert.Equal("Dear Ada", File.ReadAllText(letter.AttachedFile));
                // SenderParams is filled because this mail was given a SenderInfo.
                Assert.NotNull(letter.SenderParams);
            }
            finally
            {
                // The recursive delete also removes the documents subfolder and the copied
                // attachment.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TemplatesAreSplitAndTheDefaultsFound()
        {
            // The program names CommonEntities in its app config. Here the database is known only at
            // run time, and Mono does not reload a saved config, so the test adds it to the loaded
            // connection strings (the collection EF reads), which Mono's ConfigurationElement keeps
            // read-only through its field "readOnly".
            var settings = ConfigurationManager.ConnectionStrings;
            typeof(ConfigurationElement).GetField("readOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false);
            // Removing first means the added entry replaces any CommonEntities entry from the
            // config file, instead of sitting next to it.
            settings.Remove("CommonEntities");
            // The provider name System.Data.EntityClient marks this as an Entity Framework
            // connection string. Its value comes from EFCoreConnectionHelper, which knows the test
            // database.
            settings.Add(new ConnectionStringSettings("CommonEntities", EFCoreConnectionHelper.Instance.CommonConnectionString, "System.Data.EntityClient"));

            using (var manager = new SMSTemplateManager())
            {
                // No template is flagged as the Recall default yet, so null is expected.
                Assert.Null(manager.GetDfaultSMSTemplates(SMSType.Recall));
                manager.AddToSMSTemplates(new SMSTemplate { GUID = Guid.NewGuid(), SMS = true, Template = "Appointment at [Time]", DefaultAppt = true });
                // SMS = false makes this an e-mail template. It fills TemplateEmail instead of
                // Template and appears only in EmailTemplates.
                manager.AddToSMSTemplates(new SMSTemplate { GUID = Guid.NewGuid(), SMS = false, TemplateEmail = "<p>Your results</p>" });
                manager.AddToSMSTemplates(new SMSTemplate { GUID = Guid.NewGuid(), SMS = true, Template = "Recall due", DefaultRecall = true });
                manager.SaveChanges();
            }

            // A second manager reads back what the first one saved, instead of reusing its tracked
            // entities.
            using (var manager = new SMSTemplateManager())
            {
                Assert.Equal("Recall due", manager.GetSMSTemplates().First().Template);
                // GetDfaultSMSTemplates picks the template whose default flag matches the SMSType:
                // DefaultRecall for Recall and DefaultAppt for Appointment.
                Assert.Equal("Recall due", manager.GetDfaultSMSTemplates(SMSType.Recall).Template);
                Assert.Equal("Appointment at [Time]", manager.GetDfaultSMSTemplates(SMSType.Appointment).Template);
            }
            // CoreCommon splits the templates by their SMS flag: the two SMS ones are in
            // SMSTemplates and the HTML one is in EmailTemplates.
            Assert.Equal(new[] { "Appointment at [Time]", "Recall due" }, CoreCommon.Instance.SMSTemplates.Select(t => t.Template).OrderBy(t => t));
            Assert.Equal("<p>Your results</p>", CoreCommon.Instance.EmailTemplates.Single().TemplateEmail);
        }
    }
}
