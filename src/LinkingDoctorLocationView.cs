/*
 * Entity Framework entity object for LinkingDoctorLocationView, pairing the key LocationGUID with
 * an optional LinkedWithLocationGuid. The factory fills only the key. Both setters follow the same
 * sequence: the partial Changing hook, ReportPropertyChanging, assignment through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then the partial Changed hook.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="LinkingDoctorLocationView")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LinkingDoctorLocationView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LinkingDoctorLocationView object.
        /// </summary>
        /// <param name="locationGUID">Initial value of the LocationGUID property.</param>
        public static LinkingDoctorLocationView CreateLinkingDoctorLocationView(global::System.Guid locationGUID)
        {
            LinkingDoctorLocationView linkingDoctorLocationView = new LinkingDoctorLocationView();
            linkingDoctorLocationView.LocationGUID = locationGUID;
            return linkingDoctorLocationView;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LocationGUID
        {
            get
            {
                return _LocationGUID;
            }
            set
            {
                // The equality guard makes reassigning the current key silent: no hooks and no
                // change reports.
                if (_LocationGUID != value)
                {
                    OnLocationGUIDChanging(value);
                    ReportPropertyChanging("LocationGUID");
                    // For a non-nullable Guid, SetValidValue hands the value back unchanged,
                    // because there is no null to reject.
                    _LocationGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocationGUID");
                    OnLocationGUIDChanged();
                }
            }
        }
        private global::System.Guid _LocationGUID;
        /// <summary>
        /// The partial hook declarations have no effect unless another part of this partial class
        /// implements them.
        /// </summary>
        partial void OnLocationGUIDChanging(global::System.Guid value);
        partial void OnLocationGUIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> LinkedWithLocationGuid
        {
            get
            {
                return _LinkedWithLocationGuid;
            }
            set
            {
                // This setter has no equality guard, so every write, including one with the same
                // value or null, runs both hooks and both change reports.
                OnLinkedWithLocationGuidChanging(value);
                ReportPropertyChanging("LinkedWithLocationGuid");
                _LinkedWithLocationGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LinkedWithLocationGuid");
                OnLinkedWithLocationGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _LinkedWithLocationGuid;
        partial void OnLinkedWithLocationGuidChanging(Nullable<global::System.Guid> value);
        partial void OnLinkedWithLocationGuidChanged();

        #endregion

    }
}
