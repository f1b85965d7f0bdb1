/*
 * Supplies reminder bookmarks: reason, due date, provider name, the appointment date and time in
 * three formats, and the Selected value. The Reminder is either passed in, or fetched through
 * CoreCommon from its GUID on first access. Nothing is fetched when the GUID is null.
 */
using System;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class ReminderBookmarks : BookmarkBase
    {
        private Guid? _reminderGuid;
        private Reminder _reminder;

        public ReminderBookmarks(Reminder reminder)
        {
            _reminder = reminder;
        }
        public ReminderBookmarks(Guid? reminderGuid)
        {
            _reminderGuid = reminderGuid;
        }


        [BookmarkAttribute("Reason", "Reason")]
        public string Reason { get { return this["Reason"]; } }


        [BookmarkAttribute("DueDate", "DueDate")]
        public string DueDate { get { return this["DueDate"]; } }


        [BookmarkAttribute("ProviderName", "ProviderName")]
        public string ProviderName { get { return this["ProviderName"]; } }


        [BookmarkAttribute("AppointmentDate", "AppointmentDate")]
        public string AppointmentDate { get { return this["AppointmentDate"]; } }


        [BookmarkAttribute("AppointmentDateTime", "AppointmentDateTime")]
        public string AppointmentDateTime { get { return this["AppointmentDateTime"]; } }


        [BookmarkAttribute("AppointmentTime", "AppointmentTime")]
        public string AppointmentTime { get { return this["AppointmentTime"]; } }


        [BookmarkAttribute("Selected", "Selected")]
        public string Selected { get { return this["Selected"]; } }

        public Reminder Reminder
        {
            get
            {
                // Cached once loaded; when the fetch returns null it is attempted again on the
                // next access.
                if (_reminder == null && _reminderGuid != null)
                {
                    _reminder = CoreCommon.Instance.GetReminder(_reminderGuid.Value);
                }
                return _reminder;
            }
        }

        public override string GetField(string name)
        {
            if (this.Reminder == null)
            {
                return null;
            }

            string value = null;

            // Unlike the other bookmark classes, names are matched case-sensitively, so "reason"
            // or "duedate" yield null. Unmatched names also return null, with no base fallback.
            switch (name)
            {
                case "Reason":
                    value = this.Reminder.Reason;
                    break;
                case "DueDate":
                    // RevisitDate is formatted in the current culture's short date form.
                    value = this.Reminder.RevisitDate.ToShortDateString();
                    break;
                case "ProviderName":
                    // Needs both Location and its Staff; otherwise the provider name stays null.
                    if (this.Reminder.Location != null && this.Reminder.Location.Staff != null)
                    {
                        value = this.Reminder.Location.Staff.ToString();
                    }
                    break;
                case "AppointmentDate":
                    // All three appointment formats give null when ApptDate has no value. The
                    // other two use a fixed day/month/year pattern with a 24-hour time, or the
                    // time alone.
                    if (this.Reminder.ApptDate != null)
                    {
                        value = this.Reminder.ApptDate.Value.ToShortDateString();
                    }
                    break;
                case "AppointmentDateTime":
                    if (this.Reminder.ApptDate != null)
                    {
                        value = this.Reminder.ApptDate.Value.ToString("dd/MM/yyyy HH:mm");
                    }
                    break;
                case "AppointmentTime":
                    if (this.Reminder.ApptDate != null)
                    {
                        value = this.Reminder.ApptDate.Value.ToString("HH:mm");
                    }
                    break;
                case "Selected":
                    value = this.Reminder.Select.ToString();
                    break;
            }
            return value;

        }
    }
}
