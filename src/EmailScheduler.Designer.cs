using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Talmevik.Common.Utility;
using System.IO;

namespace Talmevik.Core.Dal
{
    #region Entities

    /// <summary>
    /// Represents the EntityType PracCoreModel.EmailScheduler of the CSDL model.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="PracCoreModel", Name="EmailScheduler")]
    public class EmailScheduler : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new EmailScheduler object.
        /// </summary>
        /// <param name="messageId">Initial value of the MessageId property.</param>
        /// <param name="toAddress">Initial value of the ToAddress property.</param>
        /// <param name="isBodyHTML">Initial value of the IsBodyHTML property.</param>
        /// <param name="createdGUID">Initial value of the CreatedGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="retryCount">Initial value of the RetryCount property.</param>
        public static EmailScheduler CreateEmailScheduler(global::System.Guid messageId, global::System.String toAddress, global::System.Boolean isBodyHTML, global::System.Guid createdGUID, global::System.DateTime createdDate, global::System.Int32 retryCount)
        {
            EmailScheduler emailScheduler = new EmailScheduler();
            emailScheduler.MessageId = messageId;
            emailScheduler.ToAddress = toAddress;
            emailScheduler.IsBodyHTML = isBodyHTML;
            emailScheduler.CreatedGUID = createdGUID;
            emailScheduler.CreatedDate = createdDate;
            emailScheduler.RetryCount = retryCount;
            return emailScheduler;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MessageId
        {
            get
            {
                return _MessageId;
            }
            set
            {
                if (_MessageId != value)
                {
                    this.ReportPropertyChanging("MessageId");
                    _MessageId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MessageId");
                }
            }
        }
        private global::System.Guid _MessageId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ToAddress
        {
            get
            {
                return _ToAddress;
            }
            set
            {
                this.ReportPropertyChanging("ToAddress");
                _ToAddress = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ToAddress");
            }
        }
        private global::System.String _ToAddress;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                this.ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Subject");
            }
        }
        private global::System.String _Subject;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Body
        {
            get
            {
                return _Body;
            }
            set
            {
                this.ReportPropertyChanging("Body");
                _Body = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Body");
            }
        }
        private global::System.String _Body;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsBodyHTML
        {
            get
            {
                return _IsBodyHTML;
            }
            set
            {
                this.ReportPropertyChanging("IsBodyHTML");
                _IsBodyHTML = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsBodyHTML");
            }
        }
        private global::System.Boolean _IsBodyHTML;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AttachedFile
        {
            get
            {
                return _AttachedFile;
            }
            set
            {
                this.ReportPropertyChanging("AttachedFile");
                _AttachedFile = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AttachedFile");
            }
        }
        private global::System.String _AttachedFile;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CC
        {
            get
            {
                return _CC;
            }
            set
            {
                this.ReportPropertyChanging("CC");
                _CC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CC");
            }
        }
        private global::System.String _CC;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BCC
        {
            get
            {
                return _BCC;
            }
            set
            {
                this.ReportPropertyChanging("BCC");
                _BCC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BCC");
            }
        }
        private global::System.String _BCC;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                this.ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientGUID");
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PatientName
        {
            get
            {
                return _PatientName;
            }
            set
            {
                this.ReportPropertyChanging("PatientName");
                _PatientName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PatientName");
            }
        }
        private global::System.String _PatientName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return _DoctorGUID;
            }
            set
            {
                this.ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoctorGUID");
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleDate
        {
            get
            {
                return _ScheduleDate;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleDate");
                _ScheduleDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduleDate");
            }
        }
        private Nullable<global::System.DateTime> _ScheduleDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SentDate
        {
            get
            {
                return _SentDate;
            }
            set
            {
                this.ReportPropertyChanging("SentDate");
                _SentDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SentDate");
            }
        }
        private Nullable<global::System.DateTime> _SentDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                this.ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
        private global::System.Guid _CreatedGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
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
                this.ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
    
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
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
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
                this.ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
    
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
                this.ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RetryCount
        {
            get
            {
                return _RetryCount;
            }
            set
            {
                this.ReportPropertyChanging("RetryCount");
                _RetryCount = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RetryCount");
            }
        }
        private global::System.Int32 _RetryCount;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastTryDate
        {
            get
            {
                return _LastTryDate;
            }
            set
            {
                this.ReportPropertyChanging("LastTryDate");
                _LastTryDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastTryDate");
            }
        }
        private Nullable<global::System.DateTime> _LastTryDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LastError
        {
            get
            {
                return _LastError;
            }
            set
            {
                this.ReportPropertyChanging("LastError");
                _LastError = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LastError");
            }
        }
        private global::System.String _LastError;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        protected byte[] SenderInfo
        {
            get
            {
                return StructuralObject.GetValidValue(_SenderInfo);
            }
            set
            {
                this.ReportPropertyChanging("SenderInfo");
                _SenderInfo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SenderInfo");
            }
        }
        private byte[] _SenderInfo;

        #endregion
        public Talmevik.Common.Utility.EmailConfig SenderParams
        {
            get
            {
                if (_senderParams == null && SenderInfo != null)
                {
                    try
                    {
                        System.IO.MemoryStream memStream = new System.IO.MemoryStream(SenderInfo);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binFormatter.Binder = new Talmevik.Common.Ultility.SingleAssemblyBinder(typeof(Talmevik.Common.Utility.EmailConfig).Assembly);
                        _senderParams = (Talmevik.Common.Utility.EmailConfig)binFormatter.Deserialize(memStream);
                    }
                    catch {}
                }
                return _senderParams;
            }
            set
            {
                _senderParams = value;
                if (_senderParams == null) { SenderInfo = null; return; }
                try
                {
                    System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Serialize(memStream, _senderParams);
                    SenderInfo = memStream.ToArray();
                }
                catch {}
            }
        }
        Talmevik.Common.Utility.EmailConfig _senderParams = null;
    

    }

    #endregion

}
