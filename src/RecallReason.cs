/*
 * Extends ReminderReasonBase with two optional mapped properties, Interval as a short and
 * IntervalType as a byte, both reported to the change tracker on every set, even when the value is
 * unchanged.
 */
namespace Talmevik.Core.Dal {
    #region Contexts
    
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="RecallReason")]
    public class RecallReason : ReminderReasonBase {
        #region Factory Method
        
        /// <summary>
        /// Create a new RecallReason object.
        /// </summary>
        /// <param name="gUID">Initial value of the GUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static RecallReason CreateRecallReason(global::System.Guid gUID, global::System.DateTime createdDate) {
            // GUID and CreatedDate are inherited rather than declared in this class. The factory
            // leaves Interval and IntervalType without a value.
            RecallReason recallReason = new RecallReason();
            recallReason.GUID = gUID;
            recallReason.CreatedDate = createdDate;
            return recallReason;
        }
        

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                this.ReportPropertyChanging("Interval");
                // As a short, Interval holds whole numbers from -32768 to 32767, and null means no
                // interval is stored. Nothing here checks it against IntervalType.
                _Interval = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Interval");
            }
        }
        private Nullable<short> _Interval;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> IntervalType
        {
            get
            {
                return _IntervalType;
            }
            set
            {
                this.ReportPropertyChanging("IntervalType");
                // As a byte, IntervalType ranges from 0 to 255, and this class accepts any value
                // in that range, or null, without checking it.
                _IntervalType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IntervalType");
            }
        }
        private Nullable<byte> _IntervalType;
    
        #endregion
    }
}
