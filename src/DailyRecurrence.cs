/*
 * Defines the every-N-days recurrence, which expands a template appointment into copies at
 * whole-day offsets from its start date. The copies run either for a number of occurrences or up
 * to an end date. Both generators skip offsets whose date falls before the inherited UpdatedDate,
 * comparing dates only.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    /// <summary>
    /// 每天重复模式
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "DailyRecurrence")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class DailyRecurrence : Recurrence
    {
        #region Factory Method

        /// <summary>
        /// 创建新的 DailyRecurrence 对象。
        /// </summary>
        /// <param name="fromDate">开始日期</param>
        /// <param name="recurrenceGUID">GUID</param>
        public static DailyRecurrence CreateDailyRecurrence(global::System.DateTime fromDate, global::System.Guid recurrenceGUID)
        {
            DailyRecurrence dailyRecurrence = new DailyRecurrence();
            dailyRecurrence.FromDate = fromDate;
            dailyRecurrence.RecurrenceGUID = recurrenceGUID;
            return dailyRecurrence;
        }
        #endregion

        /// <summary>
        /// 按发生的频次生成
        /// </summary>
        protected override List<Appointment> GenerateByOccurence(Appointment template, int every, int occurences)
        {
            var result = new List<Appointment>();
            var step = every;
            // The loop starts at i = 1 with step = every, so the template counts as the first
            // occurrence and only occurences - 1 copies are tried. With every = 2 and occurences =
            // 4, the offsets are 2, 4 and 6 days, and an occurences of 1 or less returns an empty
            // list.
            for (var i = 1; i < occurences; step += every, i++)
            {
                var appointmentTime = template.Start.Date.AddDays(step);
                if (UpdatedDate.HasValue)
                {
                    // A skipped offset still uses up one iteration, so UpdatedDate removes early
                    // copies without shifting later ones or adding replacements.
                    if (appointmentTime.Date < UpdatedDate.Value.Date)
                    {
                        continue;
                    }
                }
                result.Add(NewFromTemplate(template, step));
            }
            return result;
        }

        /// <summary>
        /// 按照结束时间生成
        /// </summary>
        protected override List<Appointment> GenerateByEndDate(Appointment template, int every, DateTime endDate)
        {
            var result = new List<Appointment>();
            var step = 0;

            var appointmentTime = template.Start.Date;
            // Unlike the occurrence path, step starts at 0, so the template's own day is included.
            // With every = 3 and an end date seven days after the start, offsets 0, 3 and 6
            // qualify, because the end date is inclusive.
            while (appointmentTime.Date <= endDate.Date)
            {
                if (UpdatedDate.HasValue)
                {
                    if (appointmentTime.Date < UpdatedDate.Value.Date)
                    {
                        // Both counters advance together on a skip, so step always equals the day
                        // distance from the template's start.
                        appointmentTime = appointmentTime.AddDays(every);
                        step += every;
                        continue;
                    }
                }
                result.Add(NewFromTemplate(template, step));
                appointmentTime = appointmentTime.AddDays(every);
                step += every;
            }
            return result;
        }
    }
}
