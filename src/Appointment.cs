/*
 * Extends the Appointment entity with the behaviour a calendar view needs: time slots, display
 * text, colours and a link to an owning schedule column. Start and End read and write StartTime
 * and EndTime, except between StartResize and EndResize, when they use temporary copies instead.
 * Patient name, phone and appointment text are cached in fields. The entity's partial change hooks
 * and Refesh reset those caches. The IOwner set through Owner supplies the slot length and working
 * hours that Slots, SuiteToOwner and IsSuited compute from. The static fields are display settings
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Text;
using System.Drawing;
using System.Xml.Serialization;
using AppointmentCore;
using Talmevik.Common;
using Talmevik.Common.Ultility;
using Talmevik.Core.Dal.Controllers;
using System.Windows.Forms;

namespace Talmevik.Core.Dal
{
    public partial class Appointment : IAppointment, ICloneable, ITimeSlot, IAppointmentEx
    {
        /// <summary>
        /// Template in which "Firstname" and "Surname" are replaced by the patient's names. If it
        /// is null or empty, PatientName sets it to "Firstname Surname" the first time it builds a
        /// name, and that change applies to all instances.
        /// </summary>
        public static string NameFormat;

        /// <summary>
        /// Fallback colours used when no appointment type is resolved. Color1 and Color2 both fall
        /// back to DefaulBackColor.
        /// </summary>
        public static Color DefaulBackColor = Color.Wheat;
        public static Color DefaultForeColor = Color.Black;
        public static Color GripBorderColor = Color.LightGreen;

        /// <summary>
        /// When true, AppointmentText puts PatientPhone between the patient name and the note.
        /// </summary>
        public static bool ShowPatientPhone = false;

        /// <summary>
        /// A patient counts as new only if created fewer than this many whole days before today.
        /// With 15, a patient created 14 days ago qualifies and one created 15 days ago does not.
        /// </summary>
        public static int CheckNewPatientDays = 15;

        /// <summary>
        /// Casing is applied once, when PatientName builds its cached value, so changing it affects
        /// only names built afterwards.
        /// </summary>
        public static eAutoCorrectCaseMode NameCasing = eAutoCorrectCaseMode.UPPERCASE;

        /// <summary>
        /// When true, AppointmentText appends SMSReply after the built text.
        /// </summary>
        public static bool ShowSMSReply = false;

        public static string SMSCancelString;

        /// <summary>
        /// While true, Start and End read and write _tempStartTime/_tempEndTime, and the stored
        /// StartTime/EndTime do not change.
        /// </summary>
        private bool _Resizing = false;
        private DateTime _tempStartTime;
        private DateTime _tempEndTime;

        /// <summary>
        /// Cached PatientName; null means rebuild on next read. Refesh clears it.
        /// </summary>
        private string _patientName;
        /// <summary>
        /// Cached PatientPhone; null means rebuild, and an empty string means the patient has no
        /// phone.
        /// </summary>
        public string _patientPhone;

        private Rectangle _rect;
        /// <summary>
        /// Changed only through the Owner setter, which keeps the owner's appointment list in step
        /// with this field.
        /// </summary>
        private IOwner _owner;

        /// <summary>
        /// Resolved by OnAppTypeIDChanged from AppTypeID; null when there is no type, so the
        /// colours fall back to the defaults.
        /// </summary>
        private AppointmentType _appType;

        /// <summary>
        /// Cached result of AppointmentText; set to null whenever its inputs change so the next
        /// call rebuilds it.
        /// </summary>
        private string _appText;

        public static bool Temp_UserPracnetWR { get; set; }

        #region Property Change Handlers

        /// <summary>
        /// The entity's PatientGUID setter calls this hook after the new value is stored, so the
        /// cached name, phone and text are rebuilt from the new patient.
        /// </summary>
        partial void OnPatientGUIDChanged()
        {
            Refesh();
        }

        /// <summary>
        /// Looks the type up again on every id change; clearing the id drops the cached type.
        /// </summary>
        partial void OnAppTypeIDChanged()
        {
            if (AppTypeID.HasValue)
            {
                _appType = CoreCommon.Instance.GetAppointmentType(AppTypeID.Value);
                return;
            }
            _appType = null;
        }

        /// <summary>
        /// CheckNewPatient also calls this, because the "NP -" marker in the text depends on
        /// NewPatient.
        /// </summary>
        partial void OnNoteChanged()
        {
            _appText = null;
            OnPropertyChanged("AppointmentText");
        }

        /// <summary>
        /// Lets the owner react to a category change. Nothing happens before an owner is assigned.
        /// </summary>
        partial void OnApptCategoryChanged()
        {
            if (Owner != null)
                Owner.OnApptCategoryChanged(this);
        }

        partial void OnReminderKeysChanged()
        {
            _appText = null;
            OnPropertyChanged("AppointmentText");
        }

        /// <summary>
        /// Only clears the cache; unlike Note and ReminderKeys, it raises no AppointmentText
        /// notification.
        /// </summary>
        partial void OnSMSReplyChanged()
        {
            _appText = null;
        }

        #endregion


        #region Extend Properies

        /// <summary>
        /// Each reply line is "timestamp: message", with the timestamp as dd/MM/yy HH:mm.
        /// </summary>
        const string SMSReplyTemplate = "{0}: {1}";

        /// <summary>
        /// The times are copied before the flag is set, so Start and End return the same values
        /// right after this call and a drag changes only the copies.
        /// </summary>
        public void StartResize()
        {
            _tempStartTime = StartTime;
            _tempEndTime = EndTime;
            _Resizing = true;
        }

        /// <summary>
        /// Does not copy the temporary times into StartTime/EndTime. After this, Start and End
        /// report the stored times again, so the caller must assign any resized values to them.
        /// </summary>
        public void EndResize()
        {
            _Resizing = false;
        }

        public bool IsResizing
        {
            get { return _Resizing; }
        }

        public bool IsARecurrenceNote()
        {
            return RecurrenceGUID.HasValue;
        }

        #endregion



        #region IAppointment Members

        /// <summary>
        /// During a resize, reads and writes go to the temporary copy. Otherwise, writes go through
        /// StartTime and raise the entity's change notifications.
        /// </summary>
        public DateTime Start
        {
            get
            {
                if (!_Resizing)
                    return StartTime;
                else
                    return _tempStartTime;
            }
            set
            {
                if (_Resizing)
                {
                    _tempStartTime = value;
                }
                else
                {
                    StartTime = value;
                }
            }
        }

        public DateTime End
        {
            get
            {
                if (!_Resizing)
                    return EndTime;
                else
                    return _tempEndTime;
            }
            set
            {
                if (_Resizing)
                {
                    _tempEndTime = value;
                }
                else
                {
                    EndTime = value;
                }
            }
        }

        /// <summary>
        /// Orders by GUID only, ignoring times.
        /// </summary>
        public static int CompareByID(IAppointment app1, IAppointment app2)
        {
            return app1.AppointmentGUID.CompareTo(app2.AppointmentGUID);
        }

        /// <summary>
        /// Ties on start time are broken by GUID, so two appointments starting at the same minute
        /// still get a fixed order. Only the same GUID compares as 0.
        /// </summary>
        public static int CompareByStartTime(IAppointment app1, IAppointment app2)
        {
            int compare = app1.Start.CompareTo(app2.Start);
            if (compare == 0)
                compare = app1.AppointmentGUID.CompareTo(app2.AppointmentGUID);
            return compare;
        }

        /// <summary>
        /// Deletion is marked by a DeletedDate value rather than by removing the row.
        /// </summary>
        public bool Deleted
        {
            get { return DeletedDate.HasValue; }
        }

        /// <summary>
        /// Cast of System.DayOfWeek (Sunday 0 to Saturday 6), taken from Start, so it follows a
        /// resize in progress.
        /// </summary>
        public byte DayOfWeek
        {
            get { return (byte)Start.DayOfWeek; }
        }

        public bool Locked
        {
            get
            {
                return false;
            }
        }

        public bool Recurring
        {
            get { return RecurrenceGUID.HasValue; }
        }

        /// <summary>
        /// Taken from the owner's name, not from the Doctor navigation property; empty when there
        /// is no owner.
        /// </summary>
        public string DoctorName
        {
            get
            {
                string doctorname = string.Empty;

                if (_owner != null)
                    doctorname = _owner.OwnerName;
                return doctorname;
            }
        }

        /// <summary>
        /// Built once and cached; null when there is no Patient. For example, NameFormat "Surname,
        /// Firstname" with Ann Lee gives "Lee, Ann", then UPPERCASE gives "LEE, ANN". In the
        /// PER_WORD case, the recursive PatientName read returns the already formatted field, which
        /// is then proper-cased.
        /// </summary>
        public string PatientName
        {
            get
            {
                if (_patientName == null && Patient != null)
                {
                    if (string.IsNullOrEmpty(NameFormat))
                        NameFormat = "Firstname Surname";

                    _patientName = NameFormat.Replace("Firstname", Patient.FirstName).
                                    Replace("Surname", Patient.SurName).Trim();

                    switch (NameCasing)
                    {
                        case eAutoCorrectCaseMode.UPPERCASE:
                            _patientName = _patientName.ToUpper();
                            break;
                        case eAutoCorrectCaseMode.LOWERCASE:
                            _patientName = _patientName.ToLower();
                            break;
                        case eAutoCorrectCaseMode.PER_WORD:
                            _patientName = PatientName.ToProperCase();
                            break;

                    }

                }
                return _patientName;
            }
        }

        /// <summary>
        /// Mobile is preferred over home phone, and both are trimmed. With no patient the result
        /// stays null and the cache is retried on the next read.
        /// </summary>
        public string PatientPhone
        {
            get
            {
                if (_patientPhone == null && Patient != null)
                {
                    if (!string.IsNullOrEmpty(Patient.Mobile))
                        _patientPhone = Patient.Mobile.Trim();
                    else if (!string.IsNullOrEmpty(Patient.HomePhone))
                        _patientPhone = Patient.HomePhone.Trim();
                    else _patientPhone = string.Empty;

                }
                return _patientPhone;
            }
        }

        /// <summary>
        /// The title goes before the formatted name; Trim removes the leading space when Title is
        /// empty or null.
        /// </summary>
        public string PatientFullName
        {
            get
            {
                string fullname = string.Empty;
                if (Patient != null)
                {
                    fullname = string.Format("{0} {1}", Patient.Title, PatientName).Trim();
                }
                return fullname;
            }
        }

        /// <summary>
        /// 0 when there is no patient or the patient has no OldID.
        /// </summary>
        public int OldPatientID
        {
            get
            {
                int olid = 0;
                if (Patient != null)
                {
                    if (Patient.OldID.HasValue)
                        olid = Patient.OldID.Value;
                }
                return olid;

            }
        }

        /// <summary>
        /// Unlike PatientPhone, not cached or trimmed, and never null.
        /// </summary>
        public string Mobile
        {
            get
            {
                string mobile = string.Empty;

                if (Patient != null)
                {
                    mobile = Patient.Mobile;
                }
                if (mobile == null) mobile = string.Empty;
                return mobile;
            }
        }


        /// <summary>
        /// Whole minutes, truncated, between Start and End, so it follows a resize in progress.
        /// </summary>
        public int Duration
        {
            get
            {

                return (int)(End - Start).TotalMinutes;
            }
        }

        public int AppStartMinute
        {
            get
            {

                return Start.ToMinuteInDay();
            }
        }

        public int AppEndMinute
        {
            get
            {

                return End.ToMinuteInDay(true);
            }
        }

        /// <summary>
        /// Rounds up to whole slots. For example, 09:00 to 09:50 with 15-minute slots: 50/15 is 3,
        /// and 3*15=45 is less than 50, so the result is 4. Returns 0 without an owner.
        /// </summary>
        public int Slots
        {
            get
            {
                if (Owner == null)
                    return 0;
                int appDur = (int)Owner.AppointmentDuration(Start);
                int ret = (AppEndMinute - AppStartMinute) / appDur;
                if (ret * appDur < (AppEndMinute - AppStartMinute))
                    ret++;
                return ret;
            }
            // Sets EndTime from StartTime, not from Start, so it ignores a resize in progress. A
            // product of zero or less leaves EndTime unchanged.
            set
            {
                if (Owner == null)
                    return;
                int appDur = value * (int)Owner.AppointmentDuration(Start);
                if (appDur > 0)
                {
                    EndTime = StartTime.AddMinutes(appDur);
                }
            }
        }

        /// <summary>
        /// The type stores colours as packed ARGB integers, which FromArgb unpacks.
        /// </summary>
        public Color Color1
        {
            get
            {
                Color color = DefaulBackColor;
                if (AppointmentType != null)
                    color = Color.FromArgb(AppointmentType.BackColor1);
                return color;
            }
        }

        public Color Color2
        {
            get
            {
                Color color = DefaulBackColor;

                if (AppointmentType != null)
                    color = Color.FromArgb(AppointmentType.BackColor2);
                return color;
            }
        }

        public Color TextColor
        {
            get
            {
                Color color = DefaultForeColor;

                if (AppointmentType != null)
                    color = Color.FromArgb(AppointmentType.ForeColor);

                return color;
            }
        }

        public Rectangle Rectangle
        {
            get { return _rect; }
            set { _rect = value; }
        }

        /// <summary>
        /// Assigning the current owner does nothing. Otherwise the appointment is removed from the
        /// old owner and inserted into the new one, and DoctorGUID is aligned with the new owner.
        /// Assigning null throws InvalidOperationException.
        /// </summary>
        public IOwner Owner
        {
            get { return _owner; }
            set
            {
                if (_owner == value)
                    return;

                if (_owner != null)
                {
                    _owner.RemoveApp(this);
                }

                if (value != null)
                {
                    _owner = value;
                    _owner.InsertApp(this);

                    if (DoctorGUID != _owner.OwnerGUID)
                    {
                        DoctorGUID = _owner.OwnerGUID;
                    }
                }
                else throw new InvalidOperationException("Owner can not be null");
            }
        }

        /// <summary>
        /// is this app contains another timeslot
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public bool Contain(ITimeSlot slot)
        {

            // Equal bounds count as contained. For example, 09:00 to 11:00 contains 09:30 to 10:00
            // and also 09:00 to 11:00.
            int app1start = Start.ToMinuteInDay();
            int app1End = End.ToMinuteInDay();

            // Adds 1440 minutes per day crossed so an end at midnight or on the next day stays
            // after the start.
            app1End += (End.Date - Start.Date).Days * 24 * 60; // for ignore the day border

            int app2start = slot.Start.ToMinuteInDay();
            int app2End = slot.End.ToMinuteInDay();

            app2End += (slot.End.Date - slot.Start.Date).Days * 24 * 60; // for ignore the day border

            return app1start <= app2start && app1End >= app2End;

        }

        public bool Intersect(ITimeSlot slot)
        {
            // Only the minute of day and the number of days spanned are compared, not the dates,
            // so slots on different days at the same times are treated as overlapping.
            int app1start = Start.ToMinuteInDay();
            int app1End = End.ToMinuteInDay();

            app1End += (End.Date - Start.Date).Days * 24 * 60; // for ignore the day border

            int app2start = slot.Start.ToMinuteInDay();
            int app2End = slot.End.ToMinuteInDay();

            app2End += (slot.End.Date - slot.Start.Date).Days * 24 * 60; // for ignore the day border


            // Nested or equal slots intersect, and so do slots that share part of their time;
            // back-to-back slots such as 09:00 to 10:00 and 10:00 to 11:00 do not.
            return this.Contain(slot) || slot.Contain(this) ||
                (app1start < app2start && app1End > app2start) || (app1start > app2start && app1start < app2End);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies only the patient, type, note, rectangle and stored times. The clone gets empty
        /// GUIDs, no owner, zero status bytes and a CreatedDate of now. Setting AppTypeID runs the
        /// hook that resolves the clone's type.
        /// </summary>
        public object Clone()
        {
            return new Appointment
            {
                CreatedDate = DateTime.Now,
                Patient = this.Patient, //push the patient to new appointment but also can be created new instance from exist patient
                AppTypeID = AppTypeID,
                Note = Note,
                Rectangle = this.Rectangle,
                StartTime = StartTime,
                EndTime = EndTime
            };
        }

        #endregion

        #region Extended Properties

        /// <summary>
        /// Apoointment type assigned to that appointmentl
        /// </summary>
        public AppointmentType AppointmentType
        {
            get { return _appType; }
        }

        public IAppointmentType AppType
        {
            get { return _appType; }
        }

        #endregion



        #region Extend method

        /// <summary>
        /// Snaps the stored times to the owner's slot grid within working hours. With 15-minute
        /// slots, 09:07 to 09:40 becomes 09:00 to 09:30. If rounding leaves no length, as with
        /// 09:07 to 09:12, which both round to 09:00, the end becomes start plus one slot. If that
        /// would pass the work end, the appointment becomes the last slot of the day.
        /// </summary>
        public void SuiteToOwner()
        {
            if (Owner == null)
                return;

            bool isSuited = true;
            // The slot length is taken for the start date only, even when the appointment runs
            // into the next day.
            int duration = (int)Owner.AppointmentDuration(StartTime.Date);

            if (duration > 0)
            {
                isSuited = (StartTime.ToMinuteInDay() % duration == 0) &&
                           (EndTime.ToMinuteInDay() + (EndTime.Date - Start.Date).Days * 24 * 60) % duration == 0;

            }

            if (!isSuited && duration > 0)
            {
                DateTime startDate = Owner.GetWorkStart(StartTime.Date);
                DateTime endDate = Owner.GetWorkEnd(StartTime.Date);

                // Rounds the start down to the previous slot boundary; 09:07 with 15-minute slots
                // gives 09:00.
                DateTime newStart = StartTime.AddMinutes(-(StartTime.ToMinuteInDay() % duration));

                // A start before working hours is moved to the work start. A start after the work
                // end makes the appointment the day's last slot.
                if (newStart.ToMinuteInDay() < startDate.ToMinuteInDay())
                    newStart = startDate;
                else if (newStart > endDate)
                {
                    StartTime = endDate.AddMinutes(-duration);
                    EndTime = endDate;
                    return;
                }

                // The end is rounded down the same way, adding 1440 minutes for each day crossed
                // so an end past midnight stays after the start.
                DateTime newEnd = EndTime.AddMinutes(-((EndTime.ToMinuteInDay() + (EndTime.Date - StartTime.Date).Days * 24 * 60) % duration));

                // An end beyond the work end is cut to it. An end before the work start makes the
                // appointment the first slot of the day.
                if (newEnd.ToMinuteInDay() + (newEnd.Date - newStart.Date).Days * 24 * 60 > endDate.ToMinuteInDay() + (endDate.Date - StartTime.Date).Days * 24 * 60)
                    newEnd = endDate;
                else if (newEnd < startDate)
                {
                    StartTime = startDate;
                    EndTime = startDate.AddMinutes(duration);
                    return;
                }


                if (newStart.ToMinuteInDay() >= newEnd.ToMinuteInDay() + (newEnd.Date - newStart.Date).Days * 24 * 60)
                {

                    if (newStart.AddMinutes(duration).ToMinuteInDay() <= endDate.ToMinuteInDay() + (endDate.Date - StartTime.Date).Days * 24 * 60)
                    {
                        newEnd = newStart.AddMinutes(duration);
                    }
                    else
                    {
                        newStart = endDate.AddMinutes(-duration);
                        newEnd = endDate;
                    }
                }

                StartTime = newStart;
                EndTime = newEnd;


            }
        }

        /// <summary>
        /// Returns an empty string when there is no owner or no replies. Otherwise, replies are
        /// joined with CRLF in the order the lookup returns them.
        /// </summary>
        public string GetSMSMessageReplies()
        {
            string repliedText = string.Empty;
            if (Owner != null)
            {

                List<SMSMessage> replies = CoreCommon.Instance.GetSMSReplies(AppointmentGUID);
                if (replies != null && replies.Count > 0)
                {
                    foreach (SMSMessage reply in replies)
                    {
                        // Keeps the text empty before the first reply and adds a line break before
                        // each later one.
                        repliedText = repliedText == string.Empty ? "" : repliedText + "\r\n";

                        repliedText += string.Format(SMSReplyTemplate,
                            reply.Timestamp.ToString("dd/MM/yy HH:mm"),
                            reply.Message);
                    }



                }
            }

            return repliedText;

        }

        /// <summary>
        /// The same grid test as SuiteToOwner, but it reads Owner without a null check, so an owner
        /// must be set first.
        /// </summary>
        public bool IsSuited
        {
            get
            {
                bool isSuited = true;
                int duration = (int)Owner.AppointmentDuration(StartTime.Date);

                if (duration > 0)
                {
                    isSuited = (StartTime.ToMinuteInDay() % duration == 0) &&
                               (EndTime.ToMinuteInDay() + (EndTime.Date - StartTime.Date).Days * 24 * 60) % duration == 0;

                }
                return isSuited;
            }
        }

        /// <summary>
        /// Nine pipe-separated fields. An unrecognised category gives an empty first field, and a
        /// missing patient gives empty name fields.
        /// </summary>
        public override string ToString()
        {

            StringBuilder listString = new StringBuilder();
            string appCategory = string.Empty;
            switch ((eAppCategory)ApptCategory)
            {
                case eAppCategory.Appointment:
                    appCategory = "Appointment";
                    break;
                case eAppCategory.RecurrenceTemplate:
                    appCategory = "RecurrenceTemplate";
                    break;
                case eAppCategory.Note:
                    appCategory = "Note";
                    break;
            }


            string patientFirstName = null, patientSurname = null;
            if (this.Patient != null)
            {
                patientFirstName = this.Patient.FirstName;
                patientSurname = this.Patient.SurName;

            }

            listString.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                appCategory,
                DoctorName,
                Start.ToShortDateString(),
                Start.ToShortTimeString(),
                End.ToShortTimeString(),
                this.AppointmentType == null ? string.Empty : this.AppointmentType.Description,
                patientFirstName,
                patientSurname,
                Note
                );

            return listString.ToString();
        }

        public string StatusText
        {
            get
            {
                return AppointmentStatusManagement.GetAppointmentStatusNameById(this.Status);
            }
        }

        /// <summary>
        /// The text is cached, so smsAddRepliedText takes effect only when the cache is being
        /// rebuilt. For example, keys "R", a new patient "ANN LEE", phone hidden and note "x" give
        /// "R NP - ANN LEE  x". The empty phone field leaves a double space, and Trim removes only
        /// the outer spaces.
        /// </summary>
        public string AppointmentText(string smsAddRepliedText = "")
        {
            if (_appText == null)
            {
                _appText = string.Format("{0} {1} {2} {3} {4}",
                    this.ReminderKeys ?? string.Empty,
                    this.PatientName == null || !this.NewPatient.HasValue || !this.NewPatient.Value ? string.Empty : "NP -",
                    this.PatientName,
                    ShowPatientPhone ? this.PatientPhone : string.Empty,
                    this.Note ?? string.Empty).Trim();

                if (ShowSMSReply)
                {
                    if (!string.IsNullOrEmpty(this.SMSReply))
                    {
                        _appText += (!string.IsNullOrWhiteSpace(smsAddRepliedText) ? smsAddRepliedText : "") + this.SMSReply;
                    }
                }






            }
            return _appText;
        }





        /// <summary>
        /// Clears every cached display value and raises a notification for each, so bound views
        /// re-read them.
        /// </summary>
        public void Refesh()
        {
            _patientName = null;
            OnPropertyChanged("PatientName");

            _patientPhone = null;
            OnPropertyChanged("PatientPhone");

            _appText = null;
            OnPropertyChanged("AppointmentText");
            OnPropertyChanged("SMSReply");
        }


        /// <summary>
        /// Despite its name, notNewPatient is true when the patient is new: flagged new and created
        /// within CheckNewPatientDays. NewPatient is written only when the result differs, which
        /// avoids needless change notifications, and the text cache is cleared so the "NP -" marker
        /// updates.
        /// </summary>
        public void CheckNewPatient()
        {
            bool? notNewPatient;

            if (Patient != null && Patient.NewPatient.HasValue &&
                Patient.NewPatient.Value > 0 &&
                Patient.CreatedDate.HasValue &&
                (DateTime.Now.Date - Patient.CreatedDate.Value.Date).Days < CheckNewPatientDays)
            {
                notNewPatient = true;
            }
            else notNewPatient = false;


            if (NewPatient != notNewPatient)
            {
                NewPatient = notNewPatient;
                OnNoteChanged();
            }
        }

        public Appointment()
        {

        }

        /// <summary>
        /// To remove some information related to patient.
        /// e.g when save appointment.
        /// </summary>
        public void RemovePatientInfoFromNote()
        {
            // Needs Patient loaded whenever PatientGUID has a value. Replacement is case-sensitive
            // and also removes matches inside other words. For example, "Ann Lee, follow up"
            // becomes "follow up" once the names are removed and the spaces and commas are trimmed
            // from both ends.
            if (!PatientGUID.HasValue || string.IsNullOrEmpty(Note)) return;

            string _note = Note;
            if (!string.IsNullOrEmpty(Patient.FirstName))
                _note = _note.Replace(Patient.FirstName, string.Empty);
            if (!string.IsNullOrEmpty(Patient.SurName))
                _note = _note.Replace(Patient.SurName, string.Empty);
            if (!string.IsNullOrEmpty(Patient.HomePhone))
                _note = _note.Replace(Patient.HomePhone, string.Empty);
            if (!string.IsNullOrEmpty(Patient.Mobile))
                _note = _note.Replace(Patient.Mobile, string.Empty);


            Note = _note.Trim(' ', ',');
        }


        #endregion
    }
}
