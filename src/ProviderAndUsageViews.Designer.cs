using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "ViewProvider")]
    [DataContract(IsReference = true)]
    public partial class ViewProvider : EntityObject
    {
        private Guid _LocationGUID;
        private Nullable<Guid> _DocStaffGUID;
        private string _Title;
        private string _FirstName;
        private string _SurName;
        private string _ProviderNum;
        private string _LSPNum;
        private string _SCPID;
        private Nullable<Guid> _BankAccountGUID;
        private Nullable<Guid> _BusinessAddressGUID;
        private Nullable<Guid> _LetterHeadGUID;
        private string _BSB;
        private string _BankAccount;
        private string _BankAccountNum;
        private string _B_StreetAddress;
        private string _B_Suburb;
        private string _B_State;
        private string _B_Postcode;
        private string _BusinessName;
        private Nullable<DateTime> _DeletedDate;
        private Nullable<DateTime> _DateArchived;
        private string _Branch;
        private Nullable<Guid> _PayeeProviderGUID;
        private Nullable<Guid> _DefaultLetterHeadGUID;
        private Nullable<byte> _AppointmentInterval;
        private Nullable<int> _GroupId;
        private Nullable<Guid> _BusinessGUID;
        private Nullable<bool> _Available;
        private Nullable<bool> _AvaiableForAppt;
        private Nullable<bool> _ClinicStaff;

        public static ViewProvider CreateViewProvider(Guid locationGUID)
        {
            ViewProvider viewProvider = new ViewProvider();
            viewProvider.LocationGUID = locationGUID;
            return viewProvider;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid LocationGUID
        {
            get { return _LocationGUID; }
            set
            {
                if (_LocationGUID != value)
                {
                    ReportPropertyChanging("LocationGUID");
                    _LocationGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocationGUID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> DocStaffGUID
        {
            get { return _DocStaffGUID; }
            set
            {
                ReportPropertyChanging("DocStaffGUID");
                _DocStaffGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DocStaffGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Title
        {
            get { return _Title; }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SurName
        {
            get { return _SurName; }
            set
            {
                ReportPropertyChanging("SurName");
                _SurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SurName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ProviderNum
        {
            get { return _ProviderNum; }
            set
            {
                ReportPropertyChanging("ProviderNum");
                _ProviderNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProviderNum");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LSPNum
        {
            get { return _LSPNum; }
            set
            {
                ReportPropertyChanging("LSPNum");
                _LSPNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LSPNum");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SCPID
        {
            get { return _SCPID; }
            set
            {
                ReportPropertyChanging("SCPID");
                _SCPID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SCPID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> BankAccountGUID
        {
            get { return _BankAccountGUID; }
            set
            {
                ReportPropertyChanging("BankAccountGUID");
                _BankAccountGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BankAccountGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> BusinessAddressGUID
        {
            get { return _BusinessAddressGUID; }
            set
            {
                ReportPropertyChanging("BusinessAddressGUID");
                _BusinessAddressGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessAddressGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> LetterHeadGUID
        {
            get { return _LetterHeadGUID; }
            set
            {
                ReportPropertyChanging("LetterHeadGUID");
                _LetterHeadGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LetterHeadGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BSB
        {
            get { return _BSB; }
            set
            {
                ReportPropertyChanging("BSB");
                _BSB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BSB");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BankAccount
        {
            get { return _BankAccount; }
            set
            {
                ReportPropertyChanging("BankAccount");
                _BankAccount = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BankAccount");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BankAccountNum
        {
            get { return _BankAccountNum; }
            set
            {
                ReportPropertyChanging("BankAccountNum");
                _BankAccountNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BankAccountNum");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string B_StreetAddress
        {
            get { return _B_StreetAddress; }
            set
            {
                ReportPropertyChanging("B_StreetAddress");
                _B_StreetAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("B_StreetAddress");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string B_Suburb
        {
            get { return _B_Suburb; }
            set
            {
                ReportPropertyChanging("B_Suburb");
                _B_Suburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("B_Suburb");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string B_State
        {
            get { return _B_State; }
            set
            {
                ReportPropertyChanging("B_State");
                _B_State = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("B_State");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string B_Postcode
        {
            get { return _B_Postcode; }
            set
            {
                ReportPropertyChanging("B_Postcode");
                _B_Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("B_Postcode");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BusinessName
        {
            get { return _BusinessName; }
            set
            {
                ReportPropertyChanging("BusinessName");
                _BusinessName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BusinessName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> DateArchived
        {
            get { return _DateArchived; }
            set
            {
                ReportPropertyChanging("DateArchived");
                _DateArchived = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateArchived");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Branch
        {
            get { return _Branch; }
            set
            {
                ReportPropertyChanging("Branch");
                _Branch = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Branch");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> PayeeProviderGUID
        {
            get { return _PayeeProviderGUID; }
            set
            {
                ReportPropertyChanging("PayeeProviderGUID");
                _PayeeProviderGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PayeeProviderGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> DefaultLetterHeadGUID
        {
            get { return _DefaultLetterHeadGUID; }
            set
            {
                ReportPropertyChanging("DefaultLetterHeadGUID");
                _DefaultLetterHeadGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultLetterHeadGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<byte> AppointmentInterval
        {
            get { return _AppointmentInterval; }
            set
            {
                ReportPropertyChanging("AppointmentInterval");
                _AppointmentInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AppointmentInterval");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> GroupId
        {
            get { return _GroupId; }
            set
            {
                ReportPropertyChanging("GroupId");
                _GroupId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupId");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> BusinessGUID
        {
            get { return _BusinessGUID; }
            set
            {
                ReportPropertyChanging("BusinessGUID");
                _BusinessGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> Available
        {
            get { return _Available; }
            set
            {
                ReportPropertyChanging("Available");
                _Available = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Available");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> AvaiableForAppt
        {
            get { return _AvaiableForAppt; }
            set
            {
                ReportPropertyChanging("AvaiableForAppt");
                _AvaiableForAppt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvaiableForAppt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> ClinicStaff
        {
            get { return _ClinicStaff; }
            set
            {
                ReportPropertyChanging("ClinicStaff");
                _ClinicStaff = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClinicStaff");
            }
        }
    }

    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "ViewUsage")]
    [DataContract(IsReference = true)]
    public partial class ViewUsage : EntityObject
    {
        private Guid _UsageGUID;
        private string _Application;
        private string _Computer;
        private Guid _UserGUID;
        private string _UserName;
        private Nullable<Guid> _DoctorGUID;
        private DateTime _LoginTime;
        private DateTime _LastUpdated;

        public static ViewUsage CreateViewUsage(Guid usageGUID, string application, string computer, Guid userGUID, DateTime loginTime, DateTime lastUpdated)
        {
            ViewUsage viewUsage = new ViewUsage();
            viewUsage.UsageGUID = usageGUID;
            viewUsage.Application = application;
            viewUsage.Computer = computer;
            viewUsage.UserGUID = userGUID;
            viewUsage.LoginTime = loginTime;
            viewUsage.LastUpdated = lastUpdated;
            return viewUsage;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid UsageGUID
        {
            get { return _UsageGUID; }
            set
            {
                if (_UsageGUID != value)
                {
                    ReportPropertyChanging("UsageGUID");
                    _UsageGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UsageGUID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Application
        {
            get { return _Application; }
            set
            {
                ReportPropertyChanging("Application");
                _Application = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Application");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Computer
        {
            get { return _Computer; }
            set
            {
                ReportPropertyChanging("Computer");
                _Computer = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Computer");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid UserGUID
        {
            get { return _UserGUID; }
            set
            {
                ReportPropertyChanging("UserGUID");
                _UserGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UserName
        {
            get { return _UserName; }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> DoctorGUID
        {
            get { return _DoctorGUID; }
            set
            {
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime LoginTime
        {
            get { return _LoginTime; }
            set
            {
                ReportPropertyChanging("LoginTime");
                _LoginTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LoginTime");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime LastUpdated
        {
            get { return _LastUpdated; }
            set
            {
                ReportPropertyChanging("LastUpdated");
                _LastUpdated = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdated");
            }
        }
    }
}
