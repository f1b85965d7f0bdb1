/*
 * Reads billing, MBS and fee rate reference data from the Medicare database. Each query opens a
 * fresh context through GetContext, loads the result with ToList inside a using block, and
 * disposes the context before returning, so callers get in-memory lists. Fee rates are the
 * exception: they are read once and then kept in a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talmevik.Core.Dal.Controllers
{
    public static class MedicareEntitiesHelper
    {
        /// <summary>
        /// Builds the context from the shared Medicare connection string; the caller owns the
        /// returned context and must dispose it.
        /// </summary>
        public static MedicareEntities GetContext()
        {
            var query = new MedicareEntities(EFCoreConnectionHelper.Instance.MedicareConnectionString);
            return query;
        }

        public static List<BillingItem> GetAllBillingItems()
        {
            using (var db = GetContext())
            {
                var query = db.BillingItems.ToList();
                return query;
            }
        }


        public static List<MBS_Category> GetMBSCategory()
        {
            using (var db = GetContext())
            {
                var query = db.MBS_Category.ToList();
                return query;
            }
        }

        /// <summary>
        /// A null IdCategory returns every group; otherwise only groups whose ParentId equals it
        /// are returned.
        /// </summary>
        public static List<MBS_Group> GetMBSGroup(int? IdCategory)
        {
            using (var db = GetContext())
            {
                if (!IdCategory.HasValue)
                {
                    var groups = db.MBS_Group.ToList();
                    return groups;
                }
                else
                {
                    var groups = db.MBS_Group.Where(it => it.ParentId == IdCategory.Value).ToList();
                    return groups;
                }
            }
        }

        public static List<MBS_SubGroup> GetMBSSubGroup(string idGroup)
        {
            using (var db = GetContext())
            {
                if (string.IsNullOrEmpty(idGroup))
                {
                    var subGroups = db.MBS_SubGroup.ToList();
                    return subGroups;
                }
                else
                {
                    var subGroups =
                        db.MBS_SubGroup.Where(it => it.ParentId == idGroup).ToList();
                    return subGroups;
                }
            }
        }

        /// <summary>
        /// Calls the Pracnet_GetBillingItem database function. A missing date becomes today's date
        /// with the time cut off, and itemCode is passed through even when it is null.
        /// </summary>
        public static List<MbsItem> GetItem(int feeRate, DateTime? date = null, string itemCode = null)
        {
            using (var db = GetContext())
            {
                var query = db.Pracnet_GetBillingItem(feeRate, date ?? DateTime.Now.Date, itemCode).ToList();
                return query;
            }
        }

        /// <summary>
        /// Filled on the first read of FeeRateList and never cleared, so later changes to the
        /// FeeRates table are not seen for the rest of the process.
        /// </summary>
        private static List<FeeRate> _feeRates = null;
        public static List<FeeRate> FeeRateList {
            get
            {
                if (_feeRates == null)
                {
                    using (var db = GetContext())
                    {
                        _feeRates = db.FeeRates.ToList();
                    }
                }

                return _feeRates;
            }
        }
    }
}
