/*
 * Aggregates the section bookmark objects a template can address and substitutes bracketed
 * bookmarks in a template string. The constructor creates only the sections whose GUIDs are given,
 * while Miscellaneous and Practice are always created, so both are present after construction.
 * GetBookmarkProperty maps a section name to its object, and ReplaceBookmarks collects each
 * distinct [token] and replaces it with the value from the inherited indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Common;
using System.Text.RegularExpressions;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class CoreBookmarks : BookmarkBase
    {
        private PatientBookmarks _patient;
        private ProviderBookmarks _provider;
        private AddresseeBookmarks _addressee;

        public CoreBookmarks(Guid? patientGUID, Guid? providerGUID,Guid? refDocGuid, Guid? reminderGuid,Guid? appGuid)
        {
            if (patientGUID != null)
            {
                _patient = new PatientBookmarks(patientGUID.Value);
            }

            if (providerGUID != null)
            {
                _provider = new ProviderBookmarks(providerGUID.Value);
            }
            if (refDocGuid != null)
            {
                _addressee = new AddresseeBookmarks(refDocGuid.Value);
            }

            // The reminder section receives the nullable GUID itself, as its constructor takes a
            // Guid?.
            if (reminderGuid.HasValue)
            {
                this.Reminder = new ReminderBookmarks(reminderGuid);
            }

            if (appGuid.HasValue)
            {
                this.Appointment = new AppointmentBookmarks(appGuid.Value);
            }

            // With a provider, the miscellaneous section is tied to that doctor; otherwise its
            // parameterless constructor falls back to GlobalInfo.Staff.
            if (providerGUID != null)
            {
                this.Miscellaneous = new MiscellaneousBookmarks(providerGUID.Value);
            }
            else
            {
                this.Miscellaneous = new MiscellaneousBookmarks();
            }

            this.Practice = new PracticeBookmarks();
        }

        [BookmarkAttribute("Patient Demographics", "Patient Demographics")]
        public PatientBookmarks Patient
        {
            get { return _patient; }
            set { _patient = value; }
        }


        [BookmarkAttribute("Doctor", "Doctor")]
        public ProviderBookmarks Doctor
        {
            get { return _provider; }
            set 
            { 
                _provider = value;
                // Keeps Miscellaneous.DoctorGuid in step with the chosen doctor. This needs
                // Miscellaneous to be set and value.Contact to be non-null; setting null leaves
                // the previous DoctorGuid in place.
                if (value != null)
                {
                    this.Miscellaneous.DoctorGuid = value.Contact.ContactGUID;
                }
            }
        }

        [BookmarkAttribute("Addressee", "Addressee")]
        public AddresseeBookmarks Addressee
        {
            get { return _addressee; }
            set { _addressee = value; }
        }


        [BookmarkAttribute("Reminder", "Reminder")]
        public ReminderBookmarks Reminder { get; set; }



        [BookmarkAttribute("Appointment", "Appointment")]
        public AppointmentBookmarks Appointment { get; set; }


        [BookmarkAttribute("Miscellaneous", "Miscellaneous")]
        public MiscellaneousBookmarks Miscellaneous { get; set; }

        [BookmarkAttribute("Practice", "Practice")]
        public PracticeBookmarks Practice { get; set; }


        

        public override BookmarkBase GetBookmarkProperty(string name)
        {
            BookmarkBase bo = null;
            // Case-insensitive, with "provider" and "doctor" as aliases for one section. Unknown
            // names, and sections the constructor did not create, give null.
            switch (name.ToLower())
            {
                case "patient demographics":
                    bo = this.Patient;
                    break;
                case "provider":
                case "doctor":                   
                    bo = this.Doctor;
                    break;
                case "addressee":
                    bo = this.Addressee;
                    break;
                case "reminder":
                    bo = this.Reminder;
                    break;
                case "appointment":
                    bo = this.Appointment;
                    break;
                case "miscellaneous":
                    bo = this.Miscellaneous;
                    break;
                case "practice":
                    bo = this.Practice;
                    break;
            }
            return bo;                      
        }

        public string ReplaceBookmarks(string template)
        {
            // Matches "[" followed by one or more characters other than "]", "[" or "|", then "]";
            // inside the character class the "|" is literal.
            Regex reg = new Regex(@"\[[^\]|\[]+\]");
            // A null template is treated as empty, so the result is never null.
            if (string.IsNullOrEmpty(template))
                template = string.Empty;
            string result = template;
            MatchCollection matches = reg.Matches(template);
            List<string> bookmarks = new List<string>();
            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    string value = match.Value;
                    // "[Normal]" is never looked up and stays in the output. Duplicates are
                    // skipped because string.Replace below already replaces every occurrence, e.g.
                    // "[Name] ... [Name]" needs one lookup.
                    if (value != "[Normal]" && !bookmarks.Contains(value))
                    {
                        bookmarks.Add(value);
                    }
                }
            }
            foreach (string bkName in bookmarks)
            {
                string name = bkName.TrimStart('[').TrimEnd(']');
                string bkValue = this[name];

                // A bookmark without a value is removed from the text rather than left in
                // brackets.
                if (bkValue == null)
                {
                    bkValue = "";
                }

                result = result.Replace(bkName, bkValue);

            }
            return result;
        }
    }

}
