/*
 * Expands an appointment template into a monthly series, placed either on a fixed day of the month
 * or on a weekday in a chosen week of the month. The class is also mapped as the MonthlyRecurrence
 * entity derived from Recurrence. Both overrides pick a generator by whether DayOfMonth is set.
 * That generator steps month by month from the template's start for at most 1000 passes and builds
 * each entry with NewFromTemplate, keeping the template's time of day and duration. It stops on an
 * occurrence count or an end date, and a non-empty result stamps the template as deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Talmevik.Core.Dal
{
    [System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="MonthlyRecurrence")]
    public class MonthlyRecurrence : Recurrence
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MonthlyRecurrence object.
        /// </summary>
        /// <param name="fromDate">Initial value of FromDate.</param>
        /// <param name="recurrenceGUID">Initial value of RecurrenceGUID.</param>
        public static MonthlyRecurrence CreateMonthlyRecurrence(global::System.DateTime fromDate, global::System.Guid recurrenceGUID)
        {
            MonthlyRecurrence monthlyrecurrence = new MonthlyRecurrence();
            monthlyrecurrence.FromDate = fromDate;
            monthlyrecurrence.RecurrenceGUID = recurrenceGUID;
            return monthlyrecurrence;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property DayOfMonth in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> DayOfMonth
        {
            get
            {
                return _DayOfMonth;
            }
            set
            {
                ReportPropertyChanging("DayOfMonth");
                _DayOfMonth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayOfMonth");
            }
        }
        private Nullable<global::System.Byte> _DayOfMonth;
    
        /// <summary>
        /// There are no comments for Property WeekOfMonth in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> WeekOfMonth
        {
            get
            {
                return _WeekOfMonth;
            }
            set
            {
                ReportPropertyChanging("WeekOfMonth");
                _WeekOfMonth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeekOfMonth");
            }
        }
        private Nullable<global::System.Byte> _WeekOfMonth;
    
        /// <summary>
        /// There are no comments for Property DayOfWeek in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> DayOfWeek
        {
            get
            {
                return _DayOfWeek;
            }
            set
            {
                ReportPropertyChanging("DayOfWeek");
                _DayOfWeek = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayOfWeek");
            }
        }
        private Nullable<global::System.Byte> _DayOfWeek;
        #endregion

        /// <summary>
        /// Returns null when the template is null. Otherwise the template is marked soft-deleted
        /// when a series is generated, because the generated series takes its place.
        /// </summary>
        protected override List<Appointment> GenerateByOccurence(Appointment template, int every, int occurences)
        {
            // A null template yields null, not an empty list. An every below 1 is raised to 1 so
            // that each pass moves to a later month.
            if (template == null)
                return null;

            if (every <= 0)
                every = 1;

            List<Appointment> list = new List<Appointment>();
            // DayOfMonth takes precedence: WeekOfMonth and DayOfWeek are consulted only when it is
            // null.
            if (this.DayOfMonth != null)
                list = GenerateDayOfMothType(template, every, occurences);
            else
                list = GenerateWeekthAndDayOfWeekType(template, every, occurences);


            // The template is stamped only when at least one entry came back, so a null or empty
            // result leaves it untouched. The stamp uses the local clock and the GUID from
            // GlobalInfo.GetUserGuid().
            if (list != null && list.Count > 0)
            {
                template.DeletedDate = DateTime.Now;
                template.DeletedGUID = GlobalInfo.GetUserGuid();
            }
            return list;
        }

        private List<Appointment> GenerateDayOfMothType(Appointment template, int every, int occurences = -1, DateTime? endDateTime = null)
        {
            // With no positive count and no end date there is no rule to stop on, so null is
            // returned and the caller leaves the template alone.
            if (occurences <= 0 && endDateTime == null)
                return null;

            DateTime start = template.Start;
            TimeSpan span = template.End.Subtract(template.Start);
            List<Appointment> list = new List<Appointment>();
            if (this.DayOfMonth != null)
            {
                // The 1000-pass cap ends the loop even when few months can hold the day or
                // NewFromTemplate keeps returning null. Skipped months count toward the cap.
                for (int i = 0; i < 1000; i++)
                {
                    // Each offset is taken from the original start rather than chained. As a
                    // result, AddMonths clamping to a short month's last day does not carry into
                    // later months.
                    DateTime newStart = start.AddMonths(every * i);
                    // Months shorter than DayOfMonth are skipped, not moved to their last day.
                    // With DayOfMonth 31 and every 1, only 31-day months get an entry.
                    if (DateTime.DaysInMonth(newStart.Year, newStart.Month) >= this.DayOfMonth.Value)
                    {
                        if (this.DayOfMonth.Value != newStart.Day)
                            newStart = newStart.AddDays(this.DayOfMonth.Value - newStart.Day);

                        // Drops a first-month date that the shift moved before the template. With
                        // a start on the 20th and DayOfMonth 15, the first entry falls a full step
                        // later.
                        if (newStart >= template.Start)
                        {
                            if (newStart.Day == this.DayOfMonth.Value)
                            {
                                DateTime newEnd = newStart.Add(span);
                                var app = this.NewFromTemplate(template, newStart, newEnd);
                                if (app != null)
                                {
                                    if (occurences > 0)
                                    {
                                        list.Add(app);
                                        if (list.Count >= occurences)
                                            break;
                                    }
                                    else if (endDateTime != null)
                                    {
                                        // In end-date mode, the first entry whose end falls on a
                                        // later day than endDateTime stops the series and is not
                                        // added. A null from NewFromTemplate is skipped in either
                                        // mode and counts toward neither limit.
                                        if (newEnd.Date > endDateTime.Value)
                                            break;
                                        else
                                            list.Add(app);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        private List<Appointment> GenerateWeekthAndDayOfWeekType(Appointment template, int every, int occurences = -1, DateTime? endDateTime = null)
        {
            if (occurences <= 0 && endDateTime == null)
                return null;

            DateTime start = template.Start;
            TimeSpan span = (template.End).Subtract(template.Start);
            List<Appointment> list = new List<Appointment>();
            // If WeekOfMonth or DayOfWeek is missing, an empty list comes back rather than null,
            // so the template is still not stamped.
            if (this.WeekOfMonth != null)
            {
                if (this.DayOfWeek != null)
                {
                    bool latestWeekOfMonth = false;
                    // WeekOfMonth 4 means the last matching weekday of the month, whatever the
                    // month's length. Values 0 to 3 pick the first to fourth occurrence, and
                    // values above 4 produce no dates.
                    if (this.WeekOfMonth == 4)
                        latestWeekOfMonth = true;

                    byte week = this.WeekOfMonth.Value;
                    // start is advanced cumulatively, so after a short month AddMonths may pull
                    // its day down. This does no harm, because the helper uses only its year,
                    // month and time of day.
                    for (int i = 0; i < 1000; start = start.AddMonths(every), i++)
                    {
                        var newDate = MonthlyRecurrence.GetDateTimeByWeekthAndDayOfWeek(start, week, this.DayOfWeek.Value, latestWeekOfMonth);
                        // The helper keeps start's time of day. A matching weekday that falls
                        // before the template start in its first month is skipped.
                        if (newDate != null && newDate >= template.Start)
                        {
                            DateTime newStart = newDate.Value;
                            DateTime newEnd = newStart.Add(span);

                            var app = this.NewFromTemplate(template, newDate.Value, newEnd);
                            if (app != null)
                            {
                                if (occurences > 0)
                                {
                                    list.Add(app);
                                    if (list.Count >= occurences)
                                        break;
                                }
                                else if (endDateTime != null)
                                {
                                    if (newEnd.Date > endDateTime)
                                        break;
                                    else
                                        list.Add(app);
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        protected override List<Appointment> GenerateByEndDate(Appointment template, int every, DateTime endDate)
        {
            List<Appointment> list = new List<Appointment>();
            if (this.DayOfMonth != null)
                list = GenerateDayOfMothType(template, every, endDateTime: endDate);
            else
                list = GenerateWeekthAndDayOfWeekType(template, every, endDateTime: endDate);


            if (list != null && list.Count > 0)
            {
                template.DeletedDate = DateTime.Now;
                template.DeletedGUID = GlobalInfo.GetUserGuid();
            }
            return list;
        }

        protected DateTime GetThisDayInNextMonths(DateTime dt, int month)
        {
            DateTime newDate = dt.AddMonths(month);
            int diff = ((int)newDate.DayOfWeek) - ((int)dt.DayOfWeek) + 1;
            newDate = newDate.AddDays(diff);
            return newDate;
        }

        /// <summary>
        /// Weeks run Monday to Sunday and are counted from the 1st. The date moves forward to the
        /// Sunday that closes its week, and whole weeks since the 1st give the number. With the 1st
        /// on a Wednesday, the 6th moves to Sunday the 12th: 11 days, which is 1 whole week, plus 1
        /// gives week 2.
        /// </summary>
        public static int GetWeekOfMonth(DateTime date)
        {
            DateTime beginningOfMonth = new DateTime(date.Year, date.Month, 1);

            // Stops once the next day is a Monday, so a Sunday stays put. Near month end, that
            // Sunday can fall in the next month and is still measured from this month's 1st.
            while (date.Date.AddDays(1).DayOfWeek != System.DayOfWeek.Monday)
                date = date.AddDays(1);

            return (int)Math.Truncate(((double)date.Subtract(beginningOfMonth).TotalDays) / 7f) + 1;
        }

        /// <summary>
        /// dayOfWeek uses System.DayOfWeek numbering, Sunday 0 to Saturday 6. weekth is zero-based
        /// and ignored when latestWeekOfMonth is true; without that flag, a weekth above 4 returns
        /// null at once. The result keeps baseMonth's time of day.
        /// </summary>
        public static DateTime? GetDateTimeByWeekthAndDayOfWeek(DateTime baseMonth, byte weekth, int dayOfWeek, bool latestWeekOfMonth = false)
        {
            if (weekth > 4 && latestWeekOfMonth == false)
                return null;

            DateTime retDate;

            if (latestWeekOfMonth)
            {
                baseMonth = baseMonth.AddDays(DateTime.DaysInMonth(baseMonth.Year, baseMonth.Month) - baseMonth.Day);

                if (dayOfWeek != (int)baseMonth.DayOfWeek)
                {
                    // A weekday earlier than the month's last day lands inside the month and is
                    // returned. A later weekday spills into the next month and is pulled back a
                    // week: with Wednesday the 31st and Friday wanted, the date first lands on the
                    // 2nd, then moves back to the 26th.
                    DateTime tmp = baseMonth.AddDays(dayOfWeek - (int)baseMonth.DayOfWeek);
                    if(tmp.Month == baseMonth.Month && (int) tmp.DayOfWeek == dayOfWeek)
                        return tmp;


                    tmp = tmp.AddDays(-7);

                    // After the step back, the weekday always matches for 0 to 6, so the null
                    // below is reached only when dayOfWeek is outside that range.
                    if ((int)tmp.DayOfWeek == dayOfWeek)
                        return tmp;

                }
                else
                {
                    if ((int)baseMonth.DayOfWeek == dayOfWeek)
                        return baseMonth;
                }

                return null;

            }
            else
            {
                // Moves to the 1st, then to the first matching weekday on or after it. With the
                // 1st a Thursday and Monday wanted, the shift lands 3 days before the 1st, so 7
                // are added to reach the 5th.
                baseMonth = baseMonth.AddDays(1 - baseMonth.Day);
                if (dayOfWeek != (int)baseMonth.DayOfWeek)
                {
                    DateTime tmp = baseMonth;
                    baseMonth = baseMonth.AddDays(dayOfWeek - (int)baseMonth.DayOfWeek);

                    if (baseMonth < tmp)
                        baseMonth = baseMonth.AddDays(7);
                }

                // Adds whole weeks past that first match: weekth 0 gives the 5th and 2 gives the
                // 19th.
                retDate = baseMonth.AddDays(weekth * 7);

                // A fifth occurrence that runs past the month's end gives null.
                if (retDate.Month == baseMonth.Month)
                    return retDate;

                return null;
            }

        }
    }
}
