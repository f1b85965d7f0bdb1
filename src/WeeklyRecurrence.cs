/*
 * Weekly schedule rule that stores its weekdays as a comma-separated list of DayOfWeek names and
 * turns one template appointment into copies on those days. DayOfWeeks converts between that text
 * and a list. The two overrides walk week by week, either for a fixed number of weeks or up to an
 * end date, and build each copy through NewFromTemplate.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
	[EdmEntityTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "WeeklyRecurrence")]
	[DataContract(IsReference = true), Serializable()]
	public class WeeklyRecurrence : Recurrence
	{
		private string _WeekDays;

		/// <summary>
		/// Sets only the start date and the identifier. WeekDays stays null, which DayOfWeeks reads
		/// as no days.
		/// </summary>
		public static WeeklyRecurrence CreateWeeklyRecurrence(DateTime fromDate, Guid recurrenceGUID)
		{
			WeeklyRecurrence weeklyRecurrence = new WeeklyRecurrence();
			weeklyRecurrence.FromDate = fromDate;
			weeklyRecurrence.RecurrenceGUID = recurrenceGUID;
			return weeklyRecurrence;
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMemberAttribute()]
		public string WeekDays
		{
			get
			{
				return _WeekDays;
			}
			set
			{
				ReportPropertyChanging("WeekDays");
				_WeekDays = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("WeekDays");
			}
		}

		public List<DayOfWeek> DayOfWeeks
		{
			get
			{
				List<DayOfWeek> days = new List<DayOfWeek>();
				// A null or empty WeekDays gives an empty list rather than being split, since
				// Split on an empty string returns one empty element that Enum.Parse rejects.
				string[] daysstr = string.IsNullOrEmpty(WeekDays) ? new string[0] : WeekDays.Split(',');
				if (daysstr.Length > 0)
				{
					days = new List<DayOfWeek>();
					foreach (string ds in daysstr)
					{
						// Enum.Parse throws on a name that is not a DayOfWeek member, so the
						// stored text must hold exact enum names.
						object objDay = Enum.Parse(typeof(DayOfWeek), ds);
						if (objDay != null)
						{
							days.Add((DayOfWeek)objDay);
						}
					}
				}
				return days;
			}
			set
			{
				List<DayOfWeek> days = value;
				string tmpDays = string.Empty;
				// value must not be null. Example: Monday and Wednesday give "Monday,Wednesday";
				// an empty list stores an empty string.
				foreach (DayOfWeek day in days)
				{
					tmpDays = tmpDays + day.ToString() + ",";
				}
				if (tmpDays.EndsWith(","))
				{
					tmpDays = tmpDays.Substring(0, tmpDays.Length - 1);
				}
				WeekDays = tmpDays;
			}
		}

		protected override List<Appointment> GenerateByOccurence(Appointment template, int every, int occurences)
		{
			if (template == null) return null;
			if (every <= 0) every = 1;
			DateTime tmpStart = template.Start;
			DateTime tmpEnd = template.End;

			List<Appointment> result = new List<Appointment>();

			DateTime date = tmpStart;
			DateTime dateEnd = tmpEnd;
			DayOfWeek tmpDt = date.DayOfWeek;
			// occurences counts weeks, not appointments: each pass adds up to one copy per listed
			// day.
			for (int i = 0; i < occurences; i++)
			{
				foreach (DayOfWeek wd in DayOfWeeks)
				{
					// Number of days from the template's weekday forward to wd, wrapped into 0 to
					// 6. From a Wednesday start, Monday gives 1 - 3 = -2, which wraps to 5, the
					// following Monday.
					int diff = (int)wd - (int)tmpDt;

					if (diff < 0)
					{
						diff = diff + 7;
					}
					// In the first week, a day equal to the template's own weekday is skipped
					// because the template is already that booking. Later weeks have moved date
					// on, so they keep it.
					if (diff == 0 && date == template.Start) continue;
					DateTime newDate = date.AddDays(diff);
					DateTime newDateEnd = dateEnd.AddDays(diff);

					Appointment newAppointment = NewFromTemplate(template, newDate, newDateEnd);
					if (newAppointment != null)
					{
						result.Add(newAppointment);
					}
				}
				// Steps one whole cycle of 7 × every days, shifting start and end alike so each
				// copy keeps the template's length.
				date = date.AddDays(7 * every);
				dateEnd = dateEnd.AddDays(7 * every);
			}

			return result;
		}

		protected override List<Appointment> GenerateByEndDate(Appointment template, int every, DateTime endDate)
		{
			if (template == null) return null;
			if (every <= 0) every = 1;
			List<Appointment> result = new List<Appointment>();
			DateTime date = template.Start.Date;
			DateTime dateCheck = date;
			// Backs up to the Sunday of the template's week, since Sunday is 0 in DayOfWeek.
			DateTime newFirstDate = dateCheck.AddDays(-(byte)dateCheck.DayOfWeek);
			while (newFirstDate.Date <= endDate)
			{
				// Offset in days from the template's date to this week's Sunday; it is zero or
				// negative in the first week. Example: a template on Wednesday the 10th has Sunday
				// the 7th, so the offset is -3, and Friday (5) then gives -3 + 5 = 2, the 12th.
				int diffOffSet = (newFirstDate - template.Start.Date).Days;
				foreach (DayOfWeek wd in DayOfWeeks)
				{
					DateTime newDate = template.Start.Date.AddDays(diffOffSet + (byte)wd);
					// break ends this week's list at the first listed day that falls after
					// endDate.
					if (newDate > endDate) break;
					// The template's own date and days before it are skipped, since the template
					// already is that booking.
					if (newDate <= template.Start.Date) continue;
					// Dates before UpdatedDate are skipped.
					if (UpdatedDate != null && newDate.Date < UpdatedDate.Value.Date) continue;
					// NewFromTemplate receives the same day offset that produced newDate.
					Appointment newAppointment = NewFromTemplate(template, diffOffSet + (byte)wd);
					result.Add(newAppointment);
				}
				// Moves to the Sunday every weeks later. The loop stops once that Sunday is past
				// endDate.
				newFirstDate = newFirstDate.AddDays(7 * every);
			}

			return result;
		}
	}
}
