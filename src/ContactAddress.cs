/*
 * Maps one contact address row of the Talmevik.Core.Model entity model onto an Entity Framework
 * EntityObject, and exposes the same data through the linking and address interfaces it
 * implements. Each mapped scalar setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged so the object context sees the change. The navigation properties resolve
 * the owning Contact through the relationship manager by relationship and role name. The interface
 * regions add members with no Edm or DataMember attribute. Some of them forward to mapped
 * properties, so writing LinkedContactAddressGuid or GUID changes mapped columns, while the
 * auto-properties hold values only in memory on this instance.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Serialization;
    using Talmevik.LinkingMedinetAdapterContracts.DataContracts;


    /// <summary>
    /// 地址
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="ContactAddress")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContactAddress : EntityObject, ILinkingContactAddress, ILinkingAuditable, IAddress
    {
        #region Factory Method
    
        /// <summary>
        /// 创建新的 ContactAddress 对象。
        /// </summary>
        /// <param name="defaultUse">默认使用</param>
        /// <param name="addressGUID">地址的GUID</param>
        public static ContactAddress CreateContactAddress(bool defaultUse, global::System.Guid addressGUID)
        {
            // Only the two non-nullable mapped values are set here, so every nullable scalar
            // starts as null and the Contact reference stays unset until it is assigned.
            ContactAddress contactAddress = new ContactAddress();
            contactAddress.DefaultUse = defaultUse;
            contactAddress.AddressGUID = addressGUID;
            return contactAddress;
        }
        #endregion
        #region 简单属性
    
        /// <summary>
        /// 联系人的GUID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                // ReportPropertyChanging has to run before the field is written and
                // ReportPropertyChanged after it, so the object state manager can capture the old
                // value and mark the column modified; every mapped setter below keeps this
                // three-step order.
                ReportPropertyChanging("ContactGUID");
                // For a nullable Guid, SetValidValue passes the value through unchanged, so null
                // is stored as null, which matches IsNullable=true on the attribute.
                _ContactGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContactGUID");
            }
        }
        private Nullable<global::System.Guid> _ContactGUID;
    
        /// <summary>
        /// 街道地址
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StreetAddress
        {
            get
            {
                return _StreetAddress;
            }
            set
            {
                ReportPropertyChanging("StreetAddress");
                // The second argument true lets SetValidValue accept null for this nullable
                // column. With false, a null string would be rejected, so this flag has to agree
                // with IsNullable on the attribute.
                _StreetAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StreetAddress");
            }
        }
        private global::System.String _StreetAddress;
    
        /// <summary>
        /// 邮编
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                ReportPropertyChanging("Postcode");
                // The postcode is kept as free text, so leading zeros and letters are preserved,
                // and the setter applies no format check.
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
            }
        }
        private global::System.String _Postcode;
    
        /// <summary>
        /// 郊区
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                ReportPropertyChanging("Suburb");
                _Suburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Suburb");
            }
        }
        private global::System.String _Suburb;
    
        /// <summary>
        /// 州/省
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;
    
        /// <summary>
        /// 备注
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // Like the other string columns, any text, including an empty string, is stored
                // exactly as given.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// 默认使用
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                ReportPropertyChanging("DefaultUse");
                // DefaultUse is a non-nullable bool, so SetValidValue needs no nullability flag
                // here. The factory always supplies its value.
                _DefaultUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultUse");
            }
        }
        private bool _DefaultUse;
    
        /// <summary>
        /// 地址的GUID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid AddressGUID
        {
            get
            {
                return _AddressGUID;
            }
            set
            {
                // Because the values are compared first, assigning the GUID the entity already has
                // raises no change notifications, so setting the entity key to its current value
                // on a tracked object leaves its state untouched.
                if (_AddressGUID != value)
                {
                    ReportPropertyChanging("AddressGUID");
                    _AddressGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AddressGUID");
                }
            }
        }
        private global::System.Guid _AddressGUID;
    
        /// <summary>
        /// Pracnet联系人地址GUID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetContactAddressGuid
        {
            get
            {
                return _PracnetContactAddressGuid;
            }
            set
            {
                ReportPropertyChanging("PracnetContactAddressGuid");
                // LinkedContactAddressGuid in the linking region reads and writes this same field,
                // so a change through either name is tracked here.
                _PracnetContactAddressGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetContactAddressGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetContactAddressGuid;

        #endregion

        #region 导航属性

        /// <summary>
        /// 联系人表
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactContactAddress", "Contact")]
        public Contact Contact
        {
            get
            {
                // Looks up the reference end by the full relationship name and the role "Contact"
                // and returns its Value, which is null when the reference holds no contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactAddress", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactAddress", "Contact").Value = value;
            }
        }
        /// <summary>
        /// 联系人表
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactAddress", "Contact");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays in place; a
                // non-null reference is handed to the relationship manager to become this entity's
                // Contact end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactContactAddress", "Contact", value);
                }
            }
        }

        #endregion

        #region ILinkingAuditable 成员

        /// <summary>
        /// 记录创建人GUID
        /// </summary>
        public Guid RecordCreatedGUID
        {
            get
            {
                // Reads never return a stored value: each read asks GlobalInfo.GetUserGuid for a
                // GUID, and the empty setter discards any assignment.
                return GlobalInfo.GetUserGuid();
            }
            set
            {
            }
        }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        public DateTime RecordCreatedDate
        {
            get
            {
                // Forwards to CreatedDate, which returns DateTime.Now and ignores writes, so this
                // property also yields the local time of each read and any value assigned to it is
                // lost.
                return CreatedDate;
            }
            set
            {
                CreatedDate = value;
            }
        }

        /// <summary>
        /// 数据中心连接中的记录创建人GUID;只有当数据中心连接时该属性才会被赋值
        /// </summary>
        public Guid? LinkedCreatedGUID { get; set; }

        /// <summary>
        /// 记录更新人GUID
        /// </summary>
        public Guid? UpdatedGUID { get;set; }

        /// <summary>
        /// 数据中心连接中的记录更新人GUID;只有当数据中心连接时该属性才会被赋值
        /// </summary>
        public Guid? LinkedUpdatedGUID { get; set; }

        /// <summary>
        /// 记录更新时间
        /// </summary>
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// 记录删除人GUID
        /// </summary>
        public Guid? DeletedGUID { get; set; }

        /// <summary>
        /// 数据中心连接中的记录删除人GUID;只有当数据中心连接时该属性才会被赋值
        /// </summary>
        public Guid? LinkedDeletedGUID { get; set; }

        /// <summary>
        /// 记录删除时间
        /// </summary>
        public DateTime? DeletedDate { get;set; }

        /// <summary>
        /// 唯一编码
        /// </summary>
        public string LinkCode { get; set; }

        /// <summary>
        /// Pracnet联系人地址GUID
        /// </summary>
        public Guid? LinkedContactAddressGuid { get
        {
            // Aliases the mapped PracnetContactAddressGuid, so unlike the auto-properties in this
            // region, this value goes through the change-tracked, data-contract member.
            return PracnetContactAddressGuid;
        }
            set
        {
            PracnetContactAddressGuid = value;
        }
        }

        #endregion

        #region IAddress 成员

        /// <summary>
        /// GUID
        /// </summary>
        public Guid GUID
        {
            get
            {
                // GUID aliases the entity key AddressGUID, so setting it through this interface
                // changes the key, subject to the same equality guard.
                return AddressGUID;
            }
            set
            {
                AddressGUID = value;
            }
        }
        /// <summary>
        /// 数据中心连接中的地址GUID；只有当数据中心连接时该属性才会被赋值
        /// </summary>
        public Guid? LinkedContactGUID { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                // Returns the local clock at each read instead of a stored value, and the empty
                // setter drops assignments, so two reads give different times.
                return DateTime.Now;
            }
            set
            {

            }
        }

        #endregion
    }
}
