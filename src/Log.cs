/*
 * Entity Framework entity for a log entry keyed by a Guid ID. It holds a required timestamp, user
 * name, action, object name and message, plus an optional object key. CreateLog fills every
 * required column in one call. Each setter runs the partial Changing hook, ReportPropertyChanging,
 * storage through StructuralObject.SetValidValue, ReportPropertyChanged and the partial Changed
 * hook, in that order. The required string columns pass false to SetValidValue, so a null there is
 * rejected when it is assigned rather than later.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Log")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Log : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Log object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="userName">Initial value of the UserName property.</param>
        /// <param name="action">Initial value of the Action property.</param>
        /// <param name="objectName">Initial value of the ObjectName property.</param>
        /// <param name="message">Initial value of the Message property.</param>
        public static Log CreateLog(global::System.Guid id, global::System.DateTime createdDate, global::System.String userName, global::System.String action, global::System.String objectName, global::System.String message)
        {
            // Assigns every non-nullable property. ObjectKey is left null, which its mapping
            // allows. A null userName, action, objectName or message makes the matching setter
            // throw, so no Log is returned.
            Log log = new Log();
            log.ID = id;
            log.CreatedDate = createdDate;
            log.UserName = userName;
            log.Action = action;
            log.ObjectName = objectName;
            log.Message = message;
            return log;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the key value already stored is silent: no hooks run and nothing is
                // reported.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// An instance made with new instead of CreateLog holds default(DateTime), which is
        /// DateTime.MinValue, until this is set.
        /// </summary>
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
                // No equality guard here, so writing the same timestamp still reports a change.
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                OnUserNameChanging(value);
                ReportPropertyChanging("UserName");
                // With isNullable false, SetValidValue throws ConstraintException on null. By then
                // OnUserNameChanging and ReportPropertyChanging have already run, but the stored
                // value and the Changed notifications are untouched.
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
                OnUserNameChanged();
            }
        }
        private global::System.String _UserName;
        partial void OnUserNameChanging(global::System.String value);
        partial void OnUserNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Action
        {
            get
            {
                return _Action;
            }
            set
            {
                OnActionChanging(value);
                ReportPropertyChanging("Action");
                // Same null rule as UserName: a null Action throws after the Changing side has
                // run, leaving the old value in place.
                _Action = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Action");
                OnActionChanged();
            }
        }
        private global::System.String _Action;
        partial void OnActionChanging(global::System.String value);
        partial void OnActionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ObjectName
        {
            get
            {
                return _ObjectName;
            }
            set
            {
                OnObjectNameChanging(value);
                ReportPropertyChanging("ObjectName");
                // ObjectName follows the same rule: null throws from SetValidValue before anything
                // is stored.
                _ObjectName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ObjectName");
                OnObjectNameChanged();
            }
        }
        private global::System.String _ObjectName;
        partial void OnObjectNameChanging(global::System.String value);
        partial void OnObjectNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                OnMessageChanging(value);
                ReportPropertyChanging("Message");
                // Message is required too, so a null here throws ConstraintException and the
                // Changed hook never runs.
                _Message = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Message");
                OnMessageChanged();
            }
        }
        private global::System.String _Message;
        partial void OnMessageChanging(global::System.String value);
        partial void OnMessageChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ObjectKey
        {
            get
            {
                return _ObjectKey;
            }
            set
            {
                OnObjectKeyChanging(value);
                ReportPropertyChanging("ObjectKey");
                // The only string column here that accepts null, since true is passed to
                // SetValidValue. It is also the only property CreateLog leaves unset.
                _ObjectKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ObjectKey");
                OnObjectKeyChanged();
            }
        }
        private global::System.String _ObjectKey;
        partial void OnObjectKeyChanging(global::System.String value);
        partial void OnObjectKeyChanged();

        #endregion
    
    }
}
