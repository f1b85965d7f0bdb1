/*
 * Checks appointments, their types and statuses, SMS replies and the waiting room against the
 * per-class database that DatabaseFixture builds, one class at a time in the Database collection.
 * Tests save rows through CoreContext, CommonContext or CoreCommon, reload CoreCommon's data when
 * they read through it, then assert what entities, views and WaitingRoomController return. The
 * nested Column is an owner that records its appointments in a list and divides each day into
 * 15-minute slots from 08:00 to 17:00, so snapping can be traced by hand. At and NewAppointment
 * build times on one fixed day and unsaved appointments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AppointmentCore;
using Talmevik.Common;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // Appointments with their types and statuses, and the waiting room.
    [Collection("Database")]
    public class ClinicAppointmentJobTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit makes a new instance of the class per test but builds the fixture once per class,
        /// and the principal it sets holds only on its own thread, so each test signs in again
        /// here.
        /// </summary>
        public ClinicAppointmentJobTests(DatabaseFixture database)
        {
            database.SignIn();
        }

        // A doctor's column in the book: 15-minute slots from 08:00 to 17:00.
        class Column : IOwner
        {
            /// <summary>
            /// Appointments add and remove themselves here when their Owner is set or cleared; the
            /// first test checks both through this list.
            /// </summary>
            public readonly List<IAppointment> Apps = new List<IAppointment>();
            public string OwnerName { get { return "Dr Column"; } }
            public Guid OwnerGUID { get; } = Guid.NewGuid();
            /// <summary>
            /// Slot length in minutes for every date; SuiteToOwner snaps to it and Slots counts in
            /// it, so 30 minutes is 2 slots.
            /// </summary>
            public int AppointmentDuration(DateTime date) { return 15; }
            /// <summary>
            /// Working-day bounds for SuiteToOwner: a range before 08:00 moves to the first slot,
            /// and one at or after 17:00 moves to the last slot, 16:45 to 17:00.
            /// </summary>
            public DateTime GetWorkStart(DateTime date) { return date.Date.AddHours(8); }
            public DateTime GetWorkEnd(DateTime date) { return date.Date.AddHours(17); }
            public void InsertApp(IAppointment app) { Apps.Add(app); }
            public void RemoveApp(IAppointment app) { Apps.Remove(app); }
            public void OnApptCategoryChanged(IAppointment app) { }
        }

        static DateTime At(int hour, int minute)
        {
            return new DateTime(2033, 3, 14, hour, minute, 0);
        }

        /// <summary>
        /// Unsaved appointment with fresh doctor and business GUIDs and status 1; patient, type and
        /// note may be null when only the times matter.
        /// </summary>
        static Appointment NewAppointment(DateTime start, DateTime end, Guid? patient, int? type, string note)
        {
            return new Appointment
            {
                AppointmentGUID = Guid.NewGuid(), DoctorGUID = Guid.NewGuid(), BusinessGUID = Guid.NewGuid(), CreatedDate = DateTime.Now,
                StartTime = start, EndTime = end, PatientGUID = patient, AppTypeID = type, Note = note, Status = 1
            };
        }

        [Fact]
        public void SavedAppointmentShowsItsPatientTypeAndStatusAndFitsTheColumn()
        {
            var patient = ClinicJobTests.SavePatient("ada", "lovelace", 2801, "Ms", "0400 111 222");
            using (var core = new CoreContext())
            {
                // In this factory the first colour becomes Color1 and the third becomes TextColor,
                // as the assertion below shows with Navy and Gold.
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(28, "Consult", Color.Navy.ToArgb(), Color.Azure.ToArgb(), Color.Gold.ToArgb(), 0, 0, true, false));
                core.AppointmentStatuss.AddObject(AppointmentStatus.CreateAppointmentStatus(1, "Arrived", true, false));
                // The note starts with the patient's name and phone so that
                // RemovePatientInfoFromNote has something to strip.
                core.Appointments.AddObject(NewAppointment(At(9, 10), At(9, 40), patient.ContactGUID, 28, "ada lovelace, 0400 111 222, call back"));
                core.SaveChanges();
            }
            // Reloads CoreCommon's data after the save, so the new type and status are in it
            // before the appointment is read back.
            CoreCommon.ReloadData();

            // A new context reads the row back, so the values below come from the database and not
            // from the objects just added.
            var app = new CoreContext().Appointments.Single(a => a.PatientGUID == patient.ContactGUID);

            Assert.Equal("Consult", app.AppointmentType.Description);
            Assert.Equal(new[] { Color.Navy.ToArgb(), Color.Gold.ToArgb() }, new[] { app.Color1.ToArgb(), app.TextColor.ToArgb() });
            Assert.Equal("Arrived", app.StatusText);
            Assert.Equal("ADA LOVELACE", app.PatientName);
            Assert.Equal("Ms ADA LOVELACE", app.PatientFullName);
            Assert.Equal("0400 111 222", app.PatientPhone);
            Assert.Equal(2801, app.OldPatientID);
            Assert.Equal("ADA LOVELACE  ada lovelace, 0400 111 222, call back", app.AppointmentText());
            // ToString joins with '|': the word Appointment, an empty field, the short date, start
            // and end times, type description, first name, surname and note.
            Assert.Equal(string.Join("|", "Appointment", "", At(9, 10).ToShortDateString(), At(9, 10).ToShortTimeString(), At(9, 40).ToShortTimeString(),
                "Consult", "ada", "lovelace", app.Note), app.ToString());
            // The leading name and phone with their comma separators are cut off, leaving only the
            // rest of the note.
            app.RemovePatientInfoFromNote();
            Assert.Equal("call back", app.Note);

            var column = new Column();
            // Setting Owner copies the owner's GUID into DoctorGUID and puts the appointment into
            // the column's list.
            app.Owner = column;
            Assert.Equal(column.OwnerGUID, app.DoctorGUID);
            Assert.Same(app, column.Apps.Single());
            Assert.False(app.IsSuited);
            // 09:10 is not on a slot boundary, so IsSuited was false; the start rounds down to
            // 09:00 and the 30-minute length is kept, giving 09:00 to 09:30, which is 2 slots.
            app.SuiteToOwner();
            Assert.Equal(new[] { At(9, 0), At(9, 30) }, new[] { app.Start, app.End });
            Assert.Equal(2, app.Slots);
            // Slots moves the end: 3 slots of 15 minutes from 09:00 end at 09:45.
            app.Slots = 3;
            Assert.Equal(At(9, 45), app.End);
            // Clearing the owner throws, yet the column's list is empty afterwards, so the
            // appointment had already been taken off it.
            Assert.Throws<InvalidOperationException>(() => app.Owner = null);
            Assert.Empty(column.Apps);
        }

        /// <summary>
        /// Each row gives start and end, then the expected snapped start and end. Traces: 07:30 to
        /// 07:50 lies before work and becomes the first slot, 08:00 to 08:15; 16:50 to 17:20 starts
        /// at 16:45 and is cut at 17:00; 17:20 to 17:25 lies after work and becomes the last slot;
        /// 10:05 to 10:10 rounds down to 10:00 and grows to one full slot; 07:10 to 08:00 ends at
        /// work start and also becomes 08:00 to 08:15.
        /// </summary>
        [Theory]
        [InlineData(7, 30, 7, 50, 8, 0, 8, 15)]
        [InlineData(16, 50, 17, 20, 16, 45, 17, 0)]
        [InlineData(17, 20, 17, 25, 16, 45, 17, 0)]
        [InlineData(10, 5, 10, 10, 10, 0, 10, 15)]
        [InlineData(7, 10, 8, 0, 8, 0, 8, 15)]
        public void SuiteToOwnerSnapsIntoTheWorkingDay(int h1, int m1, int h2, int m2, int fh1, int fm1, int fh2, int fm2)
        {
            var app = NewAppointment(At(h1, m1), At(h2, m2), null, null, null);
            app.Owner = new Column();
            // A schedule block with the same times and its own column must snap exactly as the
            // appointment does; it is attached to a context before its Owner is set.
            var block = AppointmentScheduleDetail.CreateAppointmentScheduleDetail(Guid.NewGuid(), Guid.NewGuid(), At(h1, m1), At(h2, m2), 1, 0, false, Guid.NewGuid(), DateTime.Now);
            new CoreContext().AppointmentScheduleDetails.Attach(block);
            block.Owner = new Column();

            app.SuiteToOwner();
            block.SuiteToOwner();

            Assert.Equal(new[] { At(fh1, fm1), At(fh2, fm2) }, new[] { app.Start, app.End });
            Assert.Equal(new[] { At(fh1, fm1), At(fh2, fm2) }, new[] { block.Start, block.End });
        }

        [Fact]
        public void SavedAppointmentsOverlapAsTheirViewsSayAndAreFoundUntracked()
        {
            // Four ranges: next starts where first ends, inside lies within first, and late
            // overlaps the second half of first.
            var first = NewAppointment(At(11, 0), At(11, 30), null, null, "first");
            var next = NewAppointment(At(11, 30), At(12, 0), null, null, "next");
            var inside = NewAppointment(At(11, 10), At(11, 20), null, null, "inside");
            var late = NewAppointment(At(11, 15), At(11, 45), null, null, "late");
            using (var core = new CoreContext())
            {
                foreach (var app in new[] { first, next, inside, late })
                    core.Appointments.AddObject(app);
                core.SaveChanges();
            }

            var ids = new[] { first.AppointmentGUID, next.AppointmentGUID, inside.AppointmentGUID, late.AppointmentGUID };
            // Keyed by note, so the four notes must differ, as ToDictionary throws on a repeated
            // key.
            var views = new CoreViewContext().ViewAppointments.Where(v => ids.Contains(v.AppointmentGUID)).ToDictionary(v => v.Note);

            // Ranges that only touch at 11:30 do not intersect, in the view or in the entity.
            Assert.False(views["first"].Intersect(views["next"]) || first.Intersect(next));
            // Contain is one way, first contains inside but not the reverse, while Intersect holds
            // in both directions.
            Assert.True(views["first"].Contain(views["inside"]) && first.Contain(inside));
            Assert.False(views["inside"].Contain(views["first"]) || inside.Contain(first));
            Assert.True(views["inside"].Intersect(views["first"]) && inside.Intersect(first));
            Assert.True(views["first"].Intersect(views["late"]) && first.Intersect(late) && late.Intersect(first));
            Assert.Equal(30, views["next"].Duration);
            // GetAppointment returns the row detached from any context, so changes made to it are
            // not tracked.
            var found = CoreCommon.Instance.GetAppointment(next.AppointmentGUID);
            Assert.Equal("next", found.Note);
            Assert.Equal(System.Data.Entity.EntityState.Detached, found.EntityState);
        }

        [Fact]
        public void AppointmentShowsItsSmsRepliesOnA24HourClock()
        {
            var app = NewAppointment(At(9, 0), At(9, 15), null, null, null);
            app.Owner = new Column();
            var sent = CoreCommon.Instance.SaveSMS("0400111222", "See you at 9", 0, app.AppointmentGUID, null, "Appointment");
            var reply = CoreCommon.Instance.SaveSMS("0400111222", "Yes", 1, app.AppointmentGUID, null, "Appointment");
            // ReplyTo links the second message to the first, and UpdateSMS stores that link
            // together with the 15:30 timestamp.
            reply.ReplyTo = sent.ID;
            reply.Timestamp = At(15, 30);
            CoreCommon.Instance.UpdateSMS(reply);

            // Each reply reads as the day in dd/MM/yy, a 24-hour time, a colon and the text, so
            // 15:30 is not shown as 3:30 PM.
            Assert.Equal(At(15, 30).ToString("dd/MM/yy") + " 15:30: Yes", app.GetSMSMessageReplies());
        }

        [Fact]
        public void AppointmentTypesAndStatusesAreListedAndLookedUp()
        {
            using (var core = new CoreContext())
            {
                // IDs above 290 keep these rows apart from type 28, saved by the first test, when
                // the lists are filtered below.
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(291, "Long", 0, 0, 0, 2, 0, true, false));
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(292, "Brief", 0, 0, 0, 2, 0, true, false));
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(293, "Acute", 0, 0, 0, 1, 0, true, false));
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(294, "Hidden", 0, 0, 0, 0, 0, true, true));
                core.AppointmentTypes.AddObject(AppointmentType.CreateAppointmentType(295, "Lunch", 0, 0, 0, 0, 1, false, false));
                core.SaveChanges();
            }
            CoreCommon.ReloadData();
            var icon = new System.IO.MemoryStream();
            new Bitmap(2, 2).Save(icon, System.Drawing.Imaging.ImageFormat.Png);
            var missing = AppointmentStatus.CreateAppointmentStatus(AppointmentStatusManagement.ApptStatusSystem_Missing, "Did not attend", true, false);
            missing.BitmapIcon = icon.ToArray();
            CoreCommon.Instance.AddAppointmentStatus(missing);

            // AppTypeList holds Acute, Brief and Long in that order; Hidden and Lunch are left out
            // of it, and Lunch alone is in NoteTypeList.
            Assert.Equal(new[] { "Acute", "Brief", "Long" }, CoreCommon.Instance.AppTypeList.Where(t => t.AppTypeID > 290).Select(t => t.Description));
            Assert.Equal(new[] { "Lunch" }, CoreCommon.Instance.NoteTypeList.Where(t => t.AppTypeID > 290).Select(t => t.Description));
            // Hidden, absent from both lists, is still found by ID; an unknown ID gives null.
            Assert.Equal("Hidden", CoreCommon.Instance.GetAppointmentType(294).Description);
            Assert.Null(CoreCommon.Instance.GetAppointmentType(-1));
            Assert.Equal("Did not attend", AppointmentStatusManagement.GetAppointmentStatusNameById(3));
            Assert.Equal(string.Empty, AppointmentStatusManagement.GetAppointmentStatusNameById(250));
            // Lookup by name ignores case, and the stored PNG bytes come back as an icon 2 pixels
            // wide.
            Assert.Equal(2, AppointmentStatusManagement.GetAppointmentStatusByName("DID NOT ATTEND").Icon.Width);
            Assert.Contains(AppointmentStatusManagement.AppointmentStatuses, s => s.ID == 3);
            Assert.Contains(CoreCommon.Instance.AppointmentStatusList, s => s.ID == 3);
        }

        [Fact]
        public void VisitsArriveAreListedAndLeave()
        {
            var location = ClinicJobTests.SaveDoctorLocation("3101");
            var first = ClinicJobTests.SavePatient("Wendy", "Waiting");
            var second = ClinicJobTests.SavePatient("Walter", "Waitlist");
            var controller = new WaitingRoomController();
            controller.AddVisit(first.ContactGUID, location.LocationGUID, "Cough");
            controller.AddVisit(second.ContactGUID, location.LocationGUID, "Rash");

            controller.ProviderGUID = location.LocationGUID;
            controller.LoadData();
            Assert.Equal(new[] { "Waiting, Wendy", "Waitlist, Walter" }, controller.BindingList.Select(r => r.PatientName).OrderBy(n => n));
            // The Doctor column joins the doctor's name and the provider number with no separator.
            Assert.All(controller.BindingList, r => Assert.Equal("Gregory House3101", r.Doctor));

            var business = Business.CreateBusiness(Guid.NewGuid(), DateTime.Now);
            business.Name = "Harbour Clinic";
            business.Addresses.Add(new BusinessAddress { GUID = Guid.NewGuid(), CreatedDate = DateTime.Now, Branch = "North" });
            CoreCommon.Instance.CommonContext.AddToBusinesses(business);
            CoreCommon.Instance.CommonContext.SaveChanges();
            using (var core = new CoreContext())
            {
                core.Locations.Single(l => l.LocationGUID == location.LocationGUID).BusinessAddressGUID = business.Addresses.Single().GUID;
                core.SaveChanges();
            }
            // Addresses are listed as business name, hyphen and branch; filtering by that branch's
            // key still finds both visits.
            controller.BusinessAddressGUID = controller.GetBusinessAddresses().Single(a => a.Value == "Harbour Clinic-North").Key;
            controller.LoadData();
            Assert.Equal(2, controller.BindingList.Count);
            controller.BusinessAddressGUID = null;

            // Part of a surname in another case is enough: this filter matches one patient only.
            controller.PatientSurName = "waitl";
            controller.LoadData();
            var leaving = controller.BindingList.Single();
            Assert.Equal("Rash", leaving.Reason);
            // PatientLeaving sets TimeLeft on the visit, and the default status then hides it.
            controller.PatientLeaving(leaving);
            controller.LoadData();
            Assert.Empty(controller.BindingList);
            controller.Status = WaitingRoomController.eWaitRoomStatus.Left;
            controller.LoadData();
            Assert.Equal(second.ContactGUID, controller.BindingList.Single().PatientGUID);
            Assert.NotNull(controller.BindingList.Single().TimeLeft);
            Assert.Equal(new[] { "All", "Consulting", "Waiting", "Left" }, WaitingRoomController.GetStatusList().Select(s => s.Value));
        }

        [Fact]
        public void WaitingRoomFiltersByDateStatusArrivalAndText()
        {
            var patient = ClinicJobTests.SavePatient("Fiona", "Filterroom");
            using (var core = new CoreContext())
            {
                var today = DateTime.Today;
                core.AddToVisits(new Visit { PatientGUID = patient.ContactGUID, CreatedDate = today.AddHours(9), TimeArrived = today.AddHours(9).AddMinutes(15), Note = "early" });
                core.AddToVisits(new Visit { PatientGUID = patient.ContactGUID, CreatedDate = today.AddHours(10), TimeArrived = today.AddHours(10).AddMinutes(30), ConsultStart = today.AddHours(10).AddMinutes(40), Note = "consulting" });
                core.AddToVisits(new Visit { PatientGUID = patient.ContactGUID, CreatedDate = today.AddDays(-1), TimeArrived = today.AddDays(-1).AddHours(9), Note = "yesterday" });
                core.SaveChanges();
            }
            // Date is left at its default, which the first check shows is today, since the visit
            // of the day before is missing.
            var controller = new WaitingRoomController { PatientSurName = "Filterroom", Status = WaitingRoomController.eWaitRoomStatus.All };
            // Reloads with the current filters and returns the notes sorted, so each check sees
            // only the filter change made before it.
            Func<string[]> notes = () =>
            {
                controller.LoadData();
                return controller.BindingList.Select(r => r.Note).OrderBy(n => n).ToArray();
            };

            Assert.Equal(new[] { "consulting", "early" }, notes());
            controller.Status = WaitingRoomController.eWaitRoomStatus.Consulting;
            Assert.Equal(new[] { "consulting" }, notes());
            controller.Status = WaitingRoomController.eWaitRoomStatus.All;
            // Only the time of day counts, since these bounds lie on another date: the 09:15
            // arrival is included and the 10:30 arrival falls after 10:29.
            controller.ArriveStart = new DateTime(2000, 1, 1, 9, 15, 0);
            controller.ArriveEnd = new DateTime(2000, 1, 1, 10, 29, 0);
            Assert.Equal(new[] { "early" }, notes());
            controller.ArriveStart = controller.ArriveEnd = null;
            controller.Note = "cons";
            Assert.Equal(new[] { "consulting" }, notes());
            controller.Note = null;
            controller.Date = DateTime.Today.AddDays(-1);
            Assert.Equal(new[] { "yesterday" }, notes());
            // Reset undoes the date, provider and business filters and also clears the surname,
            // which is set again; the status it leaves lists the early visit but not the
            // consulting one.
            controller.ProviderGUID = Guid.NewGuid();
            controller.BusinessAddressGUID = Guid.NewGuid();
            controller.Reset();
            controller.PatientSurName = "Filterroom";
            Assert.Equal(new[] { "early" }, notes());
        }

        [Fact]
        public void BusinessAddressesAndWaitingRoomNotesAreSaved()
        {
            var business = Business.CreateBusiness(Guid.NewGuid(), DateTime.Now);
            business.Name = "Harbour Clinic";
            var branch = BusinessAddress.CreateBusinessAddress(true, Guid.NewGuid(), DateTime.Now);
            branch.Branch = "North";
            business.Addresses.Add(branch);
            CoreCommon.Instance.CommonContext.Businesses.AddObject(business);
            var room = WaitRoomBusiView.CreateWaitRoomBusiView(31);
            CoreCommon.Instance.CommonContext.WaitRoomBusiViews.AddObject(room);
            CoreCommon.Instance.SaveChanges();

            Assert.Equal(new KeyValuePair<Guid?, string>(null, "All"), new WaitingRoomController().GetBusinessAddresses()[0]);
            Assert.Contains(new KeyValuePair<Guid?, string>(branch.GUID, "Harbour Clinic-North"), new WaitingRoomController().GetBusinessAddresses());

            // A new object with the same Service: the single row read back shows the existing row
            // was updated, not a second one added.
            CoreCommon.Instance.SaveWaitingRoom(new WaitRoomBusiView { Service = 31, MedicalRemoved = true, Warning = "Latex" });
            using (var common = new CommonContext())
            {
                var saved = common.WaitRoomBusiViews.Single(w => w.Service == 31);
                Assert.Equal(true, saved.MedicalRemoved);
                Assert.Equal("Latex", saved.Warning);
            }
        }
    }
}
