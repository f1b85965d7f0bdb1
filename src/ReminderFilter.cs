/*
 * Holds the criteria for a reminder search as one object that can be saved to XML, reloaded and
 * watched for edits. Each criterion is kept in a private field behind a property. The setter
 * stores the value and then raises PropertyChanged with the property's name, so a listener sees
 * every assignment, even one that repeats the current value. XmlSerializer runs the constructor
 * before it applies the elements it finds, so criteria absent from a saved filter keep the
 * constructor's defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// The root element is ReminderFilter and each criterion maps to an element of the same name,
    /// so renaming a property or its XmlElement string changes the saved format.
    /// </summary>
    [XmlRoot("ReminderFilter")]
    public class ReminderFilter : INotifyPropertyChanged
    {
        private string _surName, _firstName, _fileNum;
        private DateTime? _dueFrom, _dueTo;
        private string _reason;
        private string _provider;
        private DateTime? _returnFrom, _returnTo;
        /// <summary>
        /// These initializers run before the constructor body, which resets PatReturned and
        /// Completed to null. The effective starting values are PatReturned null, Contacted false,
        /// Completed null and Deleted false.
        /// </summary>
        private bool? _patReturned = false, _contacted = false, _completed = false, _deleted = false;
        /// <summary>
        /// These are plain bools, so unlike the nullable flags they have no unset state and always
        /// start false.
        /// </summary>
        private bool _inactivePatient, _deseasePatient;
        private Guid? _reminderID;
        private int? _oldPatientID;
        private Guid? _patientID = null;
        private Guid? _locationGUID = null;


        /// <summary>
        /// Text criteria start as empty strings rather than null. Date ranges, ReminderID, both
        /// patient IDs and LocationGUID start as null.
        /// </summary>
        public ReminderFilter()
        {
            _patientID = null;
            _surName = string.Empty;
            _firstName = string.Empty;
            _fileNum = string.Empty;
            _dueFrom = null;
            _dueTo = null;
            _reason = string.Empty;
            _provider = string.Empty;
            _returnFrom = null;
            _returnTo = null;
            _patReturned = null;
            _contacted = false;
            _inactivePatient = false;
            _completed = null;
            _deleted = false;
            _reminderID = null;
            _oldPatientID = null;
            _deseasePatient = false;

            _locationGUID = null;
        }

        #region Properties
        [XmlElement("SurName")]
        public string SurName
        {
            get { return _surName; }
            // The setter stores the value and then notifies, with no equality check; every setter
            // below does the same. The string passed must match the property name, or listeners
            // that filter by name will miss the change.
            set
            {
                _surName = value;
                OnPropertyChanged("SurName");
            }
        }

        [XmlElement("FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyChanged("FirstName");
            }
        }

        [XmlElement("FileNum")]
        public string FileNum
        {
            get { return _fileNum; }
            set
            {
                _fileNum = value;
                OnPropertyChanged("FileNum");
            }
        }

        [XmlElement("DueFrom")]
        public DateTime? DueFrom
        {
            get { return _dueFrom; }
            set
            {
                _dueFrom = value;
                OnPropertyChanged("DueFrom");
            }
        }

        [XmlElement("DueTo")]
        public DateTime? DueTo
        {
            get { return _dueTo; }
            set
            {
                _dueTo = value;
                OnPropertyChanged("DueTo");
            }
        }

        [XmlElement("Reason")]
        public string Reason
        {
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("Reason");
            }
        }

        /// <summary>
        /// Has no backing field and no change notification, and stays null until assigned. It has
        /// no attribute, but XmlSerializer still writes it as a ProviderIDs element whenever it is
        /// set.
        /// </summary>
        public List<Guid> ProviderIDs { get; set; }

        [XmlElement("Provider")]
        public string Provider
        {
            get { return _provider; }
            set
            {
                _provider = value;
                OnPropertyChanged("Provider");
            }
        }

        [XmlElement("ReturnFrom")]
        public DateTime? ReturnFrom
        {
            get { return _returnFrom; }
            set
            {
                _returnFrom = value;
                OnPropertyChanged("ReturnFrom");
            }
        }

        [XmlElement("ReturnTo")]
        public DateTime? ReturnTo
        {
            get { return _returnTo; }
            set
            {
                _returnTo = value;
                OnPropertyChanged("ReturnTo");
            }
        }

        /// <summary>
        /// null, true and false are three separate states here; the constructor starts this at
        /// null.
        /// </summary>
        [XmlElement("PatReturned")]
        public bool? PatReturned
        {
            get { return _patReturned; }
            set
            {
                _patReturned = value;
                OnPropertyChanged("PatReturned");
            }
        }

        [XmlElement("Contacted")]
        public bool? Contacted
        {
            get { return _contacted; }
            set
            {
                _contacted = value;
                OnPropertyChanged("Contacted");
            }
        }

        [XmlElement("Completed")]
        public bool? Completed
        {
            get { return _completed; }
            set
            {
                _completed = value;
                OnPropertyChanged("Completed");
            }
        }

        [XmlElement("InactivePatient")]
        public bool InactivePatient
        {
            get { return _inactivePatient; }
            set
            {
                _inactivePatient = value;
                OnPropertyChanged("InactivePatient");
            }
        }

        [XmlElement("DeseasePatient")]
        public bool DeseasePatient
        {
            get { return _deseasePatient; }
            set
            {
                _deseasePatient = value;
                OnPropertyChanged("DeseasePatient");
            }
        }

        [XmlElement("Deleted")]
        public bool? Deleted
        {
            get { return _deleted; }
            set
            {
                _deleted = value;
                OnPropertyChanged("Deleted");
            }
        }

        [XmlElement("ReminderID")]
        public Guid? ReminderID
        {
            get { return _reminderID; }
            set
            {
                _reminderID = value;
                OnPropertyChanged("ReminderID");
            }
        }

        /// <summary>
        /// This integer identifier sits beside the GUID-based PatientID; both start null.
        /// </summary>
        [XmlElement("OldPatientID")]
        public int? OldPatientID
        {
            get { return _oldPatientID; }
            set
            {
                _oldPatientID = value;
                OnPropertyChanged("OldPatientID");
            }
        }

        [XmlElement("PatientID")]
        public Guid? PatientID
        {
            get { return _patientID; }
            set
            {
                _patientID = value;
                OnPropertyChanged("PatientID");
            }
        }

        [XmlElement("LocationGUID")]
        public Guid? LocationGUID
        {
            get { return _locationGUID; }
            set
            {
                _locationGUID = value;
                OnPropertyChanged("LocationGUID");
            }
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// It is public, so code outside the setters can raise the event for any name. The null
        /// check skips raising the event when nobody has subscribed.
        /// </summary>
        public void OnPropertyChanged(string name)
        {

            if (PropertyChanged != null)
            { PropertyChanged(this, new PropertyChangedEventArgs(name)); };
        }

        #endregion
    }
}
