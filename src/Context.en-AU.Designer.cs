using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class CoreEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new CoreEntities object using the connection string found in the 'CoreEntities' section of the application configuration file.
        /// </summary>
        public CoreEntities() : base("name=CoreEntities", "CoreEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CoreEntities object.
        /// </summary>
        public CoreEntities(string connectionString) : base(connectionString, "CoreEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CoreEntities object.
        /// </summary>
        public CoreEntities(EntityConnection connection) : base(connection, "CoreEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Contact> Contacts
        {
            get
            {
                if ((_Contacts == null))
                {
                    _Contacts = base.CreateObjectSet<Contact>("Contacts");
                }
                return _Contacts;
            }
        }
        private ObjectSet<Contact> _Contacts;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Location> Locations
        {
            get
            {
                if ((_Locations == null))
                {
                    _Locations = base.CreateObjectSet<Location>("Locations");
                }
                return _Locations;
            }
        }
        private ObjectSet<Location> _Locations;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Relative> Relatives
        {
            get
            {
                if ((_Relatives == null))
                {
                    _Relatives = base.CreateObjectSet<Relative>("Relatives");
                }
                return _Relatives;
            }
        }
        private ObjectSet<Relative> _Relatives;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<CardDetail> CardDetails
        {
            get
            {
                if ((_CardDetails == null))
                {
                    _CardDetails = base.CreateObjectSet<CardDetail>("CardDetails");
                }
                return _CardDetails;
            }
        }
        private ObjectSet<CardDetail> _CardDetails;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RecallObj> RecallObjs
        {
            get
            {
                if ((_RecallObjs == null))
                {
                    _RecallObjs = base.CreateObjectSet<RecallObj>("RecallObjs");
                }
                return _RecallObjs;
            }
        }
        private ObjectSet<RecallObj> _RecallObjs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ReferralDetail> ReferralDetails
        {
            get
            {
                if ((_ReferralDetails == null))
                {
                    _ReferralDetails = base.CreateObjectSet<ReferralDetail>("ReferralDetails");
                }
                return _ReferralDetails;
            }
        }
        private ObjectSet<ReferralDetail> _ReferralDetails;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<UserDefinedField> UserDefinedFields
        {
            get
            {
                if ((_UserDefinedFields == null))
                {
                    _UserDefinedFields = base.CreateObjectSet<UserDefinedField>("UserDefinedFields");
                }
                return _UserDefinedFields;
            }
        }
        private ObjectSet<UserDefinedField> _UserDefinedFields;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<WorkCoverTACClaim> WorkCoverTACClaims
        {
            get
            {
                if ((_WorkCoverTACClaims == null))
                {
                    _WorkCoverTACClaims = base.CreateObjectSet<WorkCoverTACClaim>("WorkCoverTACClaims");
                }
                return _WorkCoverTACClaims;
            }
        }
        private ObjectSet<WorkCoverTACClaim> _WorkCoverTACClaims;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ContactAddress> ContactAddresses
        {
            get
            {
                if ((_ContactAddresses == null))
                {
                    _ContactAddresses = base.CreateObjectSet<ContactAddress>("ContactAddresses");
                }
                return _ContactAddresses;
            }
        }
        private ObjectSet<ContactAddress> _ContactAddresses;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BankAccount> BankAccounts
        {
            get
            {
                if ((_BankAccounts == null))
                {
                    _BankAccounts = base.CreateObjectSet<BankAccount>("BankAccounts");
                }
                return _BankAccounts;
            }
        }
        private ObjectSet<BankAccount> _BankAccounts;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Reminder> Reminders
        {
            get
            {
                if ((_Reminders == null))
                {
                    _Reminders = base.CreateObjectSet<Reminder>("Reminders");
                }
                return _Reminders;
            }
        }
        private ObjectSet<Reminder> _Reminders;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Log> Logs
        {
            get
            {
                if ((_Logs == null))
                {
                    _Logs = base.CreateObjectSet<Log>("Logs");
                }
                return _Logs;
            }
        }
        private ObjectSet<Log> _Logs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ContactEx> ContactExes
        {
            get
            {
                if ((_ContactExes == null))
                {
                    _ContactExes = base.CreateObjectSet<ContactEx>("ContactExes");
                }
                return _ContactExes;
            }
        }
        private ObjectSet<ContactEx> _ContactExes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Appointment> Appointments
        {
            get
            {
                if ((_Appointments == null))
                {
                    _Appointments = base.CreateObjectSet<Appointment>("Appointments");
                }
                return _Appointments;
            }
        }
        private ObjectSet<Appointment> _Appointments;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppointmentType> AppointmentTypes
        {
            get
            {
                if ((_AppointmentTypes == null))
                {
                    _AppointmentTypes = base.CreateObjectSet<AppointmentType>("AppointmentTypes");
                }
                return _AppointmentTypes;
            }
        }
        private ObjectSet<AppointmentType> _AppointmentTypes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppointmentScheduleDetail> AppointmentScheduleDetails
        {
            get
            {
                if ((_AppointmentScheduleDetails == null))
                {
                    _AppointmentScheduleDetails = base.CreateObjectSet<AppointmentScheduleDetail>("AppointmentScheduleDetails");
                }
                return _AppointmentScheduleDetails;
            }
        }
        private ObjectSet<AppointmentScheduleDetail> _AppointmentScheduleDetails;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppointmentSchedule> AppointmentSchedules
        {
            get
            {
                if ((_AppointmentSchedules == null))
                {
                    _AppointmentSchedules = base.CreateObjectSet<AppointmentSchedule>("AppointmentSchedules");
                }
                return _AppointmentSchedules;
            }
        }
        private ObjectSet<AppointmentSchedule> _AppointmentSchedules;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Visit> Visits
        {
            get
            {
                if ((_Visits == null))
                {
                    _Visits = base.CreateObjectSet<Visit>("Visits");
                }
                return _Visits;
            }
        }
        private ObjectSet<Visit> _Visits;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<MessageSent> MessageSents
        {
            get
            {
                if ((_MessageSents == null))
                {
                    _MessageSents = base.CreateObjectSet<MessageSent>("MessageSents");
                }
                return _MessageSents;
            }
        }
        private ObjectSet<MessageSent> _MessageSents;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TMessage> TMESSAGES
        {
            get
            {
                if ((_TMESSAGES == null))
                {
                    _TMESSAGES = base.CreateObjectSet<TMessage>("TMESSAGES");
                }
                return _TMESSAGES;
            }
        }
        private ObjectSet<TMessage> _TMESSAGES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PreviousOccupation> PreviousOccupations
        {
            get
            {
                if ((_PreviousOccupations == null))
                {
                    _PreviousOccupations = base.CreateObjectSet<PreviousOccupation>("PreviousOccupations");
                }
                return _PreviousOccupations;
            }
        }
        private ObjectSet<PreviousOccupation> _PreviousOccupations;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<QuickPatientInfoView> QuickPatientInfoViews
        {
            get
            {
                if ((_QuickPatientInfoViews == null))
                {
                    _QuickPatientInfoViews = base.CreateObjectSet<QuickPatientInfoView>("QuickPatientInfoViews");
                }
                return _QuickPatientInfoViews;
            }
        }
        private ObjectSet<QuickPatientInfoView> _QuickPatientInfoViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppointmentView> AppointmentViews
        {
            get
            {
                if ((_AppointmentViews == null))
                {
                    _AppointmentViews = base.CreateObjectSet<AppointmentView>("AppointmentViews");
                }
                return _AppointmentViews;
            }
        }
        private ObjectSet<AppointmentView> _AppointmentViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AbaDoc> AbaDocs
        {
            get
            {
                if ((_AbaDocs == null))
                {
                    _AbaDocs = base.CreateObjectSet<AbaDoc>("AbaDocs");
                }
                return _AbaDocs;
            }
        }
        private ObjectSet<AbaDoc> _AbaDocs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AbaDocLinkFile> AbaDocLinkFiles
        {
            get
            {
                if ((_AbaDocLinkFiles == null))
                {
                    _AbaDocLinkFiles = base.CreateObjectSet<AbaDocLinkFile>("AbaDocLinkFiles");
                }
                return _AbaDocLinkFiles;
            }
        }
        private ObjectSet<AbaDocLinkFile> _AbaDocLinkFiles;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DoctorPatientRight> DoctorPatientRights
        {
            get
            {
                if ((_DoctorPatientRights == null))
                {
                    _DoctorPatientRights = base.CreateObjectSet<DoctorPatientRight>("DoctorPatientRights");
                }
                return _DoctorPatientRights;
            }
        }
        private ObjectSet<DoctorPatientRight> _DoctorPatientRights;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RefDocConfig> RefDocConfigs
        {
            get
            {
                if ((_RefDocConfigs == null))
                {
                    _RefDocConfigs = base.CreateObjectSet<RefDocConfig>("RefDocConfigs");
                }
                return _RefDocConfigs;
            }
        }
        private ObjectSet<RefDocConfig> _RefDocConfigs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<FileInfoCore> FileInfoSet
        {
            get
            {
                if ((_FileInfoSet == null))
                {
                    _FileInfoSet = base.CreateObjectSet<FileInfoCore>("FileInfoSet");
                }
                return _FileInfoSet;
            }
        }
        private ObjectSet<FileInfoCore> _FileInfoSet;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppointmentStatus> AppointmentStatuss
        {
            get
            {
                if ((_AppointmentStatuss == null))
                {
                    _AppointmentStatuss = base.CreateObjectSet<AppointmentStatus>("AppointmentStatuss");
                }
                return _AppointmentStatuss;
            }
        }
        private ObjectSet<AppointmentStatus> _AppointmentStatuss;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Recurrence> Recurrences
        {
            get
            {
                if ((_Recurrences == null))
                {
                    _Recurrences = base.CreateObjectSet<Recurrence>("Recurrences");
                }
                return _Recurrences;
            }
        }
        private ObjectSet<Recurrence> _Recurrences;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LinkingContactView> LinkingContactViews
        {
            get
            {
                if ((_LinkingContactViews == null))
                {
                    _LinkingContactViews = base.CreateObjectSet<LinkingContactView>("LinkingContactViews");
                }
                return _LinkingContactViews;
            }
        }
        private ObjectSet<LinkingContactView> _LinkingContactViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LinkingDoctorLocationView> LinkingDoctorLocationViews
        {
            get
            {
                if ((_LinkingDoctorLocationViews == null))
                {
                    _LinkingDoctorLocationViews = base.CreateObjectSet<LinkingDoctorLocationView>("LinkingDoctorLocationViews");
                }
                return _LinkingDoctorLocationViews;
            }
        }
        private ObjectSet<LinkingDoctorLocationView> _LinkingDoctorLocationViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PPMonitorNotification> PPMonitorNotifications
        {
            get
            {
                if ((_PPMonitorNotifications == null))
                {
                    _PPMonitorNotifications = base.CreateObjectSet<PPMonitorNotification>("PPMonitorNotifications");
                }
                return _PPMonitorNotifications;
            }
        }
        private ObjectSet<PPMonitorNotification> _PPMonitorNotifications;
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Contacts EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContacts(Contact contact)
        {
            base.AddObject("Contacts", contact);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Locations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLocations(Location location)
        {
            base.AddObject("Locations", location);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Relatives EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRelatives(Relative relative)
        {
            base.AddObject("Relatives", relative);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the CardDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCardDetails(CardDetail cardDetail)
        {
            base.AddObject("CardDetails", cardDetail);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the RecallObjs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRecallObjs(RecallObj recallObj)
        {
            base.AddObject("RecallObjs", recallObj);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ReferralDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReferralDetails(ReferralDetail referralDetail)
        {
            base.AddObject("ReferralDetails", referralDetail);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the UserDefinedFields EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserDefinedFields(UserDefinedField userDefinedField)
        {
            base.AddObject("UserDefinedFields", userDefinedField);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkCoverTACClaims EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkCoverTACClaims(WorkCoverTACClaim workCoverTACClaim)
        {
            base.AddObject("WorkCoverTACClaims", workCoverTACClaim);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ContactAddresses EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContactAddresses(ContactAddress contactAddress)
        {
            base.AddObject("ContactAddresses", contactAddress);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the BankAccounts EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBankAccounts(BankAccount bankAccount)
        {
            base.AddObject("BankAccounts", bankAccount);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Reminders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReminders(Reminder reminder)
        {
            base.AddObject("Reminders", reminder);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Logs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogs(Log log)
        {
            base.AddObject("Logs", log);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ContactExes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContactExes(ContactEx contactEx)
        {
            base.AddObject("ContactExes", contactEx);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Appointments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointments(Appointment appointment)
        {
            base.AddObject("Appointments", appointment);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AppointmentTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointmentTypes(AppointmentType appointmentType)
        {
            base.AddObject("AppointmentTypes", appointmentType);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AppointmentScheduleDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointmentScheduleDetails(AppointmentScheduleDetail appointmentScheduleDetail)
        {
            base.AddObject("AppointmentScheduleDetails", appointmentScheduleDetail);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AppointmentSchedules EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointmentSchedules(AppointmentSchedule appointmentSchedule)
        {
            base.AddObject("AppointmentSchedules", appointmentSchedule);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Visits EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVisits(Visit visit)
        {
            base.AddObject("Visits", visit);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the MessageSents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMessageSents(MessageSent messageSent)
        {
            base.AddObject("MessageSents", messageSent);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the TMESSAGES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTMESSAGES(TMessage tMessage)
        {
            base.AddObject("TMESSAGES", tMessage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the PreviousOccupations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPreviousOccupations(PreviousOccupation previousOccupation)
        {
            base.AddObject("PreviousOccupations", previousOccupation);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the QuickPatientInfoViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuickPatientInfoViews(QuickPatientInfoView quickPatientInfoView)
        {
            base.AddObject("QuickPatientInfoViews", quickPatientInfoView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AppointmentViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointmentViews(AppointmentView appointmentView)
        {
            base.AddObject("AppointmentViews", appointmentView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AbaDocs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAbaDocs(AbaDoc abaDoc)
        {
            base.AddObject("AbaDocs", abaDoc);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AbaDocLinkFiles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAbaDocLinkFiles(AbaDocLinkFile abaDocLinkFile)
        {
            base.AddObject("AbaDocLinkFiles", abaDocLinkFile);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the DoctorPatientRights EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDoctorPatientRights(DoctorPatientRight doctorPatientRight)
        {
            base.AddObject("DoctorPatientRights", doctorPatientRight);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the RefDocConfigs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRefDocConfigs(RefDocConfig refDocConfig)
        {
            base.AddObject("RefDocConfigs", refDocConfig);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the FileInfoSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFileInfoSet(FileInfoCore fileInfoCore)
        {
            base.AddObject("FileInfoSet", fileInfoCore);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AppointmentStatuss EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointmentStatuss(AppointmentStatus appointmentStatus)
        {
            base.AddObject("AppointmentStatuss", appointmentStatus);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Recurrences EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRecurrences(Recurrence recurrence)
        {
            base.AddObject("Recurrences", recurrence);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the LinkingContactViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLinkingContactViews(LinkingContactView linkingContactView)
        {
            base.AddObject("LinkingContactViews", linkingContactView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the LinkingDoctorLocationViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLinkingDoctorLocationViews(LinkingDoctorLocationView linkingDoctorLocationView)
        {
            base.AddObject("LinkingDoctorLocationViews", linkingDoctorLocationView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the PPMonitorNotifications EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPPMonitorNotifications(PPMonitorNotification pPMonitorNotification)
        {
            base.AddObject("PPMonitorNotifications", pPMonitorNotification);
        }

        #endregion

        #region Function Imports
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="sQLpattern">No Metadata Documentation available.</param>
        /// <param name="userDefinedField">No Metadata Documentation available.</param>
        /// <param name="doctorGUID">No Metadata Documentation available.</param>
        /// <param name="whereTreated">No Metadata Documentation available.</param>
        /// <param name="itemGroup">No Metadata Documentation available.</param>
        /// <param name="seenFrom">No Metadata Documentation available.</param>
        /// <param name="seenTo">No Metadata Documentation available.</param>
        /// <param name="item">No Metadata Documentation available.</param>
        /// <param name="itemIncld">No Metadata Documentation available.</param>
        /// <param name="item1">No Metadata Documentation available.</param>
        /// <param name="item1Incld">No Metadata Documentation available.</param>
        public ObjectResult<SearchPatientResult> SearchPatient(string sQLpattern, string userDefinedField, string doctorGUID, string whereTreated, string itemGroup, string seenFrom, string seenTo, string item, Nullable<bool> itemIncld, string item1, Nullable<bool> item1Incld)
        {
            ObjectParameter sQLpatternParameter;
            if ((sQLpattern != null))
            {
                sQLpatternParameter = new ObjectParameter("SQLpattern", sQLpattern);
            }
            else
            {
                sQLpatternParameter = new ObjectParameter("SQLpattern", typeof(string));
            }
    
            ObjectParameter userDefinedFieldParameter;
            if ((userDefinedField != null))
            {
                userDefinedFieldParameter = new ObjectParameter("UserDefinedField", userDefinedField);
            }
            else
            {
                userDefinedFieldParameter = new ObjectParameter("UserDefinedField", typeof(string));
            }
    
            ObjectParameter doctorGUIDParameter;
            if ((doctorGUID != null))
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", doctorGUID);
            }
            else
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", typeof(string));
            }
    
            ObjectParameter whereTreatedParameter;
            if ((whereTreated != null))
            {
                whereTreatedParameter = new ObjectParameter("WhereTreated", whereTreated);
            }
            else
            {
                whereTreatedParameter = new ObjectParameter("WhereTreated", typeof(string));
            }
    
            ObjectParameter itemGroupParameter;
            if ((itemGroup != null))
            {
                itemGroupParameter = new ObjectParameter("ItemGroup", itemGroup);
            }
            else
            {
                itemGroupParameter = new ObjectParameter("ItemGroup", typeof(string));
            }
    
            ObjectParameter seenFromParameter;
            if ((seenFrom != null))
            {
                seenFromParameter = new ObjectParameter("SeenFrom", seenFrom);
            }
            else
            {
                seenFromParameter = new ObjectParameter("SeenFrom", typeof(string));
            }
    
            ObjectParameter seenToParameter;
            if ((seenTo != null))
            {
                seenToParameter = new ObjectParameter("SeenTo", seenTo);
            }
            else
            {
                seenToParameter = new ObjectParameter("SeenTo", typeof(string));
            }
    
            ObjectParameter itemParameter;
            if ((item != null))
            {
                itemParameter = new ObjectParameter("Item", item);
            }
            else
            {
                itemParameter = new ObjectParameter("Item", typeof(string));
            }
    
            ObjectParameter itemIncldParameter;
            if (itemIncld.HasValue)
            {
                itemIncldParameter = new ObjectParameter("ItemIncld", itemIncld);
            }
            else
            {
                itemIncldParameter = new ObjectParameter("ItemIncld", typeof(bool));
            }
    
            ObjectParameter item1Parameter;
            if ((item1 != null))
            {
                item1Parameter = new ObjectParameter("Item1", item1);
            }
            else
            {
                item1Parameter = new ObjectParameter("Item1", typeof(string));
            }
    
            ObjectParameter item1InccldParameter;
            if (item1Incld.HasValue)
            {
                item1InccldParameter = new ObjectParameter("Item1Incld", item1Incld);
            }
            else
            {
                item1InccldParameter = new ObjectParameter("Item1Incld", typeof(bool));
            }

            return base.ExecuteFunction<SearchPatientResult>("SearchPatient", sQLpatternParameter, userDefinedFieldParameter, doctorGUIDParameter, whereTreatedParameter, itemGroupParameter, seenFromParameter, seenToParameter, itemParameter, itemIncldParameter, item1Parameter, item1InccldParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<PatientDemographic> PatientDemographicSum(string param)
        {
            ObjectParameter paramParameter;
            if ((param != null))
            {
                paramParameter = new ObjectParameter("param", param);
            }
            else
            {
                paramParameter = new ObjectParameter("param", typeof(string));
            }

            return base.ExecuteFunction<PatientDemographic>("PatientDemographicSum", paramParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<FileResult> SearchFile(Nullable<global::System.Guid> doctorGUID, string searchCondition)
        {
            ObjectParameter doctorGUIDParameter;
            if (doctorGUID.HasValue)
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", doctorGUID);
            }
            else
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", typeof(global::System.Guid));
            }

            ObjectParameter searchConditionParameter;
            if (searchCondition != null)
            {
                searchConditionParameter = new ObjectParameter("SearchCondition", searchCondition);
            }
            else
            {
                searchConditionParameter = new ObjectParameter("SearchCondition", typeof(string));
            }

            return base.ExecuteFunction<FileResult>("SearchFile", doctorGUIDParameter, searchConditionParameter);
        }

        #endregion

    }

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AbaDoc")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AbaDoc : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AbaDoc object.
        /// </summary>
        /// <param name="abaDocGUID">Initial value of the AbaDocGUID property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        public static AbaDoc CreateAbaDoc(global::System.Guid abaDocGUID, global::System.String title)
        {
            AbaDoc abaDoc = new AbaDoc();
            abaDoc.AbaDocGUID = abaDocGUID;
            abaDoc.Title = title;
            return abaDoc;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid AbaDocGUID
        {
            get
            {
                return _AbaDocGUID;
            }
            set
            {
                if (_AbaDocGUID != value)
                {
                    OnAbaDocGUIDChanging(value);
                    ReportPropertyChanging("AbaDocGUID");
                    _AbaDocGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AbaDocGUID");
                    OnAbaDocGUIDChanged();
                }
            }
        }
        private global::System.Guid _AbaDocGUID;
        partial void OnAbaDocGUIDChanging(global::System.Guid value);
        partial void OnAbaDocGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Content
        {
            get
            {
                return _Content;
            }
            set
            {
                OnContentChanging(value);
                ReportPropertyChanging("Content");
                _Content = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Content");
                OnContentChanged();
            }
        }
        private global::System.String _Content;
        partial void OnContentChanging(global::System.String value);
        partial void OnContentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Setting
        {
            get
            {
                return _Setting;
            }
            set
            {
                OnSettingChanging(value);
                ReportPropertyChanging("Setting");
                _Setting = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Setting");
                OnSettingChanged();
            }
        }
        private global::System.String _Setting;
        partial void OnSettingChanging(global::System.String value);
        partial void OnSettingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
        partial void OnCreatedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnCreatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                OnUpdatedGUIDChanging(value);
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
                OnUpdatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        partial void OnUpdatedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnUpdatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "AbaDocAbaDocLinkFile", "AbaDocLinkFile")]
        public EntityCollection<AbaDocLinkFile> Files
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AbaDocLinkFile>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDocLinkFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AbaDocLinkFile>("Talmevik.Core.Model.AbaDocAbaDocLinkFile", "AbaDocLinkFile", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
