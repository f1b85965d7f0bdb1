/*
 * Maps rows from the ViewProviders view into ProviderDto objects and keeps static, lazily loaded
 * lists of them. These lists serve lookups by ID, staff, business address and bank account.
 * Providers and InternalProviders each cache one query result until NeedToRefreshProviders is set.
 * GetProvider, GetProviderV2, GetProviders and GetProviderBankAccounts all search the Providers
 * cache. GetInActiveProviders keeps its own cache, which the flag does not reset, and
 * SearchProvider queries on every call. BuildProviderFromQuery is where rows become DTOs, and
 * equality by Id makes reloaded copies of a provider match the ones held before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal.Controllers;

namespace Talmevik.Core.Dal.DTO
{
    public class ProviderDto : IAppointmentInfo
    {
        private static List<ProviderDto> _providers;
        private static List<ProviderDto> _internalProviders;
        /// <summary>
        /// When set, the next read of Providers or InternalProviders reloads from the database.
        /// Either getter clears it, and the getter that reloads for it drops the other cached list,
        /// so that list reloads on its next read.
        /// </summary>
        public static bool NeedToRefreshProviders;
        public Guid Id { get; set; }
        /// <summary>
        /// A null part concatenates as empty, and Trim removes the spare space. For example, a null
        /// FirstName with SurName "Lee" gives "Lee".
        /// </summary>
        public string Name { get { return (FirstName + " " + SurName).Trim(); } }
        public string ProviderNum { get; set; }        
        public string LSPN { get; set; }
        public string SCPID { get; set; }
        public Guid DocStaffGUID { get; set; }
        public Guid BusinessAddressGUID { get; set; }
        public Guid? PayeeId { get; set; }
        public Guid? BankAccountGUID { get; set; }
        /// <summary>
        /// Private and set only by BuildProviderFromQuery. GetDoctorGroup is its only reader.
        /// </summary>
        private int? GroupId { get; set; }
        public Guid? DefaultLetterHeadGUID { get; set; }
        public Guid? BusinessGUID { get; set; }
        public string BusinessName { get; set; }
        public string Branch { get; set; }
        public int? OldID { get; set; }
        public int? ListOrder { get; set; }
        public byte? AppointmentInterval { get; set; }
        public bool? AvaiableForAppt { get; set; }
        public bool? Available { get; set; }
        public string FirstName { get; set; }
        public string SurName { get; set; }
        public string Title { get; set; }
        public string Location { get; set; }
        
        public string ProviderInfo
        {
            get
            {
                // Guid.Empty marks the AllProvider placeholder. Because its names are null, it
                // would otherwise format as " - ".
                if (Id == Guid.Empty)
                    return "All Providers";
                else
                    return string.Format("{0} - {1}", Name, ProviderNum);
            }
        }


        public DoctorGroup GetDoctorGroup()
        {
            // A null GroupId, or an ID that is not in DoctorGroupList, gives null.
            if (GroupId.HasValue)
                return DoctorGroup.DoctorGroupList.Where(g => g.Id == GroupId.Value).FirstOrDefault();
            else
                return null;
        }
        
        /// <summary>
        /// Providers are equal when their Ids match, and GetHashCode comes from the Id to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ProviderDto;
            if (other == null)
                return false;

            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public static List<ProviderDto> GetProviders(Guid businessAddressGUID)
        {
            // Reading Providers loads the cache on first use. An unmatched address gives an empty
            // list.
            return Providers.Where(p => p.BusinessAddressGUID == businessAddressGUID).ToList();
        }

        public static ProviderDto GetProvider(Guid id)
        {
            return Providers.Where(p => p.Id == id).FirstOrDefault();
        }

        public static ProviderDto GetProviderV2(Guid docStaffGuid)
        {
            // When several cached rows share the staff GUID, the first one in list order is
            // returned.
            return Providers.Where(p => p.DocStaffGUID == docStaffGuid).FirstOrDefault();
        }
        /// <summary>
        /// Cache for GetInActiveProviders. It is filled once and NeedToRefreshProviders never
        /// clears it.
        /// </summary>
        private static List<ProviderDto> _inActiceProvider;

        #region Static

        public static List<ProviderDto> Providers
        {
            get
            {
                if (_providers == null || NeedToRefreshProviders)
                {
                    using (var dbContext = new CoreViewContext())
                    {
                        // Only a null BusinessAddressGUID is excluded, so archived rows are part
                        // of this list too.
                        _providers = BuildProviderFromQuery(dbContext.ViewProviders.Where(loc => loc.BusinessAddressGUID != null));
                        if (NeedToRefreshProviders)
                            _internalProviders = null;
                        NeedToRefreshProviders = false;
                    }

                }
                return _providers;
            }
        }

        public static List<ProviderDto> InternalProviders
        {
            get
            {
                if (_internalProviders == null || NeedToRefreshProviders)
                {
                    using (var dbContext = new CoreViewContext())
                    {
                        // Keeps only rows whose ClinicStaff is true. Null or false ClinicStaff is
                        // left out.
                        _internalProviders = BuildProviderFromQuery(dbContext.ViewProviders.Where(loc => loc.BusinessAddressGUID != null && loc.ClinicStaff.HasValue && loc.ClinicStaff.Value));
                        if (NeedToRefreshProviders)
                            _providers = null;
                        NeedToRefreshProviders = false;
                    }

                }
                return _internalProviders;
            }
        }

        private static ProviderDto _allProvider;

        public static ProviderDto AllProvider
        {
            get
            {
                if (_allProvider == null)
                {
                    // Created once and then reused. Any ProviderDto whose Id is Guid.Empty is
                    // Equal to it.
                    _allProvider = new ProviderDto() { Id = Guid.Empty };
                }

                return _allProvider;
            }
        }

        public static IEnumerable<BankAccount> GetProviderBankAccounts(Guid? providerGUID)
        {
            ProviderDto provider=null;
            // A null GUID skips the lookup and falls through to the shared-accounts branch, as an
            // unknown GUID does.
            if (providerGUID != null)
            {
                provider = Providers.Where(p => p.Id == providerGUID.Value).FirstOrDefault();        
            }

            if (provider != null)
            {
                 // Accounts with a null StaffGUID are shared by all providers. The others must
                 // match the provider's DocStaffGUID, not its Id.
                 return CoreCommon.Instance.BankAccountList().Where(ba => (ba.StaffGUID == null || ba.StaffGUID == provider.DocStaffGUID));
            
            }
            else
            {
                return CoreCommon.Instance.BankAccountList().Where(ba => ba.StaffGUID==null );
            }
            
        }       

        public static List<ProviderDto> SearchProvider(Guid docStaffGUID, Guid businessGUID)
        {
            using (var dbContext = new CoreViewContext())
            {
                // Not cached. Each call queries the view and returns only non-archived rows for
                // that staff member and business.
                return BuildProviderFromQuery(dbContext.ViewProviders.Where(loc => loc.BusinessAddressGUID != null && loc.DateArchived == null && loc.DocStaffGUID == docStaffGUID && loc.BusinessGUID == businessGUID));
            }
        }

        public static List<ProviderDto> GetInActiveProviders()
        {
            if (_inActiceProvider == null)
            {
                using (var dbContext = new CoreViewContext())
                {
                    // Inactive means DateArchived is set. These rows also appear in Providers,
                    // which does not filter on DateArchived.
                    _inActiceProvider = BuildProviderFromQuery(dbContext.ViewProviders.Where(loc => loc.BusinessAddressGUID != null && loc.DateArchived != null));
                }
            }
            return _inActiceProvider;
        }

        /// <summary>
        /// Callers filter out null BusinessAddressGUID first, because the mapping reads .Value on
        /// it. DocStaffGUID is read with .Value too, and a null there throws
        /// InvalidOperationException.
        /// </summary>
        private static List<ProviderDto> BuildProviderFromQuery(IEnumerable<ViewProvider> query)
        {
            var result = query.ToList();

            // Location joins business name and branch, so "North" and "Main St" become "North -
            // Main St".
            return query.Select(loc => new ProviderDto
            {
                Id = loc.LocationGUID,
                SurName = loc.SurName,
                FirstName = loc.FirstName,
                Title = loc.Title,
                ProviderNum = loc.ProviderNum,
                LSPN = loc.LSPNum,
                SCPID = loc.SCPID,
                DocStaffGUID = loc.DocStaffGUID.Value,
                BusinessAddressGUID = loc.BusinessAddressGUID.Value,
                BusinessName = loc.BusinessName,
                Branch = loc.Branch,
                PayeeId = loc.PayeeProviderGUID,
                BankAccountGUID = loc.BankAccountGUID,
                GroupId = loc.GroupId,
                DefaultLetterHeadGUID = loc.DefaultLetterHeadGUID,
                Available = loc.Available,
                AvaiableForAppt = loc.AvaiableForAppt,                
                BusinessGUID = loc.BusinessGUID,
                Location =string.Format("{0} - {1}",loc.BusinessName,loc.Branch)
                                
            }).ToList();
        }
        #endregion
    }
}
