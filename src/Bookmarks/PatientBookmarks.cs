/*
 * Supplies patient bookmarks on top of ContactBookmarks: date of birth, age, file number, marital
 * status, Medicare number, occupation and sex, with other names passed to the base class. The
 * Patient comes from the constructor or is cast from the base Contact on first use. If the contact
 * is not a Patient, every lookup returns null.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class PatientBookmarks : ContactBookmarks
    {
        private Patient _patient;

        public PatientBookmarks(Patient pat) : base(pat)
        {
            _patient = pat;
        }

        public PatientBookmarks(Guid patientGUID) : base(patientGUID)
        {
        }


        [BookmarkAttribute("Dob", "Dob")]
        public string Dob { get { return this["Dob"]; } }


        [BookmarkAttribute("Age", "Age")]
        public string Age { get { return this["Age"]; } }

        [BookmarkAttribute("FileNo", "FileNo")]
        public string FileNo { get { return this["FileNo"]; } }

        [BookmarkAttribute("Marital Status", "Marital Status")]
        public string MaritalStatus { get { return this["Marital Status"]; } }

        [BookmarkAttribute("Medicare Number", "Medicare Number")]
        public string MedicareNumber { get { return this["Medicare Number"]; } }

        [BookmarkAttribute("Occupation", "Occupation")]
        public string Occupation { get { return this["Occupation"]; } }

        [BookmarkAttribute("Sex", "Sex")]
        public string Sex { get { return this["Sex"]; } }

        public Patient Patient
        {
            get
            {
                // Cached after the first successful cast; a failed cast leaves the field null, so
                // the cast is tried again on the next access.
                if (_patient == null)
                {
                    _patient = this.Contact as Patient;
                }
                return _patient;
            }
        }

        public override string GetField(string name)
        {
            if (this.Patient == null)
            {
                return null;
            }

            string value = null;

            switch (name.ToLower())
            {
                case "dob":
                    // Only a date that has a value is formatted, in the current culture's short
                    // date form.
                    if (this.Contact.Dob != null)
                    {
                        value = this.Contact.Dob.Value.ToShortDateString();
                    }
                    break;
                case "age":
                    value = this.Contact.Age;
                    break;
                case "fileno":
                    value = this.Patient.FileNum;
                    break;
                case "marital status":
                    // Maps MaritalStatusID to its display text through LookupList, and the value
                    // stays null when no key matches. The list is filtered twice, once to test and
                    // once to fetch.
                    if (LookupList.MaritalStatusList.Where(m=> m.Key == Patient.MaritalStatusID).Count() > 0)
                    {
                        value = LookupList.MaritalStatusList.Where(m => m.Key == Patient.MaritalStatusID).FirstOrDefault().Value;
                    }
                    break;
                case "medicare number":
                     value = Patient.MedicareCard.ToString();
                    break;
                case "occupation":
                     value = Patient.Occupation;
                    break;
                case "sex":
                    // Only the exact codes "F" and "M" are mapped; anything else, including null
                    // or "f", gives an empty string.
                    value = Patient.Gender == "F" ? "Female" : (Patient.Gender == "M" ? "Male" : "");
                    break;
                default:
                    value = base.GetField(name);
                    break;
            }
            return value;
        }
    }

}
