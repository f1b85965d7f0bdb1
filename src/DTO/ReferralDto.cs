/*
 * Holds one patient referral for display. Summary joins the doctor's name, the referral date and a
 * period label into one line, which ToString also returns. The label depends on IsGP and on
 * whether Period parses as a count of months or of years.
 */
using System;

namespace Talmevik.Core.Dal.DTO
{
    public class ReferralDto
    {
        public Guid? Id { get; set; }
        public DateTime? Date { get; set; }
        public string Period { get; set; }
        public string ProviderNum { get; set; }
        public bool IsGP { get; set; }
        public DateTime? FirstVisit { get; set; }
        public DateTime? IssueDate { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorSurName { get; set; }
        public string DoctorTitle { get; set; }

        public string Doctor { get { return (DoctorTitle + " " + DoctorFirstName + " " + DoctorSurName).Trim(); } }
        public string Summary
        {
            get
            {
                // A referral with no Id counts as absent and is summarised as "None".
                if (Id == null)
                    return "None";
                var result = string.Format("{0}", Doctor);
                if (Date.HasValue)
                    result += string.Format(" Date {0}", Date.Value.ToString("dd/MM/yyyy"));
                // Stays "Indefinite" when Period is null or parses as neither months nor years.
                var period = "Indefinite";
                if (Period != null)
                {
                    int monthPeriod;
                    // "12mths" becomes 12. A 12-month GP referral or a 3-month non-GP referral is
                    // "Standard", and any other month count is "Non standard".
                    if (int.TryParse(Period.Replace("mths", "").TrimEnd(), out monthPeriod))
                    {
                        if ((IsGP && monthPeriod == 12) || (!IsGP && monthPeriod == 3))
                            period = "Standard";
                        else
                            period = "Non standard";
                    }
                    else
                    {
                        int yearPeriod;
                        if (int.TryParse(Period.Replace("years", "").TrimEnd(), out yearPeriod))
                        {
                            // Only 2 or 5 years become "Non standard". Any other year count keeps
                            // "Indefinite".
                            if (yearPeriod == 2 || yearPeriod == 5)
                                period = "Non standard";
                        }
                    }
                }

                result += string.Format(" Period {0}", period);
                return result;
            }
        }

        public override string ToString()
        {
            return Summary;
        }
    }
}
