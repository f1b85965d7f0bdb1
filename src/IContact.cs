/*
 * Basic contact contract: GUID, name parts with read-only FullName and SurFirstName, title,
 * gender, optional birth date, and an address-string method.
 */
using System;

namespace Talmevik.Core.Dal
{
    public interface IContact
    {
        Guid ContactGUID { get; set; }
        string FirstName { get; set; }
        string SurName { get; set; }
        string FullName { get; }
        string SurFirstName { get; }
        string Title { get; set; }
        string Gender { get; set; }
        DateTime? Dob { get; set; }

        string GetAddressString();
    }
}
