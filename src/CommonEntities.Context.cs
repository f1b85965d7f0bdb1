using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Object context over the "CommonEntities" entity container. Every entity set name and
    /// function import name used below must match that container in the model, or the call fails at
    /// run time.
    /// </summary>
    public class CommonEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// The "name=" form reads the connection string called CommonEntities from the application
        /// configuration file. The second argument makes CommonEntities the default container, so
        /// entity set names need no container prefix.
        /// </summary>
        public CommonEntities()
            : base("name=CommonEntities", "CommonEntities")
        {
            // With lazy loading on, reading a navigation property queries the database on first
            // access. The context must still be open and not disposed when that happens, or the
            // access throws.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a full entity connection string, including the model metadata, rather than a
        /// configuration entry name.
        /// </summary>
        public CommonEntities(string connectionString)
            : base(connectionString, "CommonEntities")
        {
            // Lazy loading is turned on here too, so entities behave the same whichever
            // constructor built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The caller owns the supplied connection, and it must carry the model metadata for this
        /// container.
        /// </summary>
        public CommonEntities(EntityConnection connection)
            : base(connection, "CommonEntities")
        {
            // Lazy loading is set the same way as in the other constructors.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ReminderReason> Reminder_Reasons
        {
            get
            {
                // The set is created on first access and then reused for the life of the context.
                // As a result, every caller works against the same tracked set.
                if ((_Reminder_Reasons == null))
                {
                    // "Reminder_Reasons" is the entity set name in the model and is spelled
                    // differently from the CLR type ReminderReason. Renaming one without the other
                    // breaks the mapping.
                    _Reminder_Reasons = base.CreateObjectSet<ReminderReason>("Reminder_Reasons");
                }
                return _Reminder_Reasons;
            }
        }
        private ObjectSet<ReminderReason> _Reminder_Reasons;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SMSTemplate> SMSTemplates
        {
            get
            {
                if ((_SMSTemplates == null))
                {
                    _SMSTemplates = base.CreateObjectSet<SMSTemplate>("SMSTemplates");
                }
                return _SMSTemplates;
            }
        }
        private ObjectSet<SMSTemplate> _SMSTemplates;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BusinessAddress> BusinessAddresses
        {
            get
            {
                if ((_BusinessAddresses == null))
                {
                    _BusinessAddresses = base.CreateObjectSet<BusinessAddress>("BusinessAddresses");
                }
                return _BusinessAddresses;
            }
        }
        private ObjectSet<BusinessAddress> _BusinessAddresses;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Business> Businesses
        {
            get
            {
                if ((_Businesses == null))
                {
                    _Businesses = base.CreateObjectSet<Business>("Businesses");
                }
                return _Businesses;
            }
        }
        private ObjectSet<Business> _Businesses;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<CardType> CardTypes
        {
            get
            {
                if ((_CardTypes == null))
                {
                    _CardTypes = base.CreateObjectSet<CardType>("CardTypes");
                }
                return _CardTypes;
            }
        }
        private ObjectSet<CardType> _CardTypes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<CustomizeReport> CustomizeReports
        {
            get
            {
                if ((_CustomizeReports == null))
                {
                    _CustomizeReports = base.CreateObjectSet<CustomizeReport>("CustomizeReports");
                }
                return _CustomizeReports;
            }
        }
        private ObjectSet<CustomizeReport> _CustomizeReports;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LetterHead> LetterHeads
        {
            get
            {
                if ((_LetterHeads == null))
                {
                    _LetterHeads = base.CreateObjectSet<LetterHead>("LetterHeads");
                }
                return _LetterHeads;
            }
        }
        private ObjectSet<LetterHead> _LetterHeads;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PostCode> PostCodes
        {
            get
            {
                if ((_PostCodes == null))
                {
                    _PostCodes = base.CreateObjectSet<PostCode>("PostCodes");
                }
                return _PostCodes;
            }
        }
        private ObjectSet<PostCode> _PostCodes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Item> Items
        {
            get
            {
                if ((_Items == null))
                {
                    _Items = base.CreateObjectSet<Item>("Items");
                }
                return _Items;
            }
        }
        private ObjectSet<Item> _Items;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<FreeText> FreeTexts
        {
            get
            {
                if ((_FreeTexts == null))
                {
                    _FreeTexts = base.CreateObjectSet<FreeText>("FreeTexts");
                }
                return _FreeTexts;
            }
        }
        private ObjectSet<FreeText> _FreeTexts;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DuplicatedPatient> DuplicatedPatients
        {
            get
            {
                if ((_DuplicatedPatients == null))
                {
                    _DuplicatedPatients = base.CreateObjectSet<DuplicatedPatient>("DuplicatedPatients");
                }
                return _DuplicatedPatients;
            }
        }
        private ObjectSet<DuplicatedPatient> _DuplicatedPatients;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<WaitRoomBusiViewCore> WaitRoomBusiViewCores
        {
            get
            {
                if ((_WaitRoomBusiViewCores == null))
                {
                    // These view-backed sets are exposed like tables. Whether their rows can be
                    // saved depends on the store mapping, not on this class.
                    _WaitRoomBusiViewCores = base.CreateObjectSet<WaitRoomBusiViewCore>("WaitRoomBusiViewCores");
                }
                return _WaitRoomBusiViewCores;
            }
        }
        private ObjectSet<WaitRoomBusiViewCore> _WaitRoomBusiViewCores;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<WaitRoomBusiView> WaitRoomBusiViews
        {
            get
            {
                if ((_WaitRoomBusiViews == null))
                {
                    _WaitRoomBusiViews = base.CreateObjectSet<WaitRoomBusiView>("WaitRoomBusiViews");
                }
                return _WaitRoomBusiViews;
            }
        }
        private ObjectSet<WaitRoomBusiView> _WaitRoomBusiViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TypingListView> TypingListViews
        {
            get
            {
                if ((_TypingListViews == null))
                {
                    _TypingListViews = base.CreateObjectSet<TypingListView>("TypingListViews");
                }
                return _TypingListViews;
            }
        }
        private ObjectSet<TypingListView> _TypingListViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ReferenceUrl> ReferenceUrls
        {
            get
            {
                if ((_ReferenceUrls == null))
                {
                    _ReferenceUrls = base.CreateObjectSet<ReferenceUrl>("ReferenceUrls");
                }
                return _ReferenceUrls;
            }
        }
        private ObjectSet<ReferenceUrl> _ReferenceUrls;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SMSMessage> SMSMessages
        {
            get
            {
                if ((_SMSMessages == null))
                {
                    _SMSMessages = base.CreateObjectSet<SMSMessage>("SMSMessages");
                }
                return _SMSMessages;
            }
        }
        private ObjectSet<SMSMessage> _SMSMessages;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BenefitSchedule> BenefitSchedules
        {
            get
            {
                if ((_BenefitSchedules == null))
                {
                    _BenefitSchedules = base.CreateObjectSet<BenefitSchedule>("BenefitSchedules");
                }
                return _BenefitSchedules;
            }
        }
        private ObjectSet<BenefitSchedule> _BenefitSchedules;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Usage> Usages
        {
            get
            {
                if ((_Usages == null))
                {
                    _Usages = base.CreateObjectSet<Usage>("Usages");
                }
                return _Usages;
            }
        }
        private ObjectSet<Usage> _Usages;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EmailScheduler> EmailSchedulers
        {
            get
            {
                if ((_EmailSchedulers == null))
                {
                    _EmailSchedulers = base.CreateObjectSet<EmailScheduler>("EmailSchedulers");
                }
                return _EmailSchedulers;
            }
        }
        private ObjectSet<EmailScheduler> _EmailSchedulers;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SMSScheduler> SMSSchedulers
        {
            get
            {
                if ((_SMSSchedulers == null))
                {
                    _SMSSchedulers = base.CreateObjectSet<SMSScheduler>("SMSSchedulers");
                }
                return _SMSSchedulers;
            }
        }
        private ObjectSet<SMSScheduler> _SMSSchedulers;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DailyNote> DailyNote
        {
            get
            {
                if ((_DailyNote == null))
                {
                    // The entity set here is named in the singular, "DailyNote", unlike the plural
                    // names of the other sets, and must stay that way to match the model.
                    _DailyNote = base.CreateObjectSet<DailyNote>("DailyNote");
                }
                return _DailyNote;
            }
        }
        private ObjectSet<DailyNote> _DailyNote;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PatientSumOwedView> PatientSumOwedViews
        {
            get
            {
                if ((_PatientSumOwedViews == null))
                {
                    // PatientSumOwedViews is backed by a view, like the other view sets, so its
                    // mapping governs whether changes can be saved.
                    _PatientSumOwedViews = base.CreateObjectSet<PatientSumOwedView>("PatientSumOwedViews");
                }
                return _PatientSumOwedViews;
            }
        }
        private ObjectSet<PatientSumOwedView> _PatientSumOwedViews;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BenefitScheduleList> Benefit_Schedule_Lists
        {
            get
            {
                if ((_Benefit_Schedule_Lists == null))
                {
                    // The underscored set name "Benefit_Schedule_Lists" comes from the model, not
                    // from the type name BenefitScheduleList.
                    _Benefit_Schedule_Lists = base.CreateObjectSet<BenefitScheduleList>("Benefit_Schedule_Lists");
                }
                return _Benefit_Schedule_Lists;
            }
        }
        private ObjectSet<BenefitScheduleList> _Benefit_Schedule_Lists;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ScheduleType> ScheduleTypes
        {
            get
            {
                if ((_ScheduleTypes == null))
                {
                    _ScheduleTypes = base.CreateObjectSet<ScheduleType>("ScheduleTypes");
                }
                return _ScheduleTypes;
            }
        }
        private ObjectSet<ScheduleType> _ScheduleTypes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PrintForm> PrintForms
        {
            get
            {
                if ((_PrintForms == null))
                {
                    _PrintForms = base.CreateObjectSet<PrintForm>("PrintForms");
                }
                return _PrintForms;
            }
        }
        private ObjectSet<PrintForm> _PrintForms;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RefUpDownConfig> RefUpDownConfigs
        {
            get
            {
                if ((_RefUpDownConfigs == null))
                {
                    _RefUpDownConfigs = base.CreateObjectSet<RefUpDownConfig>("RefUpDownConfigs");
                }
                return _RefUpDownConfigs;
            }
        }
        private ObjectSet<RefUpDownConfig> _RefUpDownConfigs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Hospital> Hospitals
        {
            get
            {
                if ((_Hospitals == null))
                {
                    _Hospitals = base.CreateObjectSet<Hospital>("Hospitals");
                }
                return _Hospitals;
            }
        }
        private ObjectSet<Hospital> _Hospitals;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LetterCustomField> LetterCustomFields
        {
            get
            {
                if ((_LetterCustomFields == null))
                {
                    _LetterCustomFields = base.CreateObjectSet<LetterCustomField>("LetterCustomFields");
                }
                return _LetterCustomFields;
            }
        }
        private ObjectSet<LetterCustomField> _LetterCustomFields;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<CommentCore> CommentCores
        {
            get
            {
                if ((_CommentCores == null))
                {
                    _CommentCores = base.CreateObjectSet<CommentCore>("CommentCores");
                }
                return _CommentCores;
            }
        }
        private ObjectSet<CommentCore> _CommentCores;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ReminderReasonBase> ReminderReasonBases
        {
            get
            {
                if ((_ReminderReasonBases == null))
                {
                    _ReminderReasonBases = base.CreateObjectSet<ReminderReasonBase>("ReminderReasonBases");
                }
                return _ReminderReasonBases;
            }
        }
        private ObjectSet<ReminderReasonBase> _ReminderReasonBases;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Reminder_Reasons EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReminder_Reasons(ReminderReason reminderReason)
        {
            // AddObject only marks the entity as Added in the state manager. Nothing reaches the
            // database until SaveChanges is called on this context. The string must name an
            // existing entity set.
            base.AddObject("Reminder_Reasons", reminderReason);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the SMSTemplates EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSMSTemplates(SMSTemplate sMSTemplate)
        {
            base.AddObject("SMSTemplates", sMSTemplate);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the BusinessAddresses EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBusinessAddresses(BusinessAddress businessAddress)
        {
            base.AddObject("BusinessAddresses", businessAddress);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Businesses EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBusinesses(Business business)
        {
            base.AddObject("Businesses", business);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the CardTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCardTypes(CardType cardType)
        {
            base.AddObject("CardTypes", cardType);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the CustomizeReports EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCustomizeReports(CustomizeReport customizeReport)
        {
            base.AddObject("CustomizeReports", customizeReport);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the LetterHeads EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLetterHeads(LetterHead letterHead)
        {
            base.AddObject("LetterHeads", letterHead);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the PostCodes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPostCodes(PostCode postCode)
        {
            base.AddObject("PostCodes", postCode);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Items EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItems(Item item)
        {
            base.AddObject("Items", item);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the FreeTexts EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFreeTexts(FreeText freeText)
        {
            base.AddObject("FreeTexts", freeText);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the DuplicatedPatients EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDuplicatedPatients(DuplicatedPatient duplicatedPatient)
        {
            // Adding the same instance twice, or one already attached to another context, makes
            // AddObject throw.
            base.AddObject("DuplicatedPatients", duplicatedPatient);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the WaitRoomBusiViewCores EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWaitRoomBusiViewCores(WaitRoomBusiViewCore waitRoomBusiViewCore)
        {
            base.AddObject("WaitRoomBusiViewCores", waitRoomBusiViewCore);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the WaitRoomBusiViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWaitRoomBusiViews(WaitRoomBusiView waitRoomBusiView)
        {
            base.AddObject("WaitRoomBusiViews", waitRoomBusiView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the TypingListViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTypingListViews(TypingListView typingListView)
        {
            base.AddObject("TypingListViews", typingListView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ReferenceUrls EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReferenceUrls(ReferenceUrl referenceUrl)
        {
            base.AddObject("ReferenceUrls", referenceUrl);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the SMSMessages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSMSMessages(SMSMessage sMSMessage)
        {
            base.AddObject("SMSMessages", sMSMessage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the BenefitSchedules EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBenefitSchedules(BenefitSchedule benefitSchedule)
        {
            base.AddObject("BenefitSchedules", benefitSchedule);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Usages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsages(Usage usage)
        {
            base.AddObject("Usages", usage);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the EmailSchedulers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEmailSchedulers(EmailScheduler emailScheduler)
        {
            base.AddObject("EmailSchedulers", emailScheduler);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the SMSSchedulers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSMSSchedulers(SMSScheduler sMSScheduler)
        {
            base.AddObject("SMSSchedulers", sMSScheduler);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the DailyNote EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDailyNote(DailyNote dailyNote)
        {
            base.AddObject("DailyNote", dailyNote);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the PatientSumOwedViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPatientSumOwedViews(PatientSumOwedView patientSumOwedView)
        {
            // AddObject only tracks this view entity as Added. Saving it works only if the mapping
            // lets this set be inserted.
            base.AddObject("PatientSumOwedViews", patientSumOwedView);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Benefit_Schedule_Lists EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBenefit_Schedule_Lists(BenefitScheduleList benefitScheduleList)
        {
            base.AddObject("Benefit_Schedule_Lists", benefitScheduleList);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ScheduleTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToScheduleTypes(ScheduleType scheduleType)
        {
            base.AddObject("ScheduleTypes", scheduleType);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the PrintForms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPrintForms(PrintForm printForm)
        {
            base.AddObject("PrintForms", printForm);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the RefUpDownConfigs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRefUpDownConfigs(RefUpDownConfig refUpDownConfig)
        {
            base.AddObject("RefUpDownConfigs", refUpDownConfig);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Hospitals EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToHospitals(Hospital hospital)
        {
            base.AddObject("Hospitals", hospital);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the LetterCustomFields EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLetterCustomFields(LetterCustomField letterCustomField)
        {
            base.AddObject("LetterCustomFields", letterCustomField);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the CommentCores EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCommentCores(CommentCore commentCore)
        {
            base.AddObject("CommentCores", commentCore);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the ReminderReasonBases EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReminderReasonBases(ReminderReasonBase reminderReasonBase)
        {
            base.AddObject("ReminderReasonBases", reminderReasonBase);
        }

        #endregion
    
        #region Function Imports
        /// <summary>
        /// Deprecated Method for executing the defined Function Import object based on the FunctionImportMapping element in the mapping file.  Please consider using the new strongly-typed ExecuteFunction overload instead.
        /// </summary>
        public ObjectResult<UsageReport> CalculateUsage(Nullable<global::System.DateTime> dtFrom, Nullable<global::System.DateTime> dtTo)
        {
            // A null argument becomes a parameter declared with a type but no value, so the
            // routine receives a database null. The type must be given because there is no value
            // to infer it from.
            ObjectParameter dtFromParameter;
            if (dtFrom.HasValue)
            {
                dtFromParameter = new ObjectParameter("dtFrom", dtFrom);
            }
            else
            {
                dtFromParameter = new ObjectParameter("dtFrom", typeof(global::System.DateTime));
            }
    
            ObjectParameter dtToParameter;
            if (dtTo.HasValue)
            {
                // The parameter names "dtFrom" and "dtTo" must match the function import parameter
                // names exactly, including case.
                dtToParameter = new ObjectParameter("dtTo", dtTo);
            }
            else
            {
                dtToParameter = new ObjectParameter("dtTo", typeof(global::System.DateTime));
            }
    
            // The ObjectResult runs the routine as soon as ExecuteFunction is called and can be
            // enumerated only once. Materialise it, for example with ToList, if it must be read
            // twice.
            return base.ExecuteFunction<UsageReport>("CalculateUsage", dtFromParameter, dtToParameter);
        }
        /// <summary>
        /// Deprecated Method for executing the defined Function Import object based on the FunctionImportMapping element in the mapping file.  Please consider using the new strongly-typed ExecuteFunction overload instead.
        /// </summary>
        public ObjectResult<GetItemPricesResult> GetItemPrices(Nullable<int> feeRateId, Nullable<global::System.DateTime> serviceDate, string itemCode)
        {
            // How a null FeeRateId, ServiceDate or ItemCode is treated, for example as "any",
            // depends on the routine itself.
            ObjectParameter feeRateIdParameter;
            if (feeRateId.HasValue)
            {
                feeRateIdParameter = new ObjectParameter("FeeRateId", feeRateId);
            }
            else
            {
                feeRateIdParameter = new ObjectParameter("FeeRateId", typeof(int));
            }
    
            ObjectParameter serviceDateParameter;
            if (serviceDate.HasValue)
            {
                serviceDateParameter = new ObjectParameter("ServiceDate", serviceDate);
            }
            else
            {
                serviceDateParameter = new ObjectParameter("ServiceDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter itemCodeParameter;
            // Strings are tested against null only. An empty string is passed as an empty value,
            // not as a database null.
            if (itemCode != null)
            {
                itemCodeParameter = new ObjectParameter("ItemCode", itemCode);
            }
            else
            {
                itemCodeParameter = new ObjectParameter("ItemCode", typeof(string));
            }
    
            // Rows come back as GetItemPricesResult, a complex type. They are not tracked by the
            // context.
            return base.ExecuteFunction<GetItemPricesResult>("GetItemPrices", feeRateIdParameter, serviceDateParameter, itemCodeParameter);
        }
        /// <summary>
        /// Deprecated Method for executing the defined Function Import object based on the FunctionImportMapping element in the mapping file.  Please consider using the new strongly-typed ExecuteFunction overload instead.
        /// </summary>
        public ObjectResult<ImmunisationGuidResult> AddImmunisation(Nullable<global::System.DateTime> dateTime, string type, string batch, Nullable<byte> sequence, string site_code, string comment, string hic_code, Nullable<global::System.DateTime> createdDate, Nullable<global::System.Guid> patientGUID, Nullable<global::System.Guid> doctorGUID, Nullable<global::System.Guid> createdGUID, string consentProvider)
        {
            // Each of the twelve arguments maps one to one onto a named parameter. Nullable values
            // and null strings become typed database nulls, following the same pattern as
            // CalculateUsage.
            ObjectParameter dateTimeParameter;
            if (dateTime.HasValue)
            {
                dateTimeParameter = new ObjectParameter("DateTime", dateTime);
            }
            else
            {
                dateTimeParameter = new ObjectParameter("DateTime", typeof(global::System.DateTime));
            }
    
            ObjectParameter typeParameter;
            if (type != null)
            {
                typeParameter = new ObjectParameter("Type", type);
            }
            else
            {
                typeParameter = new ObjectParameter("Type", typeof(string));
            }
    
            ObjectParameter batchParameter;
            if (batch != null)
            {
                batchParameter = new ObjectParameter("Batch", batch);
            }
            else
            {
                batchParameter = new ObjectParameter("Batch", typeof(string));
            }
    
            ObjectParameter sequenceParameter;
            if (sequence.HasValue)
            {
                // Sequence is a byte, so it only holds values from 0 to 255. Larger numbers cannot
                // be passed through this signature.
                sequenceParameter = new ObjectParameter("Sequence", sequence);
            }
            else
            {
                sequenceParameter = new ObjectParameter("Sequence", typeof(byte));
            }
    
            ObjectParameter site_codeParameter;
            if (site_code != null)
            {
                // The names "Site_code" and "Hic_code" keep the underscored spelling the function
                // import declares.
                site_codeParameter = new ObjectParameter("Site_code", site_code);
            }
            else
            {
                site_codeParameter = new ObjectParameter("Site_code", typeof(string));
            }
    
            ObjectParameter commentParameter;
            if (comment != null)
            {
                commentParameter = new ObjectParameter("Comment", comment);
            }
            else
            {
                commentParameter = new ObjectParameter("Comment", typeof(string));
            }
    
            ObjectParameter hic_codeParameter;
            if (hic_code != null)
            {
                hic_codeParameter = new ObjectParameter("Hic_code", hic_code);
            }
            else
            {
                hic_codeParameter = new ObjectParameter("Hic_code", typeof(string));
            }
    
            ObjectParameter createdDateParameter;
            if (createdDate.HasValue)
            {
                createdDateParameter = new ObjectParameter("CreatedDate", createdDate);
            }
            else
            {
                createdDateParameter = new ObjectParameter("CreatedDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter patientGUIDParameter;
            // A null PatientGUID is sent as a database null, not as Guid.Empty. Any check that the
            // patient exists is left to the routine.
            if (patientGUID.HasValue)
            {
                patientGUIDParameter = new ObjectParameter("PatientGUID", patientGUID);
            }
            else
            {
                patientGUIDParameter = new ObjectParameter("PatientGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter doctorGUIDParameter;
            if (doctorGUID.HasValue)
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", doctorGUID);
            }
            else
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter createdGUIDParameter;
            if (createdGUID.HasValue)
            {
                createdGUIDParameter = new ObjectParameter("CreatedGUID", createdGUID);
            }
            else
            {
                createdGUIDParameter = new ObjectParameter("CreatedGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter consentProviderParameter;
            if (consentProvider != null)
            {
                consentProviderParameter = new ObjectParameter("ConsentProvider", consentProvider);
            }
            else
            {
                consentProviderParameter = new ObjectParameter("ConsentProvider", typeof(string));
            }
    
            // The parameter order follows the method signature. EF binds function parameters by
            // name, so the name strings, not the order, must match the import. The result is an
            // ImmunisationGuidResult sequence that can be read only once.
            return base.ExecuteFunction<ImmunisationGuidResult>("AddImmunisation", dateTimeParameter, typeParameter, batchParameter, sequenceParameter, site_codeParameter, commentParameter, hic_codeParameter, createdDateParameter, patientGUIDParameter, doctorGUIDParameter, createdGUIDParameter, consentProviderParameter);
        }
    
        /// <summary>
        /// Takes the same values as AddImmunisation plus ImmunisationGuid to pick the record, with
        /// Updated* in place of Created*. Returns the count that ExecuteFunction reports for the
        /// routine.
        /// </summary>
        public int UpdateImmunisation(Nullable<global::System.Guid> immunisationGuid, Nullable<global::System.DateTime> dateTime, string type, string batch, Nullable<byte> sequence, string site_code, string comment, string hic_code, Nullable<global::System.DateTime> updatedDate, Nullable<global::System.Guid> patientGUID, Nullable<global::System.Guid> doctorGUID, Nullable<global::System.Guid> updatedGUID, string consentProvider)
        {
            ObjectParameter immunisationGuidParameter;
            if (immunisationGuid.HasValue)
            {
                // A null ImmunisationGuid is still sent, as a database null. Which record, if any,
                // is then changed is decided by the routine.
                immunisationGuidParameter = new ObjectParameter("ImmunisationGuid", immunisationGuid);
            }
            else
            {
                immunisationGuidParameter = new ObjectParameter("ImmunisationGuid", typeof(global::System.Guid));
            }
    
            ObjectParameter dateTimeParameter;
            if (dateTime.HasValue)
            {
                dateTimeParameter = new ObjectParameter("DateTime", dateTime);
            }
            else
            {
                dateTimeParameter = new ObjectParameter("DateTime", typeof(global::System.DateTime));
            }
    
            ObjectParameter typeParameter;
            if (type != null)
            {
                typeParameter = new ObjectParameter("Type", type);
            }
            else
            {
                typeParameter = new ObjectParameter("Type", typeof(string));
            }
    
            ObjectParameter batchParameter;
            if (batch != null)
            {
                batchParameter = new ObjectParameter("Batch", batch);
            }
            else
            {
                batchParameter = new ObjectParameter("Batch", typeof(string));
            }
    
            ObjectParameter sequenceParameter;
            if (sequence.HasValue)
            {
                sequenceParameter = new ObjectParameter("Sequence", sequence);
            }
            else
            {
                sequenceParameter = new ObjectParameter("Sequence", typeof(byte));
            }
    
            ObjectParameter site_codeParameter;
            if (site_code != null)
            {
                site_codeParameter = new ObjectParameter("Site_code", site_code);
            }
            else
            {
                site_codeParameter = new ObjectParameter("Site_code", typeof(string));
            }
    
            ObjectParameter commentParameter;
            if (comment != null)
            {
                commentParameter = new ObjectParameter("Comment", comment);
            }
            else
            {
                commentParameter = new ObjectParameter("Comment", typeof(string));
            }
    
            ObjectParameter hic_codeParameter;
            if (hic_code != null)
            {
                hic_codeParameter = new ObjectParameter("Hic_code", hic_code);
            }
            else
            {
                hic_codeParameter = new ObjectParameter("Hic_code", typeof(string));
            }
    
            ObjectParameter updatedDateParameter;
            if (updatedDate.HasValue)
            {
                updatedDateParameter = new ObjectParameter("UpdatedDate", updatedDate);
            }
            else
            {
                updatedDateParameter = new ObjectParameter("UpdatedDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter patientGUIDParameter;
            if (patientGUID.HasValue)
            {
                patientGUIDParameter = new ObjectParameter("PatientGUID", patientGUID);
            }
            else
            {
                patientGUIDParameter = new ObjectParameter("PatientGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter doctorGUIDParameter;
            if (doctorGUID.HasValue)
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", doctorGUID);
            }
            else
            {
                doctorGUIDParameter = new ObjectParameter("DoctorGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter updatedGUIDParameter;
            if (updatedGUID.HasValue)
            {
                updatedGUIDParameter = new ObjectParameter("UpdatedGUID", updatedGUID);
            }
            else
            {
                updatedGUIDParameter = new ObjectParameter("UpdatedGUID", typeof(global::System.Guid));
            }
    
            ObjectParameter consentProviderParameter;
            if (consentProvider != null)
            {
                consentProviderParameter = new ObjectParameter("ConsentProvider", consentProvider);
            }
            else
            {
                consentProviderParameter = new ObjectParameter("ConsentProvider", typeof(string));
            }
    
            // The non-generic ExecuteFunction returns an int from the store command rather than
            // rows. Zero can mean no matching record, or the routine suppressing its row counts.
            return base.ExecuteFunction("UpdateImmunisation", immunisationGuidParameter, dateTimeParameter, typeParameter, batchParameter, sequenceParameter, site_codeParameter, commentParameter, hic_codeParameter, updatedDateParameter, patientGUIDParameter, doctorGUIDParameter, updatedGUIDParameter, consentProviderParameter);
        }
    
        /// <summary>
        /// Records who archived the immunisation and when. The routine performs the archive, so its
        /// effect on the row is defined there, not here.
        /// </summary>
        public int ArchiveImmunisation(Nullable<global::System.Guid> immunisationGuid, Nullable<global::System.Guid> deletedGuid, Nullable<global::System.DateTime> deletedDate)
        {
            ObjectParameter immunisationGuidParameter;
            if (immunisationGuid.HasValue)
            {
                immunisationGuidParameter = new ObjectParameter("ImmunisationGuid", immunisationGuid);
            }
            else
            {
                immunisationGuidParameter = new ObjectParameter("ImmunisationGuid", typeof(global::System.Guid));
            }
    
            ObjectParameter deletedGuidParameter;
            if (deletedGuid.HasValue)
            {
                deletedGuidParameter = new ObjectParameter("DeletedGuid", deletedGuid);
            }
            else
            {
                deletedGuidParameter = new ObjectParameter("DeletedGuid", typeof(global::System.Guid));
            }
    
            ObjectParameter deletedDateParameter;
            if (deletedDate.HasValue)
            {
                deletedDateParameter = new ObjectParameter("DeletedDate", deletedDate);
            }
            else
            {
                deletedDateParameter = new ObjectParameter("DeletedDate", typeof(global::System.DateTime));
            }
    
            // As with UpdateImmunisation, the returned int comes from the store command and is not
            // a success flag.
            return base.ExecuteFunction("ArchiveImmunisation", immunisationGuidParameter, deletedGuidParameter, deletedDateParameter);
        }

        #endregion
    }
    
}
