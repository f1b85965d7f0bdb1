/*
 * Keeps one shared instance that owns a long-lived CoreContext and CommonContext (Entity Framework
 * ObjectContexts) and serves lookup lists, queries and saves to the rest of the application. Some
 * lists (doctors, post codes, items, bank accounts, users, staff, Pracnet items, binding lists)
 * are cached in fields on first read and kept until ReloadData replaces the whole instance, a
 * reload flag is passed or a refresh method runs; the other members query on every call. Most
 * members reach the database through the CoreContext and CommonContext properties, which reopen a
 * closed or broken connection first. Writes go through SaveChanges, through immediate saves on the
 * shared contexts, or through short-lived CommonContext instances for SMS status and scheduled
 * email and SMS. The class also builds an HTML usage report and mails it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Talmevik.Core.Dal.Controllers;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.SqlServer;
using System.Linq;
using Talmevik.EFExtension;
using Talmevik.Security;
using Talmevik.Common;
using Talmevik.Common.SMSNet;
using Talmevik.DbLogger;
using System.Net.Mail;
using System.Net;
using System.Configuration;
using Talmevik.Common.Utility;
using Talmevik.Security.Data.DAL;
namespace Talmevik.Core.Dal {
    /// <summary>
    /// This class created to hold common static information
    /// that doesn't change, like Doctors, Appointment type etc
    /// This should be lastest in the life cycle of an application
    /// but remain and only populated once during the lifecycle of
    /// an application. When other control need to use this they should
    /// call CoreCommon.Instance whenever they needed.
    /// </summary>
    public class CoreCommon {

        #region Variables

        /// <summary>
        /// Shared instance, created lazily by Instance and replaced by ReloadData; stays null while
        /// construction keeps failing.
        /// </summary>
        private static CoreCommon _instance;
        /// <summary>
        /// Created in the constructor and kept for the life of this instance; read through the
        /// CommonContext property so its connection is reopened when needed.
        /// </summary>
        private CommonContext _ctxCommon;
        /// <summary>
        /// Created in the constructor and kept for the life of this instance; read through the
        /// CoreContext property, except in CreateBindingList's metadata check.
        /// </summary>
        private CoreContext _ctxCore;

        /// <summary>
        /// Built on first read of AppointmentTypeBindingList; GetAppointmentType, AppTypeList and
        /// NoteTypeList filter it in memory.
        /// </summary>
        private EntityBindingList<AppointmentType> _appointmentTypeBindingList;

        /// <summary>
        /// Built on first read of ReminderReasonBinding over CommonContext.
        /// </summary>
        private EntityBindingList<ReminderReason> _reminderReason;

        /// <summary>
        /// Built on first read of RecallReasonBinding over CommonContext.
        /// </summary>
        private EntityBindingList<RecallReason> _recallReason;

        /// <summary>
        /// Built on first read of ReminderReasonExBinding over CommonContext.
        /// </summary>
        private EntityBindingList<ReminderReasonEx> _reminderReasonEx;

        /// <summary>
        /// Available, non-deleted doctors, cached on first read and not re-queried by this
        /// instance.
        /// </summary>
        private List<Doctor> _doctorList;

        /// <summary>
        /// Every Doctor row, deleted and unavailable ones included, cached on first read.
        /// </summary>
        private List<Doctor> _allDoctors;

        /// <summary>
        /// Doctors with Available false that are not deleted, cached on first read.
        /// </summary>
        private List<Doctor> _inActiveDoctorList;

        /// <summary>
        /// Post codes loaded once with NoTracking, so they are detached from CommonContext.
        /// </summary>
        private List<PostCode> _postCodeList;

        /// <summary>
        /// Items with a Code and Description, loaded once with NoTracking.
        /// </summary>
        private List<Item> _itemList;

        /// <summary>
        /// Non-deleted bank accounts; replaced when BankAccountList is called with reload true.
        /// </summary>
        private List<BankAccount> _bankAccountList;

        /// <summary>
        /// GUID and name pairs from UserManager, cached by GetAllUsers.
        /// </summary>
        private List<KeyValuePair<Guid, string>> _allUsers;

        /// <summary>
        /// Instance for CommonCore, created statically to prevent
        /// multiple call to DB and more memory allocation. Deleted or
        /// added will be updated and new data won't be loaded instead keep
        /// using old loaded data.
        /// </summary>
        public static CoreCommon Instance {
            // Double-checked locking: the outer check skips the lock once an instance exists, and
            // the inner check stops a second thread that also saw null from building another
            // instance after the first released the lock. The first read builds the contexts and
            // runs LoadData, so it hits the database.
            get {
                if( _instance == null ) {
                    lock( _syncRoot ) {
                        if( _instance == null ) {
                            _instance = new CoreCommon();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each read builds a separate instance with its own two contexts and caches and runs
        /// LoadData; it is never stored in _instance, so Instance does not see it.
        /// </summary>
        public static CoreCommon NewInstance {
            get {
                return new CoreCommon();
            }
        }

        /// <summary>
        /// Takes the same lock as Instance so a reader cannot see a half-swapped field. Every cache
        /// and both contexts start over in the new instance; callers holding the old instance or
        /// entities tracked by its contexts keep using those.
        /// </summary>
        public static void ReloadData( ) {
            // clean all existing cache
            // may cause entity cann't save some entity item
            lock( _syncRoot ) {
                _instance = new CoreCommon();
            }
        }

        /// <summary>
        /// Both contexts must exist before LoadData, because LoadData reads through the CoreContext
        /// and CommonContext properties, which return these fields.
        /// </summary>
        private CoreCommon() {
            _ctxCommon = new CommonContext();
            _ctxCore = new CoreContext();
            LoadData();
        }

        #endregion Variables

        #region Context Working Area

        /// <summary>
        /// Storing core context information, for using in any part of application.
        /// </summary>
        public CoreEntities CoreContext {
            get {
                if( _ctxCore != null ) {
                    // Any exception while closing or opening is swallowed, so the getter returns
                    // the context whether or not the connection could be opened.
                    try {
                        // An Open connection is left as it is; only Broken is cycled through Close
                        // and Open.
                        if (_ctxCore.Connection.State == ConnectionState.Broken) {
                            _ctxCore.Connection.Close();
                            _ctxCore.Connection.Open();
                        }

                        // After the Broken branch the state is Open, so this check only fires for
                        // a Closed connection, such as the one a new context starts with; the
                        // connection is then left open for later calls.
                        if( _ctxCore.Connection.State == ConnectionState.Closed ) {
                            _ctxCore.Connection.Open();
                        }
                    } catch( Exception ) {
                        // ignored
                    }
                }
                return _ctxCore;
            }
        }

        /// <summary>
        /// Storing common core context information, for using in any part of application.
        /// </summary>
        public CommonContext CommonContext {
            get {
                if( _ctxCommon != null ) {
                    // Exceptions are swallowed here as well, so the context is returned even when
                    // opening fails.
                    try {
                        // As in CoreContext, an Open connection is left as it is; only Broken is
                        // cycled and Closed is opened.
                        if( _ctxCommon.Connection.State == ConnectionState.Broken ) {
                            _ctxCommon.Connection.Close();
                            _ctxCommon.Connection.Open();
                        } else if( _ctxCommon.Connection.State == ConnectionState.Closed ) {
                            _ctxCommon.Connection.Open();
                        }
                    } catch {
                    }
                }
                return _ctxCommon;
            }
        }

        #endregion Context Working Area

        #region Loadable Data

        /// <summary>
        /// Loading all data from database and assigned to the special
        /// Master list variables. This should be use instead of call
        /// the context.ReminderReasonss or any other <Entity> for binding doctor list.
        /// If you load directly from Context.<Entity>, thenit for sure will end up 
        /// encoutering a bug in the system.
        /// </summary>
        private void LoadData() {
            // The ToList results are thrown away; the queries run so that appointment types,
            // reminder reasons and non-deleted reminder reason bases are loaded into their
            // contexts as soon as the instance is built.
            try {
                CoreContext.AppointmentTypes.ToList();
                CommonContext.Reminder_Reasons.ToList();
                CommonContext.ReminderReasonBases.Where(r => r.DeletedDate == null).ToList();
            } catch( Exception e ) {
                // The exception leaves the constructor, so Instance never assigns _instance and
                // the next read tries to build it again.
                throw e;
            }
        }

        #endregion Loadable Data

        /// <summary>
        /// Created once per instance over CoreContext and shared by every caller of this property.
        /// </summary>
        public EntityBindingList<AppointmentType> AppointmentTypeBindingList {
            get {
                if (_appointmentTypeBindingList == null) {
                    _appointmentTypeBindingList = new EntityBindingList<AppointmentType>(CoreContext);
                }
                return _appointmentTypeBindingList;
            }
        }

        /// <summary>
        /// Not cached: each read runs a new query against CoreContext.
        /// </summary>
        public IList<AppointmentStatus> AppointmentStatusList {
            get {
                return CoreContext.AppointmentStatuss.ToList();
            }
        }

        /// <summary>
        /// A null argument is ignored. SaveChanges on CoreContext writes every pending change in
        /// that context, not only the new status.
        /// </summary>
        public void AddAppointmentStatus(AppointmentStatus appointmentStatus) {
            if (appointmentStatus != null) {
                CoreContext.AppointmentStatuss.AddObject(appointmentStatus);
                CoreContext.SaveChanges();
            }
        }

        /// <summary>
        /// Created once over CommonContext and shared by every caller.
        /// </summary>
        public EntityBindingList<ReminderReason> ReminderReasonBinding {
            get {
                if( _reminderReason == null ) {
                    _reminderReason = new EntityBindingList<ReminderReason>( CommonContext );
                }
                return _reminderReason;
            }
        }

        /// <summary>
        /// Created once over CommonContext and shared by every caller.
        /// </summary>
        public EntityBindingList<RecallReason> RecallReasonBinding {
            get {
                if( _recallReason == null ) {
                    _recallReason = new EntityBindingList<RecallReason>( CommonContext );
                }
                return _recallReason;
            }
        }

        /// <summary>
        /// Created once over CommonContext and shared by every caller.
        /// </summary>
        public EntityBindingList<ReminderReasonEx> ReminderReasonExBinding {
            get {
                if (_reminderReasonEx == null) {
                    _reminderReasonEx = new EntityBindingList<ReminderReasonEx>(CommonContext);
                }
                return _reminderReasonEx;
            }
        }

        /// <summary>
        /// Duplicate check on Reason among non-deleted ReminderReasonEx rows. A non-empty GUID
        /// means the record already exists, so it is left out of the count and does not match
        /// itself; an empty GUID counts all rows. Example: editing record A whose reason "X" is
        /// held only by A gives 0 and false; a new record with "X" while A exists gives 1 and true.
        /// re must not be null.
        /// </summary>
        public bool ExistsReminderReason(ReminderReasonEx re) {
            int count = 0;
            if (re.GUID != Guid.Empty) {
                count = CommonContext.ReminderReasonBases.OfType<ReminderReasonEx>().Where(t => t.DeletedDate == null && t.Reason == re.Reason && t.GUID != re.GUID).Count();
            } else {
                count = CommonContext.ReminderReasonBases.OfType<ReminderReasonEx>().Where(t => t.DeletedDate == null && t.Reason == re.Reason).Count();
            }

            return count > 0;
        }

        /// <summary>
        /// Same rule as ExistsReminderReason for RecallReason rows: the record's own GUID is left
        /// out when it is set, and deleted rows never count.
        /// </summary>
        public bool ExistsRecallReason(RecallReason re) {
            int count = 0;
            if (re.GUID != Guid.Empty) {
                count = CommonContext.ReminderReasonBases.OfType<RecallReason>().Where(t => t.DeletedDate == null && t.Reason == re.Reason && t.GUID != re.GUID).Count();
            } else {
                count = CommonContext.ReminderReasonBases.OfType<RecallReason>().Where(t => t.DeletedDate == null && t.Reason == re.Reason).Count();
            }

            return count > 0;
        }

        /// <summary>
        /// Reads reasons typed on Reminders rather than the reason tables; each is trimmed before
        /// Distinct, so " Flu" and "Flu" become one entry.
        /// </summary>
        public List<string> GetReminderReasons() {
            return CoreContext.Reminders.Where(t => t.Reason != null && t.Reason != "").Select(l => l.Reason.Trim()).Distinct().ToList();
        }

        /// <summary>
        /// Same as GetReminderReasons over the Result text of RecallObjs.
        /// </summary>
        public List<string> GetRecallReasons() {
            return CoreContext.RecallObjs.Where(t => t.Result != null && t.Result != "").Select(l => l.Result.Trim()).Distinct().ToList();
        }

        /// <summary>
        /// Each action column is made distinct in the database, then the three lists are joined and
        /// made distinct again because one value can sit in more than one column. Example: Action_1
        /// {Call, Letter} and Action_2 {Letter, SMS} give Call, Letter, Letter, SMS, then Call,
        /// Letter, SMS. A null in any column survives Distinct and sorts first.
        /// </summary>
        public List<string> GetRecallActionList() {
            IQueryable<string> q = CoreContext.RecallObjs.Select(r => r.Action_1).Distinct();
            var strActions = q.ToList();
            q = CoreContext.RecallObjs.Select(r => r.Action_2).Distinct();
            strActions.AddRange(q.ToList());

            q = CoreContext.RecallObjs.Select(r => r.Action_3).Distinct();
            strActions.AddRange(q.ToList());

            strActions = strActions.Distinct().ToList();
            //sort
            strActions = strActions.OrderBy((a) => { return a; }).ToList();
            return new List<string>(strActions);
        }

        /// <summary>
        /// Chooses the context by matching the short type name against each model's entity types.
        /// CommonContext is checked first, so a name found in both models binds there. Returns null
        /// when neither model has the type.
        /// </summary>
        public EntityBindingList<T> CreateBindingList<T>() where T : EntityObject {
            string entityTypeName = typeof(T).Name;

            ObjectContext ctx = null;
            if (Talmevik.EFExtension.Metadata.GetEntityTypes(CommonContext).Contains(entityTypeName)) {
                ctx = CommonContext;
            } else if (Talmevik.EFExtension.Metadata.GetEntityTypes(_ctxCore).Contains(entityTypeName)) {
                ctx = CoreContext;
            }

            if( ctx != null ) {
                return new EntityBindingList<T>( ctx );
            }

            return null;
        }

        #region Doctor

        /// <summary>
        /// Memory management for storing list of Doctor whom active.
        /// any operation ask for list of doctors uses this variables 
        /// and returns doctor information from memory.
        /// </summary>
        public List<Doctor> DoctorList {
            // Cached on first read; doctors added or changed later are not seen until ReloadData.
            get {
                if( _doctorList == null ) {
                    _doctorList = CoreContext.Contacts.OfType<Doctor>().Where( d => d.Available == true && d.DeletedDate == null ).ToList();
                }
                return _doctorList;
            }
        }

        /// <summary>
        /// Memory management for storing list of Doctor included the inactive doctors.
        /// any operation ask for list of doctors uses this variables 
        /// and returns doctor information from memory.
        /// </summary>
        public List<Doctor> AllDoctors {
            // Cached on first read; includes deleted and unavailable doctors.
            get {
                if( _allDoctors == null ) {
                    _allDoctors = CoreContext.Contacts.OfType<Doctor>().ToList();
                }
                return _allDoctors;
            }
        }

        /// <summary>
        /// Cached on first read; only doctors with Available false that are not deleted.
        /// </summary>
        public List<Doctor> InActiveDoctorList {
            get {
                if( _inActiveDoctorList == null ) {
                    _inActiveDoctorList = CoreContext.Contacts.OfType<Doctor>().Where( d => d.Available == false && d.DeletedDate == null ).ToList();
                }
                return _inActiveDoctorList;
            }
        }

        /// <summary>
        /// Not cached: every read queries the database, including each call of
        /// GetDoctorByProviderNum, GetLocationByProviderNum, GetLocationByGUID and
        /// GetProviderNumByBusinessDocGUID. Only locations with a staff member, a non-blank
        /// provider number and a non-blank staff first name and surname are returned.
        /// </summary>
        public List<Location> LocationList {
            get {
                ObjectQuery<Location> query = CoreContext.Locations.Include( "Staff" ).Where( 
                    l => l.Staff != null && l.ProviderNum != null && l.ProviderNum.Trim() != string.Empty && l.Staff.FirstName != null && l.Staff.FirstName.Trim() != string.Empty && l.Staff.SurName != null && l.Staff.SurName.Trim() != string.Empty ) as ObjectQuery<Location>;
                // OverwriteChanges replaces the values of any Location or Staff already tracked by
                // CoreContext with the database values, dropping unsaved edits to them.
                if( query != null ) 
                    query.MergeOption = MergeOption.OverwriteChanges;
                return query.ToList();
            }
        }

        #endregion Doctor

        #region Post Code

        public List<PostCode> PostCodeList {
            get {
                if( _postCodeList == null ) {
                    // Execute with NoTracking returns detached objects, so edits to them are not
                    // saved by SaveChanges.
                    _postCodeList = CommonContext.PostCodes.Execute( MergeOption.NoTracking ).ToList();
                }
                return _postCodeList;
            }
        }

        #endregion Post Code

        #region Item

        public List<Item> ItemList {
            get {
                if( _itemList == null ) {
                    // Execute runs the database query; the Where and OrderBy after it run in
                    // memory over every item returned.
                    _itemList = CommonContext.Items.Execute( MergeOption.NoTracking ).Where( it => it.Code != null && it.Description != null ).OrderBy( it => it.Code ).ToList();
                }
                return _itemList;
            }
        }

        #endregion Item

        #region Bank Account
        /// <summary>
        /// Storing bank account information from database.
        /// </summary>
        public List<BankAccount> BankAccountList( bool reload = false ) {
            // Passing reload true replaces the cache; otherwise the first result is kept. Deleted
            // accounts are filtered in memory after Execute, and the detached objects are not
            // saved by SaveChanges.
            if( _bankAccountList == null || reload ) {
                _bankAccountList = CoreContext.BankAccounts.Execute( MergeOption.NoTracking ).Where( b => b.DeletedDate.HasValue == false ).ToList();
            }
            return _bankAccountList;
        }

        /// <summary>
        /// Validation check for bank account, if the account name is duplicate
        /// in the database, result return true otherwise false.
        /// </summary>
        /// <param name="obj">Bank Account</param>
        public bool ExistsBankAccount( BankAccount obj ) {
            // Same self-exclusion rule as the reason checks, but deleted accounts are not
            // filtered, so a deleted account with the same name still counts as a duplicate.
            int count = 0;
            if( obj.BankAccountGUID != Guid.Empty ) {
                count = CoreContext.BankAccounts.Where( t => t.AccountName == obj.AccountName && t.BankAccountGUID != obj.BankAccountGUID ).Count();
            } else { // update new bankaccount and provider number
                count = CoreContext.BankAccounts.Where( t => t.AccountName == obj.AccountName ).Count();
            }

            return ( count > 0 );
        }

        #endregion Bank Account

        #region AllUsers

        public List<KeyValuePair<Guid, string>> GetAllUsers() {
            // Cached on first call; users added later appear only after ReloadData.
            if ( _allUsers == null ) {
                _allUsers = ( from u in UserManager.FindAll()
                              select new KeyValuePair<Guid, string>( u.userGUID, u.Name ) ).ToList();
            }
            return _allUsers;
        }

        public string GetUserNameFromID( Guid userGUID ) {
            // Queries UserManager on every call; an unknown GUID gives an empty string.
            User valUser = UserManager.FindByPK( userGUID );
            if( valUser != null ) {
                return valUser.Name;
            } else {
                return string.Empty;
            }
        }

        #endregion AllUsers

        #region PracnetItem
        /// <summary>
        /// Returns an empty list unless both GlobalInfo flags are set. The defaults return only the
        /// current doctor's favourites. The cached list is refilled when it is null or reload is
        /// true.
        /// </summary>
        public IList<PracnetMedicareItemView> GetPracnetMedicareItems( bool reload = false, bool loadFavoriteItems = true, bool loadFavoriteItemsOnly = true, string itemNumDecription = "" ) {
            if ( GlobalInfo.EnableLinkFileProcessor && GlobalInfo.IsNewLinkingByAdapter ) {
                if( _pracnetMedicareItems == null || reload ) {
                    _pracnetMedicareItems = CoreLinkingAdapter.GetPracnetMedicareItemView();
                }
                // FavoriteItem is changed on the cached objects themselves, so the flags stay as
                // the last doctor set them for later calls that pass loadFavoriteItems false.
                if ( loadFavoriteItems && GlobalInfo.CurrentDoctor != null ) {
                    string favoritesItemList = GetDoctorFavoriteItemsByGuid( GlobalInfo.CurrentDoctor.ContactGUID );
                    // Every flag is cleared first so favourites of a previously loaded doctor do
                    // not carry over.
                    foreach ( PracnetMedicareItemView pracItem in _pracnetMedicareItems.Where( x => x.FavoriteItem ) ) {
                        pracItem.FavoriteItem = false;
                    }
                    if ( !string.IsNullOrEmpty( favoritesItemList ) ) {
                        // The favourites text is split on commas without trimming, so each entry
                        // must equal an ItemNum exactly; "23, 36" yields " 36", which does not
                        // match "36".
                        string[] itemsArr = favoritesItemList.Split( ',' );
                        if ( itemsArr.Any() ) {
                            foreach ( PracnetMedicareItemView pracItem in _pracnetMedicareItems.Where( x => !x.FavoriteItem && itemsArr.Contains( x.ItemNum ) ).ToList() ) {
                                pracItem.FavoriteItem = true;
                            }
                        }
                    }
                }

                // When favourites-only is off and no search text is given, the cached list itself
                // is returned, so changes a caller makes to it affect later calls.
                IList<PracnetMedicareItemView> returnPracItemsList = _pracnetMedicareItems;
                if ( loadFavoriteItemsOnly ) {
                    returnPracItemsList = _pracnetMedicareItems.Where( x => x.FavoriteItem ).ToList();
                }
                if ( !string.IsNullOrEmpty( itemNumDecription ) ) {
                    // Matches an ItemNum that starts with the text or a Description that contains
                    // it, both case-sensitive; "23" matches item "2301" and any description
                    // containing "23".
                    return returnPracItemsList.Where( x => x.ItemNum.StartsWith( itemNumDecription ) || x.Description.Contains( itemNumDecription ) ).ToList();
                }
                return returnPracItemsList;
            }
            return new List<PracnetMedicareItemView>();
        }
        
        #endregion //PracnetItem

        #region Letter Head
        /// <summary>
        /// Each read queries the database and returns new detached objects.
        /// </summary>
        public List<LetterHead> LetterHeadList {
            get {
                return CommonContext.LetterHeads.Execute(MergeOption.NoTracking).ToList();
            }
        }
        /// <summary>
        /// Each read queries the database with NoTracking.
        /// </summary>
        public List<BenefitScheduleList> BeneFitScheduleList {
            get {
                return CommonContext.Benefit_Schedule_Lists.Execute(MergeOption.NoTracking).ToList();
            }
        }
        /// <summary>
        /// Each read queries the database with NoTracking.
        /// </summary>
        public List<CardType> CardTypeList {
            get {
                return CommonContext.CardTypes.Execute(MergeOption.NoTracking).ToList();
            }
        }
        /// <summary>
        /// HealthFund rows are a subtype held in the CardTypes set, so OfType selects them from it.
        /// </summary>
        public List<HealthFund> HealthFundList {
            get {
                return CommonContext.CardTypes.OfType<HealthFund>().Execute(MergeOption.NoTracking).ToList();
            }
        }
        /// <summary>
        /// Deleted entries are filtered in memory after Execute.
        /// </summary>
        public List<ReferenceUrl> ReferenceUrlList {
            get {
                return CommonContext.ReferenceUrls.Execute(MergeOption.NoTracking).Where(re => !re.DeletedDate.HasValue).ToList();
            }
        }

        public List<ScheduleType> GetAllScheduleTypes() {
            // Schedule types with NotUsed false, returned detached.
            ObjectQuery<ScheduleType> query = CommonContext.ScheduleTypes.Where( t => t.NotUsed == false ) as ObjectQuery<ScheduleType>;
            if( query != null ) 
                query.MergeOption = MergeOption.NoTracking;
            return query.ToList();
        }

        public List<Hospital> GetHospitals() {
            // Every hospital row, returned detached.
            ObjectSet<Hospital> hospitals = CommonContext.Hospitals;
            hospitals.MergeOption = MergeOption.NoTracking;
            return hospitals.ToList();
        }
        #endregion //Letter Head

        #region LetterCustomField
        public List<LetterCustomField> GetUserFields() {
            // Uses the field directly, so the connection check in the CommonContext property is
            // skipped; the results are tracked by that context.
            return _ctxCommon.LetterCustomFields.ToList();
        }
        #endregion //LetterCustomField

        #region Save

        /// <summary>
        /// Reject a particular entity that can be from either Common or Core.
        /// </summary>
        /// <param name="entity">Entity object to be reject</param>
     
        public void RejectChange(object entity) {
            // Chooses the context by type name the same way as CreateBindingList; an entity whose
            // type is in neither model is left untouched.
            string entityTypeName = entity.GetType().Name;

            ObjectContext ctx = null;
            if (EFExtension.Metadata.GetEntityTypes(CommonContext).Contains(entityTypeName)) {
                ctx = CommonContext;
            } else if (EFExtension.Metadata.GetEntityTypes(CoreContext).Contains(entityTypeName)) {
                ctx = CoreContext;
            }

            if (ctx != null) {
                // StoreWins reloads the entity's values from the database over local edits; the
                // entity must be tracked by the chosen context. Locking the context serialises
                // this with the other members that lock it.
                lock ( ctx ) {
                    ctx.Refresh( RefreshMode.StoreWins, entity );
                }
            }
        }

        public void SaveChanges() {
            // CoreContext is saved before CommonContext, and each save is separate, so a failure
            // in the second leaves the first committed. A context is saved only when
            // MyEFExtension.IsDirty reports changes.
            lock (CoreContext) {
                if( MyEFExtension.IsDirty(CoreContext) ) {
                    CoreContext.SaveChanges();
                }
            }
            lock ( CommonContext ) {
                if( MyEFExtension.IsDirty( CommonContext ) ) {
                    CommonContext.SaveChanges();
                }
            }

        }

        #region Miscelaneous

        /// <summary>
        /// Get a reminder object from reminderGuid. This method will 
        /// do a DB call to get object from Reminder table
        /// </summary>
        /// <param name="reminderGuid">GUID PK for Reminder</param>
        /// <returns>Reminder</returns>
        public Reminder GetReminder( Guid reminderGuid ) {
            // Returns a detached reminder, or null when none has that GUID.
            ObjectQuery<Reminder> query = CoreContext.Reminders.Where( c => c.ReminderGUID == reminderGuid ) as ObjectQuery<Reminder>;
            if( query != null ) query.MergeOption = MergeOption.NoTracking;
            return query.FirstOrDefault();
        }

        #endregion Miscelaneous

        #region Staff Specific

        public void RefreshDoctor(Doctor doctor) {
            // StoreWins overwrites the doctor's local values with the database row; the doctor
            // must be tracked by CoreContext.
            if(CoreContext != null && doctor != null) {
                CoreContext.Refresh(RefreshMode.StoreWins, doctor);
            }
        }

        /// <summary>
        /// Fills the staff cache on first use, then filters it in memory. The defaults keep only
        /// available, unarchived, non-deleted staff with ClinicStaff true. A business address
        /// filter keeps staff with any location at that address. Example: includeInactive false and
        /// onlyShowInternalProvider false return every active staff member, sorted by FullName.
        /// </summary>
        public List<Staff> GetAllStaff(bool includeInactive = false, Guid? baGuid = null, bool onlyShowInternalProvider = true) {
            if( _staffList == null ) {
                RefreshAllStaffs();
            }
            IQueryable<Staff> q = _staffList.AsQueryable();
            if ( !includeInactive ) {
                q = q.Where( s => s.Available == true && s.DateArchived == null && s.DeletedDate == null );
            }
            if( baGuid != null ) {
                q = q.Where( st => st.Locations.Any( l => l.BusinessAddressGUID == baGuid.Value ) );
            }
            if ( onlyShowInternalProvider ) {
                q = q.Where( x => x.ClinicStaff.HasValue && x.ClinicStaff.Value );
            }
            return q.OrderBy( x => x.FullName ).ToList();
        }

        public RefDoctor GetRefDoctor(Guid refDocId) {
            // OverwriteChanges refreshes a RefDoctor already tracked by CoreContext from the
            // database; null when none matches.
            ObjectQuery<RefDoctor> query = CoreContext.Contacts.OfType<RefDoctor>().Where(rd=>rd.ContactGUID == refDocId) as ObjectQuery<RefDoctor>;
            query.MergeOption = MergeOption.OverwriteChanges;
            List<RefDoctor> lstObjs = query.ToList();
            if( lstObjs.Count > 0 ) {
                return lstObjs.FirstOrDefault();
            }
            return null;
        }

        public void RefreshAllStaffs() {
            // The field holds an empty list before the query runs, so if the query throws it stays
            // empty rather than null and GetAllStaff does not try to reload it.
            _staffList = new List<Staff>();
            // Locations are included because GetAllStaff filters on them after the staff are
            // detached.
            ObjectQuery<Staff> query = CoreContext.Contacts.OfType<Staff>().Include("Locations");
            query.MergeOption = MergeOption.NoTracking;
            lock( CoreContext ) {
                _staffList = query.ToList();
            }
        }

        public Staff GetDoctorByProviderNum(string providerNum) {
            // Each call queries LocationList afresh, then filters by provider number in memory.
            List<Location> lstDoctors = LocationList.Where(l => l.ProviderNum == providerNum).ToList();
            Staff staff = null;
            if (lstDoctors.Count > 0) {
                // Stops at the first staff member who is neither archived nor deleted. If none
                // qualifies, the last matched staff member is returned even if archived. Example:
                // L1 with an archived doctor then L2 with an active one returns L2's doctor; L1
                // alone returns its archived doctor. Null when no location matches.
                foreach (Location l in lstDoctors) {
                    if (l.Staff != null) {
                        staff = l.Staff;
                        if (!staff.Archived && !staff.DeletedDate.HasValue) {
                            break;
                        }
                    }
                }
            }

            return staff;
        }

        public Location GetLocationByProviderNum(string providerNum) {
            Location location = null;
            // Returns the first matching location in the order the database returns them, or null.
            List<Location> lstDoctors = LocationList.Where(l => l.ProviderNum == providerNum).ToList();
            if (lstDoctors.Count > 0) {
                location = lstDoctors[0];
            }
            return location;
        }

        public Location GetLocationByGUID(Guid? guid) {
            Location location = null;
            // Returns the first location with that GUID, or null; a null guid matches nothing.
            List<Location> lstDoctors = LocationList.Where(l => l.LocationGUID == guid).ToList();
            if (lstDoctors.Count > 0) {
                location = lstDoctors[0];
            }
            return location;
        }

        public LetterHead GetLetterHeadByGUID(Guid? id) {
            LetterHead letterhead = null;
            List<LetterHead> lst = new List<LetterHead>();
            // LetterHeadList runs one database query when this expression is built; Count and
            // First then both run over that in-memory list.
            IEnumerable<LetterHead> query =
                from l in LetterHeadList
                where l.LetterHeadGUID == id
                select l;

            if( query.Count() > 0 ) {
                letterhead = query.First();
            }

            return letterhead;
        }

        public LetterHead GetLetterHeadDefault() {
            LetterHead letterhead = null;
            IEnumerable<LetterHead> query =
                from l in LetterHeadList
                select l;

            // The default is the first letterhead in the order returned, or null when there are
            // none.
            if (query.Count() > 0) {
                letterhead = query.First();
            }

            return letterhead;
        }


        #endregion Staff Specific

        #region Contact

        public T GetById<T>( Guid? id ) where T : Contact {
            // A null id returns null without querying.
            if( id == null ) {
                return null;
            }
            // OfType limits the match to contacts of type T, so a GUID that belongs to another
            // contact type gives null.
            ObjectQuery<T> query = CoreContext.Contacts.OfType<T>().Where( c => c.ContactGUID == id.Value ) as ObjectQuery<T>;
            query.MergeOption = MergeOption.NoTracking;
            return query.ToList().FirstOrDefault();
        }

        public List<T> GetByIds<T>( IEnumerable<Guid> ids ) where T : Contact {
            // Contains is sent to the database as a list of values; an empty ids list returns an
            // empty result.
            ObjectQuery<T> query = CoreContext.Contacts.OfType<T>().Where( c => ids.Contains( c.ContactGUID ) ) as ObjectQuery<T>;
            query.MergeOption = MergeOption.NoTracking;
            return query.ToList();
        }

        public Patient GetPatientByOldId( int id ) {
            ObjectQuery<Patient> query = CoreContext.Contacts.OfType<Patient>().Where( c => c.OldID == id ) as ObjectQuery<Patient>;
            // Detached result, or null when no patient has that OldID.
            query.MergeOption = MergeOption.NoTracking;
            return query.FirstOrDefault();
        }

        public Patient GetPatient(Guid patientID) {
            ObjectQuery<Patient> query = CoreContext.Contacts.OfType<Patient>().Where(parameters => parameters.ContactGUID == patientID) as ObjectQuery<Patient>;
            // OverwriteChanges returns the patient tracked by CoreContext with its values
            // refreshed from the database, dropping unsaved edits.
            query.MergeOption = MergeOption.OverwriteChanges;
            return query.FirstOrDefault();
        }

        #endregion Contact

        #region RefDoctor

        /// <summary>
        /// This method will use to get a list of referal doctor.
        /// </summary>
        /// <returns></returns>
        public List<RefDoctor> GetRefDoctors(bool includeDeleted = false) {
            // Keeps referrers with a non-empty first name or a non-empty surname; either one is
            // enough.
            ObjectQuery<RefDoctor> query = CoreContext.Contacts.OfType<RefDoctor>().Where( rd => rd.FirstName != null && rd.FirstName != "" || rd.SurName != null && rd.SurName != "" ) as ObjectQuery<RefDoctor>;
            if( !includeDeleted ) {
                // Deleted referrers are left out unless includeDeleted is true.
                query = query.Where( rd => rd.DeletedDate == null ) as ObjectQuery<RefDoctor>;
            }
            query.MergeOption = MergeOption.NoTracking;
            query = query.OrderBy( rd => rd.SurName ) as ObjectQuery<RefDoctor>;
            return query.ToList();
        }

        public List<RefDoctor> GetProviders( string providerType, bool includeDeleted = false ) {
            // The equality test is covered by Contains, so any Specialist that contains the text
            // matches; "Path" matches "Pathology".
            ObjectQuery<RefDoctor> query = CoreContext.Contacts.OfType<RefDoctor>().Where( rd => rd.Specialist == providerType || rd.Specialist.Contains( providerType ) ) as ObjectQuery<RefDoctor>;
            if( !includeDeleted ) {
                query = query.Where( rd => rd.DeletedDate == null ) as ObjectQuery<RefDoctor>;
            }
            query = query.OrderBy( rd => rd.SurName ) as ObjectQuery<RefDoctor>;
            query.MergeOption = MergeOption.NoTracking;
            return query.ToList();
        }

        /// <summary>
        /// This method will use to get a list of pathology providers.
        /// </summary>
        /// <returns></returns>
        public List<RefDoctor> GetPathologyProviders() {
            // Only an exact "Pathology" specialist that is neither deleted nor archived is
            // returned, sorted by surname.
            ObjectQuery<RefDoctor> query =
                CoreContext.Contacts.OfType<RefDoctor>().Where( rd => rd.Specialist == "Pathology" && rd.DeletedDate == null && rd.DateArchived == null ) as ObjectQuery<RefDoctor>;
            query = query.OrderBy( rd => rd.SurName ) as ObjectQuery<RefDoctor>;
            query.MergeOption = MergeOption.NoTracking;
            return query.ToList();
        }

        #endregion RefDoctor

        #region Patient

        public List<Patient> QuickPatientSearch( string firstName, string surName, bool includeInActice, bool includeDecease ) {
            List<Patient> patients = new List<Patient>();
            // Both inputs must be non-null. Only the search text is lowercased, not the stored
            // names, so case matching depends on how the database compares strings.
            surName = surName.ToLower();
            firstName = firstName.ToLower();

            // Deleted patients are always excluded; archived and deceased patients only when the
            // matching flag is false.
            ObjectQuery<Patient> query = CoreContext.Contacts.OfType<Patient>().Where( c => c.DeletedDate == null ) as ObjectQuery<Patient>;
            if( !includeInActice ) {
                query = query.Where( c => c.DateArchived == null ) as ObjectQuery<Patient>;
            }
            if( !includeDecease ) {
                query = query.Where( c => c.DateDeceased == null ) as ObjectQuery<Patient>;
            }
            // An empty name skips its filter, so two empty names return every patient that passes
            // the flags.
            if( surName != string.Empty ) {
                query = query.Where( c => c.SurName.Trim().StartsWith( surName ) ) as ObjectQuery<Patient>;
            }
            if( firstName != string.Empty ) {
                query = query.Where( c => c.FirstName.Trim().StartsWith( firstName ) ) as ObjectQuery<Patient>;
            }
            query.MergeOption = MergeOption.NoTracking;
            return query.ToList();
        }

        public ObjectResult<SearchPatientResult> DoSearch( PatientSearchCriteria cr ) {
            // The criteria are passed to the SearchPatient store function; the third argument is
            // always null. The returned ObjectResult can be enumerated only once.
            lock( CoreContext ) {
                return CoreContext.SearchPatient(
                    cr.ToSqlCondition(),
                    cr.UserDefinedFieldCondition,
                    null,
                    cr.WhereTreated != null ? cr.WhereTreated : null,
                    cr.ItemGroup != null ? cr.ItemGroup : null,
                    cr.SeenFrom.HasValue ? cr.SeenFrom.Value.ToString( "MM/dd/yyyy" ) : null,
                    cr.SeenTo.HasValue ? cr.SeenTo.Value.ToString( "MM/dd/yyyy" ) : null,
                    cr.Item1 != null ? cr.Item1 : null,
                    cr.Item1_Include,
                    cr.Item2 != null ? cr.Item2 : null,
                    cr.Item2_Include
                    );
            }
        }

        public Guid GetPatientGUIDByOldID( int oldId ) {
            lock( CoreContext ) {
                // Returns Guid.Empty when no patient has that OldID.
                return CoreContext.Contacts.OfType<Patient>().Where( p => p.OldID == oldId ).Select( p => p.ContactGUID ).FirstOrDefault();
            }
        }

        #endregion Patient

        #region SMS Template

        /// <summary>
        /// This will hold the available SMS templates, don`t call this everytime
        /// need to use sms templates for a control, always to call this and store the
        /// returned bindinglist to the variable. Other control need to use this variable.
        /// </summary>
        public List<SMSTemplate> SmsTemplateList {
            get {
                // Each read queries the database and returns detached templates.
                ObjectSet<SMSTemplate> templates = CommonContext.SMSTemplates;
                templates.MergeOption = MergeOption.NoTracking;
                return templates.ToList();
            }
        }

        /// <summary>
        /// This will hold the available SMS Template, don`t call this everytime
        /// need to use local sms templates for a control, always to call this and store the
        /// returned bindinglist to the variable. Other control need to use this variable.
        /// </summary>
        public List<SMSTemplate> SMSTemplates {
            get {
                // Each read runs the full template query, then keeps those with SMS true.
                return SmsTemplateList.Where( t => t.SMS ).ToList();
            }
        }

        public List<SMSTemplate> EmailTemplates {
            get {
                // Each read runs the full template query, then keeps those with SMS false.
                return SmsTemplateList.Where( t => !t.SMS ).ToList();
            }
        }

        #endregion SMS Template

        #region TMESSAGE

        public int GetNumMessage(Staff s) {
            try {
                // Counts non-deleted messages with status 0 for the staff member. Any exception,
                // including a null s, gives 0.
                return CoreContext.TMESSAGES.Where( m => m.USERGUID == s.ContactGUID && m.DeletedDate == null && m.MESSAGESTATUS == 0 ).Count();
            } catch( Exception ) {
                return 0;
            }
        }

        #endregion TMESSAGE

        #region Appointment

        public AppointmentType GetAppointmentType( int id ) {
            // Filters the cached binding list in memory; null when no type has that id.
            return AppointmentTypeBindingList.Where( t => t.AppTypeID == id ).FirstOrDefault() as AppointmentType;
        }

        public List<AppointmentType> AppTypeList {
            get {
                // Type 0 entries that are not hidden, ordered by ListOrder and then Description.
                return AppointmentTypeBindingList.Where( a => a.Type == 0 && a.IsHidden == false ).OrderBy( a => a.ListOrder ).ThenBy( a => a.Description ).ToList();
            }
        }

        public List<AppointmentType> NoteTypeList {
            get {
                // Type 1 entries that are not hidden, ordered the same way as AppTypeList.
                return AppointmentTypeBindingList.Where( a => a.Type == 1 && a.IsHidden == false ).OrderBy( a => a.ListOrder ).ThenBy( a => a.Description ).ToList();
            }
        }

        public Appointment GetAppointment( Guid appGuid ) {
            // Detached appointment, or null when none has that GUID.
            ObjectQuery<Appointment> query = CoreContext.Appointments.Where( c => c.AppointmentGUID == appGuid ) as ObjectQuery<Appointment>;
            query.MergeOption = MergeOption.NoTracking;
            return query.FirstOrDefault();
        }

        #endregion Appointment

        #region Business

        public List<Business> BusinessList {
            get {
                // Each read queries the database, tracks the businesses and their addresses in
                // CommonContext, and overwrites the field with the result.
                _businessList = CommonContext.Businesses.Include( "Addresses" ).Where( t => !t.DeletedDate.HasValue ).OrderBy( t => t.Name ).ToList();
                return _businessList;
            }
        }

        public BusinessAddress GetBusinessAddress( Guid businessGuidId ) {
            // BusinessAddressList puts addresses with the larger DefaultUse value first, so the
            // first one found for the business is returned and then reloaded from the database
            // over local edits.
            BusinessAddress business = BusinessAddressList.Where( b => b.BusinessGUID == businessGuidId ).FirstOrDefault();
            CommonContext.Refresh( RefreshMode.StoreWins, business );
            return business;
        }

        public List<Business> BusinessListReload {
            get {
                // Like BusinessList but detached; the deleted filter and name ordering run in
                // memory after Execute.
                _businessList = CommonContext.Businesses.Include( "Addresses" ).Execute( MergeOption.NoTracking ).Where( t => !t.DeletedDate.HasValue ).OrderBy( t => t.Name ).ToList();
                return _businessList;
            }
        }

        public List<BusinessAddress> BusinessAddressList {
            get {
                // Each read runs the BusinessList query, flattens the addresses of non-deleted
                // businesses, drops deleted addresses and orders them by DefaultUse descending.
                return BusinessList.SelectMany( bu => bu.Addresses ).Where( t => !t.DeletedDate.HasValue ).OrderByDescending( t => t.DefaultUse ).ToList();
            }
        }

        public List<KeyValuePair<Guid, string>> GetBusinessAddressList() {
            List<KeyValuePair<Guid, string>> businessAddress = new List<KeyValuePair<Guid, string>>();
            // Reads from the shared Instance rather than this object, so a NewInstance object
            // returns the shared instance's addresses. Each entry pairs the address GUID with
            // "BusinessName-Branch", for example "Clinic-North".
            foreach( BusinessAddress b in Instance.BusinessAddressList.Where( it => it.BusinessGUID != null && it.DeletedDate == null ).OrderByDescending( t => t.DefaultUse ) ) {
                businessAddress.Add( new KeyValuePair<Guid, string>( b.GUID, string.Format( "{0}-{1}", b.BusinessName, b.Branch ) ) );
            }
            return businessAddress;
        }

        public bool ExistsBusiness( Business obj ) {
            int count = 0;
            // Same self-exclusion rule as ExistsBankAccount; deleted businesses still count.
            if( obj.BusinessGUID != Guid.Empty ) {
                count = CommonContext.Businesses.Where( t => t.Name == obj.Name && t.BusinessGUID != obj.BusinessGUID ).Count();
            } else { // update new business and provider number
                count = CommonContext.Businesses.Where( t => t.Name == obj.Name ).Count();
            }

            return ( count > 0 );
        }

        public bool ExistsBusinessAddress( BusinessAddress obj ) {
            int count = 0;
            // Compares Branch across every business's addresses, deleted ones included, so the
            // same branch name under two businesses counts as a duplicate.
            if( obj.GUID != Guid.Empty ) {
                count = CommonContext.BusinessAddresses.Where( t => t.Branch == obj.Branch && t.GUID != obj.GUID ).Count();
            } else { // update new business and provider number
                count = CommonContext.BusinessAddresses.Where( t => t.Branch == obj.Branch ).Count();
            }

            return ( count > 0 );
        }

        public BusinessAddress GetBussinessAddress( Guid id ) {
            // Null when no address has that GUID or it belongs to a deleted business.
            return BusinessAddressList.Where( ba => ba.GUID == id ).FirstOrDefault();
        }

        public string GetProviderNumByBusinessDocGUID( Guid docGUID, Guid businessGUID ) {
            // The location must also pass LocationList's filters; an empty string comes back when
            // none matches.
            Location location = LocationList.Where( l => l.DocStaffGUID == docGUID && l.BusinessGUID == businessGUID ).FirstOrDefault();
            if( location != null ) {
                return location.ProviderNum;
            }
            return string.Empty;
        }

        #endregion Business

        #region Old Australia data migration

        public int? GetDoctorOldIDByGuid( Guid? guid ) {
            ObjectQuery<Staff> query = CoreContext.Contacts.OfType<Staff>().Where( c => c.ContactGUID == guid ) as ObjectQuery<Staff>;
            query.MergeOption = MergeOption.NoTracking;
            // Returns null when no staff has that GUID.
            Staff staff = query.FirstOrDefault();
            return staff != null ? staff.OldID : ( int? )null;
        }

        public string GetDoctorFavoriteItemsByGuid( Guid guid ) {
            // Null when no staff member has that GUID or the favourites value is null;
            // GetPracnetMedicareItems splits this text on commas.
            return CoreContext.Contacts.OfType<Staff>().Where( c => c.ContactGUID == guid ).Select( x => x.FavoriteItems ).FirstOrDefault<string>();
        }

        public int? GetBusinessOldIDByGuid( Guid? businessGUID ) {
            Business business = null;
            // BusinessList queries the database once here; Count and First then run over that
            // list. Null when no business matches or its OldID is null.
            IEnumerable<Business> query =
                from b in BusinessList
                where b.BusinessGUID == businessGUID
                select b;

            if( query.Count() > 0 ) {
                business = query.First();
            }

            if( business == null ) {
                return null;
            }
            return business.OldID;
        }

        public int? GetBusinessOldIDByProviderNum( string providerNum ) {
            // Goes provider number, then location, then business; null at any missing step.
            Business business = GetBusinessByProviderNum( providerNum );
            if( business != null ) {
                return business.OldID;
            }
            return null;
        }

        public Business GetBusinessByProviderNum(string providerNum) {
            Business business = null;
            // Uses the first location with that provider number, then looks up its business among
            // non-deleted businesses.
            Location location = GetLocationByProviderNum(providerNum);
            if (location != null && location.BusinessGUID != null) {
                IEnumerable<Business> query =
                    from b in BusinessList
                    where b.BusinessGUID == location.BusinessGUID
                    select b;

                if (query.Count() > 0) {
                    business = query.First();
                }
            }

            return business;
        }

        #endregion Old Australia data migration

        #region Address

        public string GetState( string postcode, string suburb ) {
            int ps;
            string state = string.Empty;
            // The postcode must parse as an integer, otherwise an empty string is returned without
            // querying; "30a0" gives "". A short-lived context keeps the lookup out of the shared
            // CommonContext.
            if( int.TryParse( postcode, out ps ) ) {
                using( CommonContext ctx = new CommonContext() ) {
                    PostCode pc = ctx.PostCodes.Where( p => p.Postcode == ps && p.Suburb == suburb ).FirstOrDefault();
                    if( pc != null ) {
                        state = pc.State;
                    }
                }
            }

            return state;
        }

        public string GetSuburb( string postcode ) {
            int ps;
            string subrub = string.Empty;
            // Returns the suburb of the first row for that postcode, so a postcode shared by
            // several suburbs gives whichever the database returns first.
            if( int.TryParse( postcode, out ps ) ) {
                using( CommonContext ctx = new CommonContext() ) {
                    PostCode pc = ctx.PostCodes.Where( p => p.Postcode == ps ).FirstOrDefault();
                    if( pc != null ) {
                        subrub = pc.Suburb;
                    }
                }
            }

            return subrub;
        }

        #endregion Address

        #region SMS

        /// <summary>
        /// Static, so the value is shared by every instance and survives ReloadData.
        /// </summary>
        public static SMSMediaClass SMSProvider { get; set; }

        /// <summary>
        /// Creates a message marked successful with a new GUID and saves it at once; SaveChanges on
        /// CommonContext also writes any other pending changes in it. With no patientGUID the
        /// PatientGUID property keeps its default.
        /// </summary>
        public SMSMessage SaveSMS( string aPhone, string aMessage, byte aDirection, Guid objectGuid, Guid? patientGUID, string type ) {
            SMSMessage sms = new SMSMessage();
            sms.SMSGUID = Guid.NewGuid();
            sms.CreatedDate = DateTime.Now;
            sms.Timestamp = DateTime.Now;
            if( patientGUID != null ) {
                sms.PatientGUID = patientGUID.Value;
            }
            sms.Phone = aPhone;
            sms.Message = aMessage;
            sms.Direction = aDirection;
            sms.ObjectGUID = objectGuid;
            sms.ObjectType = type;
            sms.Success = true;
            sms.Timestamp = DateTime.Now;

            CommonContext.AddToSMSMessages( sms );
            CommonContext.SaveChanges();
            return sms;
        }

        /// <summary>
        /// Unlike SaveSMS no SMSGUID is set; the ID returned is the value the entity holds after
        /// SaveChanges.
        /// </summary>
        public int SaveFromOutSide( string aPhone, string aMessage, byte aDirection, Guid objectGuid, Guid? patientGUID, string type ) {
            SMSMessage sms = new SMSMessage();
            sms.CreatedDate = DateTime.Now;
            if( patientGUID != null ) {
                sms.PatientGUID = patientGUID.Value;
            }
            sms.Phone = aPhone;
            sms.Message = aMessage;
            sms.Direction = aDirection;
            sms.ObjectGUID = objectGuid;
            sms.ObjectType = type;
            sms.Success = true;
            sms.Timestamp = DateTime.Now;

            CommonContext.AddToSMSMessages( sms );
            CommonContext.SaveChanges();
            return sms.ID;
        }

        public void UpdateSMSStatus( int id, bool success ) {
            // A short-lived context loads the message and saves only when the status differs; an
            // unknown id does nothing.
            using( CommonContext ctx = new CommonContext() ) {
                SMSMessage sms = ctx.SMSMessages.Where( s => s.ID == id ).FirstOrDefault();
                if( sms != null && sms.Success != success ) {
                    sms.Success = success;
                    ctx.SaveChanges();
                }
            }
        }

        public List<SMSMessage> GetSMSReplies( Guid guid ) {
            // Collects the IDs of Direction 0 messages tied to guid, then returns Direction 1
            // messages whose ReplyTo is one of them, newest first. Returns null when there are no
            // Direction 0 messages, but an empty list when there are some with no replies.
            List<int> reids = CommonContext.SMSMessages.Where( s => s.ObjectGUID == guid && s.Direction == ( byte )0 ).Select( s => s.ID ).ToList();
            if( reids.Count > 0 ) {
                ObjectQuery<SMSMessage> query = CommonContext.SMSMessages.Where( s => s.ReplyTo != null && reids.Contains( s.ReplyTo.Value ) && s.Direction == ( byte )1 ) as ObjectQuery<SMSMessage>;
                query.MergeOption = MergeOption.NoTracking;
                return query.OrderByDescending( x => x.Timestamp ).ToList();
            }
            return null;
        }

        public SMSMessage GetSMSReply( Guid guid, Guid? smsGuid ) {
            // Finds the newest reply in the same way as GetSMSReplies, but returns null when it is
            // the message already identified by smsGuid. Example: newest reply R1 with smsGuid R1
            // gives null; a newer R2 is returned.
            List<int> reids = CommonContext.SMSMessages.Where( s => s.ObjectGUID == guid && s.Direction == ( byte )0 ).Select( s => s.ID ).ToList();
            if( reids.Count > 0 ) {
                ObjectQuery<SMSMessage> query = CommonContext.SMSMessages.Where( s => s.ReplyTo != null && reids.Contains( s.ReplyTo.Value ) && s.Direction == ( byte )1 ) as ObjectQuery<SMSMessage>;
                query.MergeOption = MergeOption.NoTracking;
                SMSMessage sms = query.OrderByDescending( x => x.Timestamp ).FirstOrDefault();
                if( sms != null && sms.SMSGUID != smsGuid ) {
                    return sms;
                }
            }
            return null;
        }

        public void UpdateSMS(SMSMessage sms) {
            // Attaching a detached message and marking it Modified flags every property as
            // changed, so the whole row is written.
            if (sms.EntityState ==  EntityState.Detached) {
                CommonContext.Attach(sms);
                CommonContext.ObjectStateManager.ChangeObjectState(sms, EntityState.Modified);
            }

            // A tracked message that is Unchanged is not saved; saving CommonContext also writes
            // its other pending changes.
            if (sms.EntityState == EntityState.Modified) {
                CommonContext.SaveChanges();
            }
        }

        #endregion SMS

        public string GenerateUsageReportHTML( DateTime dtFrom, DateTime dtTo ) {
            // Usage rows come from the CalculateUsage store function, ordered by Application; the
            // header row and one row per record share the same column widths.
            List<UsageReport> lstUsageReport = CommonContext.CalculateUsage( dtFrom, dtTo ).OrderBy( us => us.Application ).ToList();
            StringWriter html = new StringWriter();

            Table tb = new Table();
            tb.Attributes.Add( "border", "2" );
            TableRow row = new TableRow();
            TableCell colCompany = new TableCell();
            colCompany.Text = "Application";
            colCompany.Width = 100;
            row.Cells.AddAt( 0, colCompany );
            colCompany = new TableCell();
            colCompany.Text = "User Name";
            colCompany.Width = 150;
            row.Cells.AddAt( 1, colCompany );
            colCompany = new TableCell();
            colCompany.Text = "Staff";
            colCompany.Width = 200;
            row.Cells.AddAt( 2, colCompany );
            colCompany = new TableCell();
            colCompany.Text = "Usage";
            colCompany.Width = 100;
            row.Cells.AddAt( 3, colCompany );
            tb.Rows.Add( row );

            foreach( UsageReport ur in lstUsageReport ) {
                row = new TableRow();
                TableCell colDays = new TableCell();

                colDays.Text = ur.Application;
                colDays.Width = 100;
                row.Cells.AddAt( 0, colDays );

                colDays = new TableCell();
                colDays.Text = ur.Login_name;
                colDays.Width = 150;
                row.Cells.AddAt( 1, colDays );

                colDays = new TableCell();
                colDays.Text = string.Format( "{0} {1}", ur.FirstName, ur.SurName ).Trim();
                colDays.Width = 200;
                row.Cells.AddAt( 2, colDays );

                colDays = new TableCell();
                // UsageTime divided by 60, shown with one decimal place; 90 gives "1.5".
                colDays.Text = ( ur.UsageTime.Value / 60f ).ToString( "0.0" );
                colDays.Width = 100;
                row.Cells.AddAt( 3, colDays );

                tb.Rows.Add( row );
            }

            using( HtmlTextWriter htmlWriter = new HtmlTextWriter( html ) ) {
                // The writer tracks opened tags and each RenderEndTag closes the latest one; the
                // styles go in the head, then the heading, business names, table and footer.
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Html );
                /* Section for <head> tag - with some style sheet data */
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Head );

                htmlWriter.AddAttribute( HtmlTextWriterAttribute.Type, "text/css" );
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Style );
                htmlWriter.Write( "body {margin-left: 20px; font-family: segoe ui, tahoma, sans-serif;}\n" );
                htmlWriter.Write( "h1 {color: #f00; text-align: center;}\n" );
                htmlWriter.Write( "td {padding-right: 10px;}" );
                htmlWriter.RenderEndTag();

                htmlWriter.RenderEndTag();
                /* Section for <head> tag - with some style sheet data */

                /* Section for <body> tag */
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.H3 );
                htmlWriter.Write( string.Format("Usage Report from {0} to {1} at:", dtFrom.ToShortDateString(), dtTo.ToShortDateString()) );
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );
                // Each business name comes from a fresh BusinessList query.
                foreach( Business bu in BusinessList ) {
                    htmlWriter.RenderBeginTag( HtmlTextWriterTag.H6 );
                    htmlWriter.Write( bu.Name );
                    htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );
                }
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );

                tb.RenderControl( htmlWriter );
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );
                htmlWriter.RenderBeginTag( HtmlTextWriterTag.Br );
                htmlWriter.Write( "**This report is auto-genearted by Medinet**" );

                htmlWriter.RenderEndTag();
                /* Section for </body> tag */

                htmlWriter.RenderEndTag();
            }

            return html.ToString();
        }

        public void UsageReport( DateTime dtFrom, DateTime dtTo ) {
            // Builds the report HTML and sends it as the body of one message; the subject names
            // the first non-deleted business, or nothing when there is none.
            string temp = GenerateUsageReportHTML( dtFrom, dtTo );
            //sendMail usageReport
            MailMessage msg = new MailMessage();
            SmtpClient mailClient = new SmtpClient( "smtp.gmail.com" );
            Business b = BusinessList.FirstOrDefault();
            msg.From = new MailAddress( "report@mailer.example" );
            msg.To.Add( "usage@reports.example" );
            msg.Subject = "Usage Report From " + ( b != null ? b.Name : string.Empty );
            msg.IsBodyHtml = true;
            msg.Body = temp;
            mailClient.Port = 587;
            // The mail account is read from the host's settings, not kept in the code.
            mailClient.Credentials = new NetworkCredential( ConfigurationManager.AppSettings["UsageReportSmtpUser"], ConfigurationManager.AppSettings["UsageReportSmtpPassword"] );
            mailClient.EnableSsl = true;
            // Send is synchronous and its exceptions reach the caller; nothing is retried.
            mailClient.Send( msg );
        }

        #region Saved Document

        /// <summary>
        /// Folder that scheduled email attachments are copied into; it must be set before an
        /// attachment is scheduled, since a null path makes CreateDirectory throw.
        /// </summary>
        public string DocumentFolder { get; set; }

        #endregion Saved Document

        /// <summary>
        /// Create scheduled email from email object supplied by other
        /// forms such as frmAppointmentBook.
        /// </summary>
        /// <param name="email">EmailObj</param>
        /// <returns>True or False depend on saving</returns>
        public bool SaveScheduledEmail( EmailObj email ) {
            EmailScheduler scheduler = new EmailScheduler();
            // GlobalInfo.UserInfo must not be null; the doctor is taken from GlobalInfo.Staff when
            // one is set.
            scheduler.CreatedGUID = GlobalInfo.UserInfo.UserID;
            scheduler.CreatedDate = DateTime.Now;
            if( GlobalInfo.Staff != null ) {
                scheduler.DoctorGUID = GlobalInfo.Staff.ContactGUID;
            }
            if( email.PatientGUID != null ) {
                scheduler.PatientGUID = email.PatientGUID.Value;
            }
            scheduler.PatientName = email.PatientName;
            scheduler.IsBodyHTML = email.IsBodyHTML;
            scheduler.ToAddress = email.ToEmail;
            scheduler.CC = email.CC;
            scheduler.BCC = email.BCC;
            scheduler.Subject = email.Subject;
            scheduler.Body = email.Body;
            scheduler.ScheduleDate = email.ScheduleDate;
            scheduler.SenderParams = email.SenderInfo;

            // No SendDate means the email is still to be sent; only then are attachments copied.
            if( email.SendDate == null ) {
                if( email.ScheduleDate != null && email.AttachedFile != null ) {

                    string savedFile = "";
                    // Each path in the semicolon-separated list that exists is copied into
                    // DocumentFolder with overwrite, so two files with the same name from
                    // different folders end as one. Missing files are dropped. Example:
                    // "a.pdf;b.pdf" with b missing stores only the copied a.pdf path.
                    foreach( string file in email.AttachedFile.Split( ';' ) ) {
                        if( File.Exists( file ) ) {
                            if( !Directory.Exists( DocumentFolder ) ) {
                                Directory.CreateDirectory( DocumentFolder );
                            }
                            string fileSaved = Path.Combine( DocumentFolder, Path.GetFileName( file ) );
                            File.Copy( file, fileSaved, true );
                            savedFile += fileSaved + ";";
                        }
                    }
                    scheduler.AttachedFile = savedFile.TrimEnd( ';' );
                }
            } else {
                // An email already attempted is recorded as a failed try or as sent, depending on
                // FailToSend.
                if( email.FailToSend ) {
                    scheduler.LastTryDate = email.SendDate;
                } else {
                    scheduler.SentDate = email.SendDate;
                }
            }

            // Only the save is inside the try; file copy errors reach the caller. Save errors show
            // a message box and return false.
            try {
                using( CommonContext ctx = new CommonContext() ) {
                    ctx.EmailSchedulers.AddObject( scheduler );
                    ctx.SaveChanges();
                    return true;
                }
            } catch( Exception ex ) {
                System.Windows.Forms.MessageBox.Show( "Error saving scheduled email. " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
                return false;
            }
        }

        /// <summary>
        /// Get scheduled email that needed sent now, if it has been sent
        /// before, return false.
        /// </summary>
        /// <param name="maxRetry">Max retry allowed</param>
        /// <returns>List of email needed sent</returns>
        public List<EmailScheduler> GetEmailNeedSend( int maxRetry ) {
            // Unsent, scheduled emails whose RetryCount is below maxRetry and whose ScheduleDate
            // falls on today's date; DateDiff counts day boundaries crossed. Example: maxRetry 3
            // keeps RetryCount 0 to 2; scheduled at 09:00 today gives 0 and is kept, yesterday
            // gives 1 and is not. Results stay tracked in CommonContext.
            return CommonContext.EmailSchedulers.Where( c => c.SentDate == null && c.ScheduleDate != null && c.RetryCount < maxRetry && SqlFunctions.DateDiff( "day", c.ScheduleDate, DateTime.Now ) == 0 ).ToList();
        }

        public bool SaveSMSScheduler( string mobile, string message, DateTime? scheduleDate, Guid? patientGUID = null, string patientName = null, bool failToSend = false ) {
            SMSScheduler scheduler = new SMSScheduler();
            scheduler.CreatedGUID = GlobalInfo.UserInfo.UserID;
            scheduler.CreatedDate = DateTime.Now;
            scheduler.Mobile = mobile;
            scheduler.Message = message;
            // With a schedule date the SMS waits to be sent; without one it is recorded as already
            // sent now or as a failed try now.
            if( scheduleDate != null ) {
                scheduler.ScheduleDate = scheduleDate;
            } else {
                if( failToSend ) {
                    scheduler.LastTryDate = DateTime.Now;
                } else {
                    scheduler.SentDate = DateTime.Now;
                }
            }
            if( GlobalInfo.Staff != null ) {
                scheduler.DoctorGUID = GlobalInfo.Staff.ContactGUID;
            }
            scheduler.PatientGUID = patientGUID;
            scheduler.PatientName = patientName;
            // Saved through a short-lived context; errors show a message box and return false.
            try {
                using( CommonContext ctx = new CommonContext() ) {
                    ctx.SMSSchedulers.AddObject( scheduler );
                    ctx.SaveChanges();
                    return true;
                }
            } catch( Exception ex ) {
                System.Windows.Forms.MessageBox.Show( "Error saving scheduled SMS. " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
                return false;
            }
        }

        public List<SMSScheduler> GetSMSNeedSend( int maxRetry ) {
            // Same due rule as GetEmailNeedSend, applied to SMS schedules.
            return CommonContext.SMSSchedulers.Where( c => c.SentDate == null && c.ScheduleDate != null && c.RetryCount < maxRetry && SqlFunctions.DateDiff( "day", c.ScheduleDate, DateTime.Now ) == 0 ).ToList();
        }

        //Update waiting room detail for screen saver
        public void SaveWaitingRoom(WaitRoomBusiView waitingRoom) {
            try {
                // ExecuteStoreCommand turns {0}, {1} and {2} into command parameters. Every row
                // with that Service is updated; a null MedicalRemoved is written as 0 and a null
                // Warning as an empty string. Errors are swallowed.
                string strQuery = "Update [dbo].[WaitRoom] set [MedicalRemoved]= {0},[Warning]= {1} Where [Service] = {2}";
                CommonContext.ExecuteStoreCommand(strQuery, waitingRoom.MedicalRemoved == true ? 1 : 0, waitingRoom.Warning ?? string.Empty, waitingRoom.Service);
            } catch (Exception ) {
            }
        }

        public Patient GetPatientByUrNo(int urNo) {
            // First patient with that UR number, tracked by CoreContext, or null.
            return CoreContext.Contacts.OfType<Patient>().Where(c => c.UR_NO == urNo).FirstOrDefault();
        }

        public Patient GetPatientByExternalId( string externalId ) {
            // First patient with that external id, tracked by CoreContext, or null.
            return CoreContext.Contacts.OfType<Patient>().Where( c => c.ExternalId == externalId ).FirstOrDefault();
        }

        #endregion Save

        #region Fields 

        /// <summary>
        /// Holds the last list built by BusinessList or BusinessListReload.
        /// </summary>
        private List<Business> _businessList;

        /// <summary>
        /// Loading all exising Define Staff or Doctors in the clinic
        /// </summary>
        private List<Staff> _staffList;

        /// <summary>
        /// Cache for GetPracnetMedicareItems; its FavoriteItem flags are changed in place on each
        /// favourites load.
        /// </summary>
        private IList<PracnetMedicareItemView> _pracnetMedicareItems;

        /// <summary>
        /// Lock shared by Instance and ReloadData.
        /// </summary>
        private static object _syncRoot = new object();

        #endregion Fields

    }
}
