/*
 * Display shape of a WorkCover claim, with the payer and employer each reduced to a single name
 * string.
 */
using System;

namespace Talmevik.Core.Dal.DTO
{
    public class WorkCoverClaimDto
    {
        public Guid? Id { get; set; }   // == ClaimListGuid
        public string ClaimNum { get; set; }
        public DateTime? DateOfInjury { get; set; }
        public string Payer { get; set; }       // ~ PayerContact
        public string Employer { get; set; }    // ~ Employee
        public bool? Active { get; set; }
        public bool? Default { get; set; }        

    }
}
