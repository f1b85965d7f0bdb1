/*
 * Maps one row of the PracCoreModel entity PatientSumOwedView to an object keyed by an integer
 * patient ID that carries a nullable decimal sum.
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
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="PatientSumOwedView")]
    public class PatientSumOwedView : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new PatientSumOwedView object.
        /// </summary>
        /// <param name="patientID">Initial value of the PatientID property.</param>
        public static PatientSumOwedView CreatePatientSumOwedView(int patientID) {
            // Only the key is set, so SumOwed starts without a value until the context fills it or
            // a caller assigns it.
            PatientSumOwedView patientSumOwedView = new PatientSumOwedView();
            patientSumOwedView.PatientID = patientID;
            return patientSumOwedView;
        }
        

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> SumOwed
        {
            get
            {
                return _SumOwed;
            }
            set
            {
                this.ReportPropertyChanging("SumOwed");
                // SumOwed may be null, which readers must handle rather than treat as zero. Every
                // set is reported, even when the amount is unchanged.
                _SumOwed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SumOwed");
            }
        }
        private Nullable<decimal> _SumOwed;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int PatientID
        {
            get
            {
                return _PatientID;
            }
            set
            {
                // Only real key changes are reported. The field starts at 0 on a new object, so
                // CreatePatientSumOwedView(0) finds it already 0 and reports nothing.
                if (_PatientID != value)
                {
                    this.ReportPropertyChanging("PatientID");
                    _PatientID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("PatientID");
                }
            }
        }
        private int _PatientID;
    
        #endregion
    }
}
