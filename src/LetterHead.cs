/*
 * Holds one letterhead record as an Entity Framework entity: a name, three mapped left and four
 * mapped right text slots, each with a byte-array style, plus a flag, report and legacy numbers, a
 * note and a GUID key. Each mapped setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged so the context's change tracker sees it, and only the key setter skips the
 * report when the value is unchanged. The Font properties near the end sit on top of the style
 * bytes. They turn the bytes into Font objects through BinarySerializeUtil and back, and fall back
 * to one shared static Arial 10 font when reading throws. The unmapped members serve the linking
 * and auditing interfaces, two of them by forwarding to mapped properties.
 */
namespace Talmevik.Core.Dal {
    #region Contexts
    
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Drawing;
    using Talmevik.Common.Ultility;
    using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
    
    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="LetterHead")]
    public class LetterHead : EntityObject, ILinkingLetterHead, ILinkingAuditable {
        #region Factory Method
        
        /// <summary>
        /// Create a new LetterHead object.
        /// </summary>
        /// <param name="letterHeadGUID">Initial value of the LetterHeadGUID property.</param>
        public static LetterHead CreateLetterHead(global::System.Guid letterHeadGUID) {
            // Only the key is set, so the text and style properties start as null and the nullable
            // flag and numbers start without a value.
            LetterHead letterHead = new LetterHead();
            letterHead.LetterHeadGUID = letterHeadGUID;
            return letterHead;
        }
        

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Mapped setters report before and after the write even when the new value equals
                // the old one. Passing true to SetValidValue lets null through, matching
                // IsNullable=true on the attribute.
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Left1
        {
            get
            {
                return _Left1;
            }
            set
            {
                // Changing the text of a slot leaves its matching Style array untouched, so the
                // text and its appearance are stored and changed independently.
                this.ReportPropertyChanging("Left1");
                _Left1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left1");
            }
        }
        private string _Left1;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Left1Style
        {
            get
            {
                // Style getters read through GetValidValue rather than returning the field, and
                // the Font properties below read their bytes through these getters.
                return StructuralObject.GetValidValue(_Left1Style);
            }
            set
            {
                this.ReportPropertyChanging("Left1Style");
                _Left1Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left1Style");
            }
        }
        private byte[] _Left1Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Left2
        {
            get
            {
                return _Left2;
            }
            set
            {
                this.ReportPropertyChanging("Left2");
                _Left2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left2");
            }
        }
        private string _Left2;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Left2Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Left2Style);
            }
            set
            {
                this.ReportPropertyChanging("Left2Style");
                _Left2Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left2Style");
            }
        }
        private byte[] _Left2Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Left3
        {
            get
            {
                return _Left3;
            }
            set
            {
                this.ReportPropertyChanging("Left3");
                _Left3 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left3");
            }
        }
        private string _Left3;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Left3Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Left3Style);
            }
            set
            {
                this.ReportPropertyChanging("Left3Style");
                _Left3Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Left3Style");
            }
        }
        private byte[] _Left3Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Right1
        {
            get
            {
                return _Right1;
            }
            set
            {
                this.ReportPropertyChanging("Right1");
                _Right1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right1");
            }
        }
        private string _Right1;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Right1Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Right1Style);
            }
            set
            {
                this.ReportPropertyChanging("Right1Style");
                _Right1Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right1Style");
            }
        }
        private byte[] _Right1Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Right2
        {
            get
            {
                return _Right2;
            }
            set
            {
                this.ReportPropertyChanging("Right2");
                _Right2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right2");
            }
        }
        private string _Right2;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Right2Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Right2Style);
            }
            set
            {
                this.ReportPropertyChanging("Right2Style");
                _Right2Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right2Style");
            }
        }
        private byte[] _Right2Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Right3
        {
            get
            {
                return _Right3;
            }
            set
            {
                this.ReportPropertyChanging("Right3");
                _Right3 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right3");
            }
        }
        private string _Right3;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Right3Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Right3Style);
            }
            set
            {
                this.ReportPropertyChanging("Right3Style");
                _Right3Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right3Style");
            }
        }
        private byte[] _Right3Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Right4
        {
            get
            {
                return _Right4;
            }
            set
            {
                this.ReportPropertyChanging("Right4");
                _Right4 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right4");
            }
        }
        private string _Right4;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Right4Style
        {
            get
            {
                return StructuralObject.GetValidValue(_Right4Style);
            }
            set
            {
                this.ReportPropertyChanging("Right4Style");
                _Right4Style = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Right4Style");
            }
        }
        private byte[] _Right4Style;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> UseObject
        {
            get
            {
                return _UseObject;
            }
            set
            {
                this.ReportPropertyChanging("UseObject");
                // Nullable value types use the SetValidValue overload with no nullability flag, so
                // null is stored as no value and nothing is checked.
                _UseObject = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UseObject");
            }
        }
        private Nullable<bool> _UseObject;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                this.ReportPropertyChanging("ReportID");
                _ReportID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportID");
            }
        }
        private Nullable<int> _ReportID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                this.ReportPropertyChanging("OldID");
                _OldID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OldID");
            }
        }
        private Nullable<int> _OldID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LetterHeadGUID
        {
            get
            {
                return _LetterHeadGUID;
            }
            set
            {
                // Assigning the current key again, for example through the GUID property, reports
                // nothing. A reported change to a key property of an entity the context already
                // tracks is refused by the Entity Framework. On a new object the field starts as
                // Guid.Empty, so the factory's assignment of a non-empty GUID always reports.
                if (_LetterHeadGUID != value)
                {
                    this.ReportPropertyChanging("LetterHeadGUID");
                    _LetterHeadGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LetterHeadGUID");
                }
            }
        }
        private global::System.Guid _LetterHeadGUID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetLetterHeadGuid
        {
            get
            {
                return _PracnetLetterHeadGuid;
            }
            set
            {
                // This property is also read and written through LinkedLetterHeadGuid below, so a
                // change made under either name is reported under this property's name.
                this.ReportPropertyChanging("PracnetLetterHeadGuid");
                _PracnetLetterHeadGuid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PracnetLetterHeadGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetLetterHeadGuid;
    
        #endregion



        /// <summary>
        /// Each read calls GlobalInfo.GetUserGuid, so the value is whatever that call returns at
        /// the moment of reading, and the empty setter discards anything assigned.
        /// </summary>
        public Guid RecordCreatedGUID { get { return GlobalInfo.GetUserGuid(); } set {  } }

        /// <summary>
        /// Returns DateTime.Now on every read, so two reads a second apart differ by one second,
        /// and an assigned date is never kept.
        /// </summary>
        public DateTime RecordCreatedDate { get { return DateTime.Now; } set {  } }

        /// <summary>
        /// LinkedCreatedGUID, LinkedUpdatedGUID, LinkedDeletedGUID and LinkCode are auto-properties
        /// with no entity attributes. They are not part of the entity model, and setting them
        /// reports nothing to the change tracker.
        /// </summary>
        public Guid? LinkedCreatedGUID { get; set; }

        public Guid? LinkedUpdatedGUID { get; set; }

        public Guid? LinkedDeletedGUID { get; set; }

        public string LinkCode { get; set; }

        /// <summary>
        /// Both accessors forward to PracnetLetterHeadGuid, so one field backs both names and a set
        /// runs that property's change reporting.
        /// </summary>
        public Guid? LinkedLetterHeadGuid { get { return PracnetLetterHeadGuid; } set { PracnetLetterHeadGuid = value; } }


        /// <summary>
        /// Alias of the key LetterHeadGUID. Setting it runs the key setter, including its
        /// unchanged-value check.
        /// </summary>
        public Guid GUID { get { return LetterHeadGUID; } set { LetterHeadGUID = value; } }
        /// <summary>
        /// One Font for the whole class, returned by DefaultFont and by every failed style read
        /// below. Callers therefore receive this same instance rather than a new font each time.
        /// </summary>
        protected static Font _defaultFont = new Font("Arial", 10);

        /// <summary>
        /// UpdatedGUID, UpdatedDate, DeletedGUID and DeletedDate are unmapped auto-properties like
        /// the Linked ones above. Their values are not part of the entity model, and changes are
        /// not reported.
        /// </summary>
        public Guid? UpdatedGUID { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public Guid? DeletedGUID { get; set; }

        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// Left4 and Left4Style are unmapped auto-properties, unlike Left1 to Left3, so their
        /// values are not reported to the change tracker.
        /// </summary>
        public string Left4 { get; set; }

        public byte[] Left4Style { get; set; }

        public static Font DefaultFont
        {
            get { return _defaultFont; }
        }

        public Font Left1Font
        {
            get
            {
                // Converts the style bytes to a Font on every read, so repeated reads can return
                // different Font objects for the same bytes.
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Left1Style);
                }
                catch
                {
                    // Any exception thrown while converting ends here, and the shared default font
                    // is returned instead. The stored bytes are left as they are, so the next read
                    // tries the conversion again.
                    return _defaultFont;
                }
            }
            set
            {
                // Writing goes through Left1Style, so the new bytes are change-reported under that
                // name. Whatever FontToBinary returns is stored as is, with nullability allowed.
                this.Left1Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Same read fallback and write path as Left1Font, applied to Left2Style.
        /// </summary>
        public Font Left2Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Left2Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Left2Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Same pattern over Left3Style: conversion on each read, shared default on failure, and a
        /// write through the mapped style property.
        /// </summary>
        public Font Left3Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Left3Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Left3Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Converts Right1Style the same way, falling back to the shared default when conversion
        /// throws.
        /// </summary>
        public Font Right1Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Right1Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Right1Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Same conversion and fallback over Right2Style, with writes reported under Right2Style.
        /// </summary>
        public Font Right2Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Right2Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Right2Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Same conversion and fallback over Right3Style, with writes reported under Right3Style.
        /// </summary>
        public Font Right3Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Right3Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Right3Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
        /// <summary>
        /// Same conversion and fallback over Right4Style, the last of the mapped right-hand slots.
        /// </summary>
        public Font Right4Font
        {
            get
            {
                try
                {
                    return BinarySerializeUtil.BinaryToFont(this.Right4Style);
                }
                catch
                {
                    return _defaultFont;
                }
            }
            set
            {
                this.Right4Style = BinarySerializeUtil.FontToBinary(value);
            }
        }
    }
}
