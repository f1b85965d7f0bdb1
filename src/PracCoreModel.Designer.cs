using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "ReferenceUrl")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class ReferenceUrl : EntityObject
    {
        public static ReferenceUrl CreateReferenceUrl(Guid urlGUID, string url)
        {
            ReferenceUrl referenceUrl = new ReferenceUrl();
            referenceUrl.UrlGUID = urlGUID;
            referenceUrl.Url = url;
            return referenceUrl;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Guid UrlGUID
        {
            get { return _UrlGUID; }
            set
            {
                if (_UrlGUID != value)
                {
                    ReportPropertyChanging("UrlGUID");
                    _UrlGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UrlGUID");
                }
            }
        }
        private Guid _UrlGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Url
        {
            get { return _Url; }
            set
            {
                ReportPropertyChanging("Url");
                _Url = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Url");
            }
        }
        private string _Url;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private string _Note;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Category
        {
            get { return _Category; }
            set
            {
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Category");
            }
        }
        private string _Category;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<DateTime> _CreatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> CreatedGUID
        {
            get { return _CreatedGUID; }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<Guid> _CreatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<DateTime> _UpdatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> UpdatedGUID
        {
            get { return _UpdatedGUID; }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<Guid> _UpdatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> DeletedDate
        {
            get { return _DeletedDate; }
            set
            {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<DateTime> _DeletedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> DeletedGUID
        {
            get { return _DeletedGUID; }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<Guid> _DeletedGUID;
    }

    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "RefUpDownConfig")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class RefUpDownConfig : EntityObject
    {
        public static RefUpDownConfig CreateRefUpDownConfig(Guid cONFIG_GUID)
        {
            RefUpDownConfig refUpDownConfig = new RefUpDownConfig();
            refUpDownConfig.CONFIG_GUID = cONFIG_GUID;
            return refUpDownConfig;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Guid CONFIG_GUID
        {
            get { return _CONFIG_GUID; }
            set
            {
                if (_CONFIG_GUID != value)
                {
                    ReportPropertyChanging("CONFIG_GUID");
                    _CONFIG_GUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CONFIG_GUID");
                }
            }
        }
        private Guid _CONFIG_GUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string DESCRIPTION
        {
            get { return _DESCRIPTION; }
            set
            {
                ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
            }
        }
        private string _DESCRIPTION;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string IMPORT_DIRECTORY
        {
            get { return _IMPORT_DIRECTORY; }
            set
            {
                ReportPropertyChanging("IMPORT_DIRECTORY");
                _IMPORT_DIRECTORY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IMPORT_DIRECTORY");
            }
        }
        private string _IMPORT_DIRECTORY;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string UPLOAD_DIRECTORY
        {
            get { return _UPLOAD_DIRECTORY; }
            set
            {
                ReportPropertyChanging("UPLOAD_DIRECTORY");
                _UPLOAD_DIRECTORY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UPLOAD_DIRECTORY");
            }
        }
        private string _UPLOAD_DIRECTORY;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> ENABLED
        {
            get { return _ENABLED; }
            set
            {
                ReportPropertyChanging("ENABLED");
                _ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
            }
        }
        private Nullable<bool> _ENABLED;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> SDI_ENABLED
        {
            get { return _SDI_ENABLED; }
            set
            {
                ReportPropertyChanging("SDI_ENABLED");
                _SDI_ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDI_ENABLED");
            }
        }
        private Nullable<bool> _SDI_ENABLED;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> GENERATE_ACK
        {
            get { return _GENERATE_ACK; }
            set
            {
                ReportPropertyChanging("GENERATE_ACK");
                _GENERATE_ACK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GENERATE_ACK");
            }
        }
        private Nullable<bool> _GENERATE_ACK;
    }

    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "ReminderReason")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class ReminderReason : EntityObject
    {
        public static ReminderReason CreateReminderReason(string reason)
        {
            ReminderReason reminderReason = new ReminderReason();
            reminderReason.Reason = reason;
            return reminderReason;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public string Reason
        {
            get { return _Reason; }
            set
            {
                if (_Reason != value)
                {
                    ReportPropertyChanging("Reason");
                    _Reason = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Reason");
                }
            }
        }
        private string _Reason;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Text
        {
            get { return _Text; }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text");
            }
        }
        private string _Text;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> List_Order
        {
            get { return _List_Order; }
            set
            {
                ReportPropertyChanging("List_Order");
                _List_Order = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("List_Order");
            }
        }
        private Nullable<short> _List_Order;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Letter
        {
            get { return _Letter; }
            set
            {
                ReportPropertyChanging("Letter");
                _Letter = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Letter");
            }
        }
        private string _Letter;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> Interval
        {
            get { return _Interval; }
            set
            {
                ReportPropertyChanging("Interval");
                _Interval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Interval");
            }
        }
        private Nullable<short> _Interval;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<byte> IntervalType
        {
            get { return _IntervalType; }
            set
            {
                ReportPropertyChanging("IntervalType");
                _IntervalType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntervalType");
            }
        }
        private Nullable<byte> _IntervalType;
    }

    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "ReminderReasonBase")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [KnownTypeAttribute(typeof(RecallReason))]
    [KnownTypeAttribute(typeof(ReminderReasonEx))]
    public abstract class ReminderReasonBase : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Guid GUID
        {
            get { return _GUID; }
            set
            {
                if (_GUID != value)
                {
                    ReportPropertyChanging("GUID");
                    _GUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GUID");
                }
            }
        }
        private Guid _GUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Reason
        {
            get { return _Reason; }
            set
            {
                ReportPropertyChanging("Reason");
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
            }
        }
        private string _Reason;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Text
        {
            get { return _Text; }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text");
            }
        }
        private string _Text;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> ListOrder
        {
            get { return _ListOrder; }
            set
            {
                ReportPropertyChanging("ListOrder");
                _ListOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ListOrder");
            }
        }
        private Nullable<short> _ListOrder = 0;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Letter
        {
            get { return _Letter; }
            set
            {
                ReportPropertyChanging("Letter");
                _Letter = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Letter");
            }
        }
        private string _Letter;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> CreatedGUID
        {
            get { return _CreatedGUID; }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<Guid> _CreatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> UpdatedGUID
        {
            get { return _UpdatedGUID; }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<Guid> _UpdatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private DateTime _CreatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<DateTime> _UpdatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> DeletedGUID
        {
            get { return _DeletedGUID; }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<Guid> _DeletedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> DeletedDate
        {
            get { return _DeletedDate; }
            set
            {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<DateTime> _DeletedDate;
    }

    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "ReminderReasonEx")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class ReminderReasonEx : ReminderReasonBase
    {
        public static ReminderReasonEx CreateReminderReasonEx(Guid gUID, DateTime createdDate)
        {
            ReminderReasonEx reminderReasonEx = new ReminderReasonEx();
            reminderReasonEx.GUID = gUID;
            reminderReasonEx.CreatedDate = createdDate;
            return reminderReasonEx;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> Interval
        {
            get { return _Interval; }
            set
            {
                ReportPropertyChanging("Interval");
                _Interval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Interval");
            }
        }
        private Nullable<short> _Interval;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<byte> IntervalType
        {
            get { return _IntervalType; }
            set
            {
                ReportPropertyChanging("IntervalType");
                _IntervalType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntervalType");
            }
        }
        private Nullable<byte> _IntervalType;
    }

    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "ScheduleType")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class ScheduleType : EntityObject
    {
        public static ScheduleType CreateScheduleType(int id, string name, bool notUsed, bool isSystem)
        {
            ScheduleType scheduleType = new ScheduleType();
            scheduleType.Id = id;
            scheduleType.Name = name;
            scheduleType.NotUsed = notUsed;
            scheduleType.IsSystem = isSystem;
            return scheduleType;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<Guid> DefaultPayerGUID
        {
            get { return _DefaultPayerGUID; }
            set
            {
                ReportPropertyChanging("DefaultPayerGUID");
                _DefaultPayerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPayerGUID");
                OnDefaultPayerGUIDChanged();
            }
        }
        private Nullable<Guid> _DefaultPayerGUID;
        partial void OnDefaultPayerGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> DefaultFeeRate
        {
            get { return _DefaultFeeRate; }
            set
            {
                ReportPropertyChanging("DefaultFeeRate");
                _DefaultFeeRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultFeeRate");
            }
        }
        private Nullable<int> _DefaultFeeRate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> ListOrder
        {
            get { return _ListOrder; }
            set
            {
                ReportPropertyChanging("ListOrder");
                _ListOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ListOrder");
            }
        }
        private Nullable<int> _ListOrder;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool NotUsed
        {
            get { return _NotUsed; }
            set
            {
                ReportPropertyChanging("NotUsed");
                _NotUsed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NotUsed");
            }
        }
        private bool _NotUsed;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool IsSystem
        {
            get { return _IsSystem; }
            set
            {
                ReportPropertyChanging("IsSystem");
                _IsSystem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystem");
            }
        }
        private bool _IsSystem;
    }
}
