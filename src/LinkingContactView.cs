/*
 * Entity Framework entity object for LinkingContactView, keyed by ContactGuid with one optional
 * PracnetContactGuid. The factory sets only the key. Each setter calls a partial Changing hook,
 * then ReportPropertyChanging, then stores the value through StructuralObject.SetValidValue, then
 * ReportPropertyChanged, and finally the partial Changed hook, so the change tracker sees every
 * write.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="LinkingContactView")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LinkingContactView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LinkingContactView object.
        /// </summary>
        /// <param name="contactGuid">Initial value of the ContactGuid property.</param>
        public static LinkingContactView CreateLinkingContactView(global::System.Guid contactGuid)
        {
            LinkingContactView linkingContactView = new LinkingContactView();
            linkingContactView.ContactGuid = contactGuid;
            return linkingContactView;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ContactGuid
        {
            get
            {
                return _ContactGuid;
            }
            set
            {
                // Assigning the key value already stored does nothing: no hooks run and nothing is
                // reported to the change tracker.
                if (_ContactGuid != value)
                {
                    // Order matters here. The Changing hook and ReportPropertyChanging run while
                    // the old value is still stored, and the Changed notifications come only after
                    // the new value is in place.
                    OnContactGuidChanging(value);
                    ReportPropertyChanging("ContactGuid");
                    _ContactGuid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactGuid");
                    OnContactGuidChanged();
                }
            }
        }
        private global::System.Guid _ContactGuid;
        /// <summary>
        /// These partial hooks do nothing unless another part of this partial class gives them a
        /// body.
        /// </summary>
        partial void OnContactGuidChanging(global::System.Guid value);
        partial void OnContactGuidChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetContactGuid
        {
            get
            {
                return _PracnetContactGuid;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, so writing the same value
                // still reports a change. A null value is accepted, matching IsNullable=true.
                OnPracnetContactGuidChanging(value);
                ReportPropertyChanging("PracnetContactGuid");
                _PracnetContactGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetContactGuid");
                OnPracnetContactGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _PracnetContactGuid;
        partial void OnPracnetContactGuidChanging(Nullable<global::System.Guid> value);
        partial void OnPracnetContactGuidChanged();

        #endregion
    }
}
