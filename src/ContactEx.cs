/*
 * Maps the contact extension row of the Talmevik.Core.Model entity model onto an Entity Framework
 * EntityObject. It holds alternative names, company numbers, a note and audit stamps, and is keyed
 * by ContactGUID, the only value the factory sets. Every mapped setter reports the change before
 * and after writing its field so the object context tracks it. Only the key setter skips reporting
 * when the value is unchanged. The Contact navigation property and its reference reach the related
 * contact through the ContactContactEx relationship, using the relationship manager with the
 * relationship's full name and the "Contact" role.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    
    /// <summary>
    /// 联系人扩展类
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="ContactEx")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContactEx : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// 创建新的 ContactEx 对象。
        /// </summary>
        /// <param name="contactGUID">联系人GUID</param>
        public static ContactEx CreateContactEx(global::System.Guid contactGUID)
        {
            // Only the key is required, so every other column starts as null and the Contact
            // reference stays unset until it is assigned through Contact or ContactReference.
            ContactEx contactEx = new ContactEx();
            contactEx.ContactGUID = contactGUID;
            return contactEx;
        }
        #endregion
        #region 简单属性
    
        /// <summary>
        /// 昵称
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String KnownAs
        {
            get
            {
                return _KnownAs;
            }
            set
            {
                // ReportPropertyChanging must come before the field is written and
                // ReportPropertyChanged after it, so the state manager can record the original
                // value; each setter in this class keeps that order around its assignment.
                ReportPropertyChanging("KnownAs");
                // Passing true allows null, which matches IsNullable=true on the attribute; a
                // false flag would make SetValidValue reject null for this column.
                _KnownAs = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("KnownAs");
            }
        }
        private global::System.String _KnownAs;
    
        /// <summary>
        /// 真名
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AliasFirstName
        {
            get
            {
                return _AliasFirstName;
            }
            set
            {
                ReportPropertyChanging("AliasFirstName");
                // Alias names are plain nullable strings, independent of KnownAs; setting one does
                // not touch the others.
                _AliasFirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AliasFirstName");
            }
        }
        private global::System.String _AliasFirstName;
    
        /// <summary>
        /// 真姓
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AliasSurname
        {
            get
            {
                return _AliasSurname;
            }
            set
            {
                ReportPropertyChanging("AliasSurname");
                _AliasSurname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AliasSurname");
            }
        }
        private global::System.String _AliasSurname;
    
        /// <summary>
        /// 企业号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ACN
        {
            get
            {
                return _ACN;
            }
            set
            {
                ReportPropertyChanging("ACN");
                // No format or length check happens in the setter, so any string, including an
                // empty one, is stored as given.
                _ACN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ACN");
            }
        }
        private global::System.String _ACN;
    
        /// <summary>
        /// ABN
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ABN
        {
            get
            {
                return _ABN;
            }
            set
            {
                ReportPropertyChanging("ABN");
                // ABN is handled exactly like ACN, as unchecked nullable text; the two columns are
                // not kept in step with each other.
                _ABN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ABN");
            }
        }
        private global::System.String _ABN;
    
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
                // The note accepts null, empty or any text, and writing it only marks this one
                // column as modified.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// 创建时间
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // This is a stored, nullable column that the class never stamps itself; it stays
                // null until a caller assigns it.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
    
        /// <summary>
        /// 更新时间
        /// </summary>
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
                ReportPropertyChanging("UpdatedDate");
                // UpdatedDate is also only changed by explicit assignment, so nothing in this
                // class refreshes it when other properties change.
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
        /// <summary>
        /// 记录创建人
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                // The audit user GUIDs are nullable and not set by the factory, so a new instance
                // has no creator, updater or deleter recorded.
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
    
        /// <summary>
        /// 记录更新人
        /// </summary>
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
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
    
        /// <summary>
        /// 记录删除人
        /// </summary>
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
                ReportPropertyChanging("DeletedGUID");
                // The class has no matching deletion-date column, so only the GUID of the deleting
                // user is stored here.
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
    
        /// <summary>
        /// 中间名
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                ReportPropertyChanging("MiddleName");
                // MiddleName and PreferredName follow the same nullable-string pattern, with null
                // accepted and no trimming applied.
                _MiddleName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MiddleName");
            }
        }
        private global::System.String _MiddleName;
    
        /// <summary>
        /// 首选名称
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PreferredName
        {
            get
            {
                return _PreferredName;
            }
            set
            {
                ReportPropertyChanging("PreferredName");
                _PreferredName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PreferredName");
            }
        }
        private global::System.String _PreferredName;
    
        /// <summary>
        /// 联系人GUID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                // Because the values are compared first, re-assigning the current key raises no
                // change notifications, so a tracked entity is not marked modified by setting its
                // key to the same GUID.
                if (_ContactGUID != value)
                {
                    ReportPropertyChanging("ContactGUID");
                    _ContactGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactGUID");
                }
            }
        }
        private global::System.Guid _ContactGUID;

        #endregion

        #region 导航属性

        /// <summary>
        /// 记录联系人扩展信息的扩展表。
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactContactEx", "Contact")]
        public Contact Contact
        {
            get
            {
                // Reads the Contact end of ContactContactEx by full relationship name and role;
                // the result is null when the reference holds no contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactEx", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactEx", "Contact").Value = value;
            }
        }
        /// <summary>
        /// 记录联系人扩展信息的扩展表。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContactEx", "Contact");
            }
            set
            {
                // A null assignment is ignored and keeps the existing reference object; a non-null
                // one is passed to the relationship manager as this entity's Contact end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactContactEx", "Contact", value);
                }
            }
        }

        #endregion

    }
}
