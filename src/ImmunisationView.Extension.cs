/*
 * Adds display-only members to ImmunisationView, computed from its mapped properties and from a
 * site list loaded once into a static field shared by every instance.
 */
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal.Controllers;

namespace Talmevik.Core.Dal
{
    public partial class ImmunisationView
    {
        /// <summary>
        /// Filled once when the type is first used, so site rows added later are not seen by this
        /// process.
        /// </summary>
        private static List<ImmSiteView> lstSite = new CoreViewContext().ImmSiteViews.ToList();

        public string PatientName
        {
            get
            {
                return PatientSurName + ", " + PatientFirstName;
            }
        }

        public string DoctorName
        {
            get
            {
                return DoctorSurName + ", " + DoctorFirstName;
            }
        }

        public string Site
        {
            get
            {
                // Returns an empty string when the code is null or has no match.
                if (SITE_CODE != null)
                {
                    var item = lstSite.Where(i => i.Code == SITE_CODE).FirstOrDefault();
                    if (item != null)
                    {
                        return item.Description;
                    }
                }

                return "";
            }

        }

        public bool Archived {
            get {
                if (DeletedDate == null) {
                    return false;
                } else { 
                    return true;
                }
            }
        }
    }
}
