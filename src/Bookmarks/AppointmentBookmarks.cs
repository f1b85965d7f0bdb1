/*
 * Supplies appointment bookmark values: the doctor's title and names, the start date and time in
 * three formats, the note and the length. The Appointment is either passed in, or looked up by
 * GUID through CoreCommon on first access and cached. GetField reads every value from it, and each
 * bookmark property returns its value through the inherited indexer, keyed by the same name.
 */
using System;
using Talmevik.Common;
using Talmevik.Controls;
using System.Windows.Forms;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class AppointmentBookmarks : BookmarkBase
    {
        /// <summary>
        /// Used only to fetch the appointment when none was passed to the constructor.
        /// </summary>
        private Guid _appGuid;
        private Appointment _appointment;

        public AppointmentBookmarks(Appointment appointment)
        {
            _appointment = appointment;
        }

        public AppointmentBookmarks(Guid appGuid)
        {
            _appGuid = appGuid;
        }

        [BookmarkAttribute("DoctorTitle", "DoctorTitle")]
        public string DoctorTitle { get { return this["DoctorTitle"]; } }


        [BookmarkAttribute("DoctorFirstName", "DoctorFirstName")]
        public string DoctorFirstName { get { return this["DoctorFirstName"]; } }


        [BookmarkAttribute("DoctorSurname", "DoctorSurname")]
        public string DoctorSurname { get { return this["DoctorSurname"]; } }


        [BookmarkAttribute("DoctorFullName", "DoctorFullName")]
        public string DoctorFullName { get { return this["DoctorFullName"]; } }


        [BookmarkAttribute("Date", "Date")]
        public string Date { get { return this["Date"]; } }


        [BookmarkAttribute("DateTime", "DateTime")]
        public string DateTime { get { return this["DateTime"]; } }


        [BookmarkAttribute("Time", "Time")]
        public string Time { get { return this["Time"]; } }


        [BookmarkAttribute("Note", "Note")]
        public string Note { get { return this["Note"]; } }


        [BookmarkAttribute("Length", "Length")]
        public string Length { get { return this["Length"]; } }


        public Appointment Appointment
        {
            get
            {
                // Fetched once and cached; a null result leaves the field null, so each later
                // access queries again.
                if (_appointment == null)
                {
                    _appointment = CoreCommon.Instance.GetAppointment(_appGuid);
                }
                return _appointment;
            }
        }

        public override string GetField(string name)
        {
            // No appointment means null for every name.
            if (this.Appointment == null)
            {
                return null;
            }

            string value = null;

            // Compared after lowercasing, so the case used in a template does not matter. Names
            // not listed here return null, with no fallback to the base GetField.
            switch (name.ToLower())
            {
                case "doctortitle":
                    // Each doctor field stays null when the appointment has no doctor.
                    if (this.Appointment.Doctor != null)
                    {
                        value = this.Appointment.Doctor.Title;
                    }
                    break;
                case "doctorfirstname":
                    if (this.Appointment.Doctor != null)
                    {
                        value = this.Appointment.Doctor.FirstName;
                    }
                    break;
                case "doctorsurname":
                    if (this.Appointment.Doctor != null)
                    {
                        value = this.Appointment.Doctor.SurName;
                    }
                    break;
                case "doctorfullname":
                    if (this.Appointment.Doctor != null)
                    {
                        value = this.Appointment.Doctor.FullName;
                    }
                    break;
                case "date":
                    // ToShortDateString follows the current culture, while the next two cases use
                    // fixed patterns: day/month/year with a 24-hour time, and the 24-hour time
                    // alone.
                    value = this.Appointment.StartTime.ToShortDateString();
                    break;
                case "datetime":
                    value = this.Appointment.StartTime.ToString("dd/MM/yyyy HH:mm");
                    break;
                case "time":
                    value = this.Appointment.StartTime.ToString("HH:mm");
                    break;
                case "note":
                    value = this.Appointment.Note;
                    break;
                case "length":
                    // Plain difference of the two minute values, e.g. start 540 and end 570 give
                    // "30".
                    value = (this.Appointment.AppEndMinute - this.Appointment.AppStartMinute).ToString();
                    break;
            }
            return value;
        }
    }

}
