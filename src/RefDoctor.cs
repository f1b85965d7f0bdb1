/*
 * Builds display text for a referral doctor from its name, mailing address, work phone and fax,
 * either one item per line or on a single comma-separated line.
 */
using System;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using Talmevik.Common;

namespace Talmevik.Core.Dal
{
    public partial class RefDoctor : Contact, ILinkingReferralDoctor
    {
        /// <summary>
        /// Create Doctor SHOW messages.
        /// </summary>
        /// <returns></returns>
        public string ToDetails()
        {
            // A null WorkPhone or FAX gives an empty value after its label, because string
            // concatenation treats null as empty.
            return this.FullName + Environment.NewLine
                + this.StringMailAddress + Environment.NewLine
                + "Phone: " + this.WorkPhone + Environment.NewLine
                + "Fax: " + this.FAX;
        }

        public string ToDetailFlats()
        {
            // This calls MailingAddress directly, so it throws if MailingAddress is null.
            return $"{FullName}, {MailingAddress.ToStringFlatFormat()}";
        }
    }
}
