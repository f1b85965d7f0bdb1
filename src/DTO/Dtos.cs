/*
 * Builds lightweight contact and patient records from CoreContext and formats them for display.
 * ContactDtoHelper opens a short-lived context per call, filters Contacts by GUID and entity
 * subtype, and projects the needed columns straight into ContactDto or PatientDto inside the
 * query. PatientDto extends ContactDto with billing, contact-preference and Medicare fields and
 * replaces its FullName format. The formatting members read only the DTO's own properties, so they
 * work the same on instances built elsewhere. BusinessAddressDto is a separate flat record pairing
 * a business name with one address.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Talmevik.Core.Dal.Controllers;

namespace Talmevik.Core.Dal.DTO
{
    public class BusinessAddressDto
    {
        public Guid Guid { get; set; }
        public Guid BusinessGuid { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Joins the two parts with a dash, e.g. BusinessName "Clinic" and Address "1 Main St" give
        /// "Clinic - 1 Main St"; string.Format turns a null part into an empty string.
        /// </summary>
        public string Name
        {
            get { return string.Format("{0} - {1}", BusinessName, Address); }
        }
    }


    public static class ContactDtoHelper
    {
        /// <summary>
        /// Finds one contact of subtype T by GUID. FirstOrDefault runs the query before the using
        /// block disposes the context, and it yields null when no T has that GUID. ContactGUID is
        /// copied from id, which equals the matched row's key.
        /// </summary>
        public static IContact GetContact<T>(Guid id) where T : Contact
        {
            using (var ctx = new CoreContext())
                return ctx.Contacts
                    .OfType<T>()
                    .Where(c => c.ContactGUID == id)
                    .Select(c => new ContactDto
                                     {
                                         ContactGUID = id,
                                         FirstName = c.FirstName,
                                         SurName = c.SurName,
                                         Address1 = c.ResidentAddress.Address1,
                                         Address2 = c.ResidentAddress.Address2,
                                         Suburb = c.ResidentAddress.Suburb,
                                         State = c.ResidentAddress.State,
                                         Postcode = c.ResidentAddress.Postcode,
                                         Title = c.Title,
                                         Gender = c.Gender,
                                         Dob = c.Dob
                                     })
                    .FirstOrDefault();
        }

        public static IPatient GetPatient(Guid id)
        {
            using (var ctx = new CoreContext())
            {
                // Exactly one Organisation with this GUID selects the organisation branch. Any
                // other count falls through to the Patient query below, which returns null if the
                // GUID is not a Patient either.
                if (ctx.Contacts.OfType<Organisation>().Where(c => c.ContactGUID == id).Count() == 1)//is an organisation
                {
                    // Projects from PatientBase and sets IsOrg true. It reads no Medicare card, so
                    // MedicareNumber stays null and MedicareOrder stays 0. NoEmail and NoSMS are
                    // inverted and a null flag counts as not opted out, so NoEmail null gives
                    // AcceptEmail true.
                    return ctx.Contacts
                        .OfType<PatientBase>()
                        .Where(c => c.ContactGUID == id)
                        .Select(c => new PatientDto
                        {
                            IsOrg = true,
                            ContactGUID = id,
                            FirstName = c.FirstName,
                            SurName = c.SurName,
                            Address1 = c.ResidentAddress.Address1,
                            Address2 = c.ResidentAddress.Address2,
                            Suburb = c.ResidentAddress.Suburb,
                            State = c.ResidentAddress.State,
                            Postcode = c.ResidentAddress.Postcode,
                            PayerGUID = c.PayerGUID,
                            AccountTypeId = c.AccountTypeID,
                            FileNum = c.FileNum,
                            AcceptEmail = !(c.NoEmail ?? false),
                            AcceptSMS = !(c.NoSMS ?? false),
                            EmailAddress = c.Email,
                            Fax = c.FAX,
                            Mobile = c.Mobile,
                            Dob = c.Dob,
                            Title = c.Title,
                            Gender = c.Gender,
                            WorkPhone = c.WorkPhone
                        })
                        .FirstOrDefault();
                }
                else
                {
                    // Fills the same fields as the organisation branch plus the Medicare card code
                    // and order; a missing order becomes 1.
                    return ctx.Contacts
                        .OfType<Patient>()
                        .Where(c => c.ContactGUID == id)
                        .Select(c => new PatientDto//select then return to a preciate format
                        {
                            IsOrg = false,
                            ContactGUID = id,
                            FirstName = c.FirstName,
                            SurName = c.SurName,
                            Address1 = c.ResidentAddress.Address1,
                            Address2 = c.ResidentAddress.Address2,
                            Suburb = c.ResidentAddress.Suburb,
                            State = c.ResidentAddress.State,
                            Postcode = c.ResidentAddress.Postcode,
                            PayerGUID = c.PayerGUID,
                            AccountTypeId = c.AccountTypeID,
                            FileNum = c.FileNum,
                            AcceptEmail = !(c.NoEmail ?? false),
                            AcceptSMS = !(c.NoSMS ?? false),
                            EmailAddress = c.Email,
                            Fax = c.FAX,
                            Mobile = c.Mobile,
                            Dob = c.Dob,
                            MedicareNumber = c.MedicareCard.Code,
                            MedicareOrder = c.MedicareCard.Order ?? 1,
                            Title = c.Title,
                            Gender = c.Gender,
                            WorkPhone = c.WorkPhone
                        })
                        .FirstOrDefault();
                }
            }
        }
    }

    public class ContactDto : IContact
    {
        public Guid ContactGUID { get; set; }
        public string FirstName { get; set; }
        public string SurName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Suburb { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }
        public DateTime? Dob { get; set; }
        public string Title { get; set; }
        public string Gender { get; set; }

        public virtual string FullName
        {
            // Puts the surname first, then the title and first name, e.g. "Smith, Mr John". Nulls
            // become empty strings, and Trim strips only outer whitespace. It is virtual so
            // PatientDto can drop the title.
            get { return string.Format("{0}, {1} {2}", SurName ?? string.Empty, Title ?? string.Empty, FirstName ?? string.Empty).Trim(); }
        }

        public string GetAddressString()
        {
            // Each address line that is present has embedded newlines turned into spaces and gets
            // ", " appended; suburb, state and postcode follow with fixed separators. Example: "1
            // Main St", null, "Town", "NSW", "2000" give "1 Main St, Town. NSW 2000".
            return (Address1!=null? Address1.Replace("\n", " ") + ", ":"")
            + (Address2 != null ? Address2.Replace("\n", " ") + ", " : "")
            + (Suburb != null ? Suburb : "") + ". " + (State != null ? State : "") + " " + (Postcode != null ? Postcode : "");
        }

        public override string ToString()
        {
            // Trimming spaces and commas drops the separator when one name part is missing:
            // surname only gives "Smith", first name only gives "John".
            return string.Format("{0}, {1}", SurName, FirstName).Trim(' ', ',');
        }

        //for rems
        public string SurFirstName { get { return FullName; } }
    }

    public class PatientDto : ContactDto, IPatient
    {
        public Guid? PayerGUID { get; set; }
        public int? AccountTypeId { get; set; }
        public string FileNum { get; set; }
        public bool AcceptEmail { get; set; }
        public bool AcceptSMS { get; set; }
        public string EmailAddress { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }
        public string WorkPhone { get; set; }
        public string MedicareNumber { get; set; }
        public short MedicareOrder { get; set; }
        /// <summary>
        /// GetPatient sets this to true for organisations and to false for persons.
        /// </summary>
        public bool IsOrg { get; set; }

        public override string FullName
        {
            // Patient form leaves out the title, e.g. "Smith, John".
            get { return string.Format("{0}, {1}", SurName ?? string.Empty, FirstName ?? string.Empty).Trim(); }
        }
    }
}
