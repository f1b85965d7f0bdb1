/*
 * Unit tests that drive the appointment, schedule, print form, layout and lookup classes purely in
 * memory, without any database. Helpers build appointment templates, schedules and two-level
 * layouts, and each test then checks what the library returns or throws. The recurrence tests
 * build one template appointment and read back the appointments that GenerateApps produces from
 * it. The layout tests set the static GlobalInfo.CurrentLayout, and that value outlasts the test
 * that sets it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AppointmentCore;
using Talmevik.Common;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // Jobs that run on in-memory objects only.
    public class PureLogicJobTests
    {
        static Appointment NewTemplate(DateTime start)
        {
            // Each template lasts exactly 30 minutes and gets a fresh doctor GUID, so tests can
            // derive expected end times as start plus 30 minutes.
            return new Appointment { StartTime = start, EndTime = start.AddMinutes(30), DoctorGUID = Guid.NewGuid() };
        }

        // 1 July 2024 is a Monday.
        [Fact]
        public void WeeklyRecurrenceBooksTheChosenWeekdays()
        {
            var recurrence = WeeklyRecurrence.CreateWeeklyRecurrence(new DateTime(2024, 7, 1), Guid.NewGuid());
            recurrence.DayOfWeeks = new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Thursday };
            recurrence.NumOfOccrrence = 2;
            recurrence.AppTemplate = NewTemplate(new DateTime(2024, 7, 1, 9, 0, 0));

            // With Monday and Thursday chosen and a count of 2, the expected starts are 4, 8 and
            // 11 July. The template's own day, 1 July, is not among them.
            var apps = recurrence.GenerateApps();

            Assert.Equal(new[] { 4, 8, 11 }.Select(d => new DateTime(2024, 7, d, 9, 0, 0)), apps.Select(a => a.Start));
            // End keeps the template's 30-minute length, so every booking runs from 9:00 to 9:30
            // on its own day.
            Assert.All(apps, a => Assert.Equal(new DateTime(2024, 7, a.Start.Day, 9, 30, 0), a.End));
            Assert.All(apps, a => Assert.Equal(recurrence.RecurrenceGUID, a.RecurrenceGUID));

            // By end date from Thursday 4 July: nothing before the template and no second copy of it.
            recurrence.NumOfOccrrence = null;
            // Bounding by ToDate needs NumOfOccrrence cleared first, which the line above does.
            // The reused object would otherwise still carry the count of 2.
            recurrence.ToDate = new DateTime(2024, 7, 15);
            recurrence.AppTemplate = NewTemplate(new DateTime(2024, 7, 4, 9, 0, 0));
            Assert.Equal(new[] { 8, 11, 15 }, recurrence.GenerateApps().Select(a => a.Start.Day));
            // A weekly recurrence with no DayOfWeeks set yields an empty list even though it has a
            // count and a template.
            var noDays = WeeklyRecurrence.CreateWeeklyRecurrence(new DateTime(2024, 7, 1), Guid.NewGuid());
            noDays.NumOfOccrrence = 2;
            noDays.AppTemplate = NewTemplate(new DateTime(2024, 7, 1, 9, 0, 0));
            Assert.Empty(noDays.GenerateApps());
        }

        /// <summary>
        /// The start is 1 July, repeating every 2 days. With a count of 3, the template uses one of
        /// the three, so only 3 and 5 July come back. With an end date of 5 July instead, 1, 3 and
        /// 5 all come back.
        /// </summary>
        [Theory]
        [InlineData(3, null, new[] { 3, 5 })]
        [InlineData(null, 5, new[] { 1, 3, 5 })]
        public void DailyRecurrenceCountsTheTemplateOnlyWhenLimitedByCount(int? count, int? endDay, int[] days)
        {
            var recurrence = DailyRecurrence.CreateDailyRecurrence(new DateTime(2024, 7, 1), Guid.NewGuid());
            recurrence.RecurrenceEvery = 2;
            recurrence.NumOfOccrrence = count;
            recurrence.ToDate = endDay.HasValue ? new DateTime(2024, 7, endDay.Value) : (DateTime?)null;
            recurrence.AppTemplate = NewTemplate(new DateTime(2024, 7, 1, 9, 0, 0));

            Assert.Equal(days, recurrence.GenerateApps().Select(a => a.Start.Day));
        }

        /// <summary>
        /// Fridays in July 2024 fall on 5, 12, 19 and 26. The expected results are: weekth 2 gives
        /// 19, and weekth 4 without last finds nothing, so the result is null. With last set, the
        /// last matching weekday of the month is returned: Wednesday 31 and Friday 26.
        /// </summary>
        [Theory]
        [InlineData(2, DayOfWeek.Friday, false, 19)]
        [InlineData(4, DayOfWeek.Wednesday, true, 31)]
        [InlineData(4, DayOfWeek.Friday, true, 26)]
        [InlineData(4, DayOfWeek.Friday, false, null)]
        public void MonthlyRecurrenceFindsTheNthWeekdayOfAMonth(byte weekth, DayOfWeek day, bool last, int? expectedDay)
        {
            var date = MonthlyRecurrence.GetDateTimeByWeekthAndDayOfWeek(new DateTime(2024, 7, 10), weekth, (int)day, last);

            Assert.Equal(expectedDay, date.HasValue ? date.Value.Day : (int?)null);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MonthlyRecurrenceThatBooksNothingKeepsItsTemplate(bool byCount)
        {
            var recurrence = MonthlyRecurrence.CreateMonthlyRecurrence(new DateTime(2024, 7, 1), Guid.NewGuid());
            recurrence.WeekOfMonth = 1;
            recurrence.NumOfOccrrence = byCount ? 2 : (int?)null;
            recurrence.ToDate = byCount ? (DateTime?)null : new DateTime(2024, 12, 31);
            var template = NewTemplate(new DateTime(2024, 7, 1, 9, 0, 0));
            recurrence.AppTemplate = template;

            // A monthly recurrence with WeekOfMonth 1 and no days chosen books nothing, whether it
            // is limited by count or by end date.
            Assert.Empty(recurrence.GenerateApps());
            // Generating nothing must not mark the template as deleted.
            Assert.Null(template.DeletedDate);
        }

        static AppointmentSchedule NewSchedule(eScheduleType type)
        {
            // The schedule type enum is stored as a byte, which explains the cast.
            return AppointmentSchedule.CreateAppointmentSchedule(Guid.NewGuid(), (byte)type, new DateTime(2024, 7, 1), DateTime.Now);
        }

        static DateTime At(int hour)
        {
            // All schedule times share the date 1 July 2024, so only the hour varies between test
            // values.
            return new DateTime(2024, 7, 1, hour, 0, 0);
        }

        [Fact]
        public void WorkingScheduleKeepsOneBlockPerWeekday()
        {
            var schedule = NewSchedule(eScheduleType.Working);
            schedule.AddScheduleDetails(DayOfWeek.Monday, At(8), At(12), 15);
            // NewScheduleDetail fills the first free weekday. Monday is already taken, so it adds
            // Sunday with default hours 8 to 16.
            var added = schedule.NewScheduleDetail();

            schedule.Validate();
            Assert.Equal(2, schedule.ScheduleDetailList.Count);
            Assert.Equal((byte)DayOfWeek.Sunday, added.DayOfWeek);
            Assert.Equal(new[] { 8, 16 }, new[] { added.FromTime.Hour, added.ToTime.Hour });
            Assert.Equal(At(12), schedule.GetScheduleByDayOfWeek(DayOfWeek.Monday).ToTime);
            // A working schedule rejects a second block for a weekday that already has one,
            // throwing a plain Exception with this exact message.
            var ex = Assert.Throws<Exception>(() => schedule.AddScheduleDetails(DayOfWeek.Monday, At(13), At(17), 15));
            Assert.Equal("Schedule details for Monday is already exist", ex.Message);

            schedule.DeleteScheduleDetail(DayOfWeek.Monday);
            Assert.Null(schedule.GetScheduleByDayOfWeek(DayOfWeek.Monday));
        }

        /// <summary>
        /// Absent blocks on the same day that share the 10:00 boundary count as a conflict, while a
        /// gap between 10:00 and 11:00 passes. A working block running from 16:00 to 8:00 fails
        /// because its start is later than its end.
        /// </summary>
        [Theory]
        [InlineData(eScheduleType.Absent, 9, 10, 10, 11, "Schedule absent. Found conflict absent time on Monday.")]
        [InlineData(eScheduleType.Absent, 9, 10, 11, 12, null)]
        [InlineData(eScheduleType.Working, 16, 8, 9, 10, "Schedule working. Schedule details on Monday. From time can not be greater than To time.")]
        public void ValidateRejectsOverlappingAbsencesAndBackwardWorkingHours(eScheduleType type, int from1, int to1, int from2, int to2, string message)
        {
            var schedule = NewSchedule(type);
            schedule.AddScheduleDetails(DayOfWeek.Monday, At(from1), At(to1), 15);
            // Absent cases stack both blocks on Monday to test overlap. The working case moves the
            // second block to Tuesday, because a second Monday block would throw in
            // AddScheduleDetails before Validate runs.
            schedule.AddScheduleDetails(type == eScheduleType.Absent ? DayOfWeek.Monday : DayOfWeek.Tuesday, At(from2), At(to2), 15);

            var ex = Record.Exception(() => schedule.Validate());

            // Record.Exception returns null when Validate succeeds, so a null message in the data
            // means the input is expected to be accepted.
            Assert.Equal(message, ex?.Message);
        }

        [Fact]
        public void PrintFormKeepsFontAndItemsInItsColumns()
        {
            var form = PrintForm.CreatePrintForm(Guid.NewGuid(), "Invoice", false, "A4", 210, 297, DateTime.Now, false);
            // A new form exposes the very same DefautFont instance, not an equal copy.
            Assert.Same(PrintForm.DefautFont, form.Font);

            form.Font = new Font("Arial", 12, FontStyle.Bold);
            form.Items = new List<PrintFormItem> { new PrintFormItem(), new PrintFormItem() };

            Assert.Equal(12, form.Font.Size);
            Assert.True(form.Font.Bold);
            Assert.Equal(2, form.Items.Count);
        }

        [Fact]
        public void PrintFormItemsAreEmptyWhenTheDataIsBroken()
        {
            // Data holds truncated XML, and reading Items is expected to give an empty list rather
            // than throw.
            var form = new PrintForm { Data = "<ArrayOfPrintFormItem" };

            Assert.Empty(form.Items);
        }

        static LayoutTemplate NewLayout(string name, LayoutType type, bool printVisible)
        {
            var file = new LayoutItem { Key = "File", Caption = "File", Visible = true };
            // Print starts hidden or visible per caller. File itself is always visible, so tests
            // can isolate the effect on Print.
            file.Add(new LayoutItem { Key = "Print", Caption = "Print", Visible = printVisible });
            var template = new LayoutTemplate { Name = name, Type = type };
            template.Add(file);
            return template;
        }

        [Fact]
        public void LayoutTemplateDecidesWhatTheScreensShow()
        {
            var collection = new LayoutTemplateCollection();
            collection.Add(NewLayout("General Practitioner", LayoutType.GP, true));
            collection.Add(NewLayout("Specialist", LayoutType.Specialist, false));
            collection.SetDefaultTemplate("Specialist");

            // The default is cloned before it becomes the current layout, and the test sets parent
            // links on the clone before querying it.
            GlobalInfo.CurrentLayout = collection.GetDefaultTemplate().Clone();
            GlobalInfo.CurrentLayout.UpdateParentLayout();

            Assert.False(GlobalInfo.CurrentLayout.IsVisible("Print", false));
            // Passing true returns visible even though Print is hidden. An unknown key also counts
            // as visible.
            Assert.True(GlobalInfo.CurrentLayout.IsVisible("Print", true));
            Assert.True(GlobalInfo.CurrentLayout.IsVisible("Unknown", false));
            // Hiding Print in the Specialist template leaves the General Practitioner template
            // untouched.
            Assert.True(collection.Templates[0].IsVisible("Print", false));
            // Searching "PRI" finds "Print" regardless of case. FullPath joins parent and child
            // captions with " >> ".
            Assert.Equal("File >> Print", GlobalInfo.CurrentLayout.Search("PRI").Single().FullPath);
            // Resetting by layout type returns the stored template instance itself.
            Assert.Same(collection.Templates[0], collection.GetResetDefaultTemplate(LayoutType.GP));
        }

        [Fact]
        public void LayoutMigrationCarriesTheUsersChoicesOntoNewDefaults()
        {
            var user = new LayoutTemplateCollection();
            user.Add(NewLayout("Specialist", LayoutType.Specialist, false));
            user.SetDefaultTemplate("Specialist");
            var defaults = new LayoutTemplateCollection();
            defaults.Add(NewLayout("Specialist", LayoutType.Specialist, true));
            defaults.Templates[0].Layouts[0].Add(new LayoutItem { Key = "Export", Caption = "Export", Visible = true });
            defaults.Add(NewLayout("Allied", LayoutType.AlliedHealths, true));

            // Migrate writes into the collection passed to it. The user's hidden Print should land
            // on the new Specialist defaults, while the new Export item survives.
            user.Migrate(defaults);

            // The defaults collection never calls SetDefaultTemplate, yet the assertions expect
            // this read to reach its Specialist template after the migration.
            var file = defaults.GetDefaultTemplate().Layouts[0];
            Assert.Equal(new[] { "Print", "Export" }, file.SubLayoutItems.Select(i => i.Key));
            Assert.False(file.GetSubItem("Print").Visible);
            Assert.Same(file, file.GetSubItem("Export").ParentLayout);
            // The Allied template has no counterpart in the user's collection, so it keeps its own
            // visible Print.
            Assert.True(defaults.GetTemplate("Allied").Layouts[0].GetSubItem("Print").Visible);

            var withoutDefault = new LayoutTemplateCollection();
            withoutDefault.Add(NewLayout("Specialist", LayoutType.Specialist, true));
            var newDefaults = new LayoutTemplateCollection();
            newDefaults.Add(NewLayout("Specialist", LayoutType.Specialist, false));
            newDefaults.SetDefaultTemplate("Specialist");
            withoutDefault.Migrate(newDefaults);
            // Even with no default chosen in the user's collection, its visible Print replaces the
            // hidden Print of the new default.
            Assert.True(newDefaults.GetDefaultTemplate().Layouts[0].GetSubItem("Print").Visible);
        }

        [Fact]
        public void LookupListsFeedTheDropDowns()
        {
            // GetList returns a non-generic result whose concrete type depends on the lookup, so
            // callers cast it. eLookup.None yields null.
            var atsi = (List<KeyValuePair<int?, string>>)LookupList.GetList(eLookup.ATSI);

            Assert.Equal(new int?[] { 0, 1, 2, 3, 4 }, atsi.Select(p => p.Key));
            Assert.Equal(new[] { "", "Y", "X", "N" }, GlobalInfo.SmokerList.Select(p => p.Key));
            Assert.Null(LookupList.GetList(eLookup.None));
        }

        [Theory]
        [InlineData(true, "All", "All")]
        [InlineData(false, "", "Not Asked")]
        public void ShowAllPutsAnAllEntryFirst(bool showAll, string firstGender, string firstAtsi)
        {
            // With showAll set, an "All" entry comes first. Without it, Gender starts with an
            // empty value and ATSI starts with "Not Asked".
            var gender = (List<KeyValuePair<string, string>>)LookupList.GetList(eLookup.Gender, showAll);
            var atsi = (List<KeyValuePair<int?, string>>)LookupList.GetList(eLookup.ATSI, showAll);

            Assert.Equal(firstGender, gender[0].Value);
            Assert.Equal(firstAtsi, atsi[0].Value);
        }
    }
}
