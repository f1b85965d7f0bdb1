/*
 * Patient contract extending IContact with payer and account type, file number, AcceptEmail and
 * AcceptSMS flags, email, fax and mobile, Medicare number and order, and an IsOrg flag.
 */
using System;
using Talmevik.Common;

namespace Talmevik.Core.Dal
{
    public interface IPatient : IContact
    {
        Guid? PayerGUID { get;set;}
        int? AccountTypeId { get; set; }
        string FileNum { get; set; }
        bool AcceptEmail { get; set; }
        bool AcceptSMS { get; set; }
        string EmailAddress { get; set; }
        string Fax { get; set; }
        string Mobile { get; set; }
        string MedicareNumber { get; set; }
        short MedicareOrder { get; set; }
        bool IsOrg { get; set; }
    }
}
