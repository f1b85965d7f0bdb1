/*
 * Holds one print form layout as an Entity Framework entity: name, paper size, width, height,
 * orientation and a system flag. A font, a background image and a list of items are stored as
 * serialized columns. The mapped properties report each write to the change tracker. The unmapped
 * wrappers below them convert on every access: Font through BinarySerializeUtil over the protected
 * IFont bytes, Image through JPEG bytes in IImage, and Items through XML held in Data. Each
 * wrapper read builds a new object from the stored column, so edits to a returned image or list
 * persist only once assigned back through the wrapper's setter. HideBackground is an unmapped flag
 * that raises change notifications.
 */
namespace Talmevik.Core.Dal {
    #region Contexts
    
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Drawing;
    using Talmevik.Common;
    using Talmevik.Common.Ultility;
    
    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="PrintForm")]
    public class PrintForm : EntityObject, IPrintForm, INotifyPropertyChanged {
        #region Factory Method
        
        /// <summary>
        /// Create a new PrintForm object.
        /// </summary>
        /// <param name="formGUID">Initial value of the FormGUID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="system">Initial value of the System property.</param>
        /// <param name="paperSize">Initial value of the PaperSize property.</param>
        /// <param name="width">Initial value of the Width property.</param>
        /// <param name="height">Initial value of the Height property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="landscape">Initial value of the Landscape property.</param>
        public static PrintForm CreatePrintForm(global::System.Guid formGUID, global::System.String name, bool system, global::System.String paperSize, int width, int height, global::System.DateTime createdDate, bool landscape) {
            // Every non-nullable column is set here, while CreatedGUID, UpdatedDate, UpdatedGUID,
            // IFont, IImage and Data stay null. A null name or paper size makes its setter throw.
            PrintForm printForm = new PrintForm();
            printForm.FormGUID = formGUID;
            printForm.Name = name;
            printForm.System = system;
            printForm.PaperSize = paperSize;
            printForm.Width = width;
            printForm.Height = height;
            printForm.CreatedDate = createdDate;
            printForm.Landscape = landscape;
            return printForm;
        }
        

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FormGUID
        {
            get
            {
                return _FormGUID;
            }
            set
            {
                // Assigning the current key again reports nothing, which matters because the
                // Entity Framework refuses a reported change to the key of an entity it already
                // tracks.
                if (_FormGUID != value)
                {
                    this.ReportPropertyChanging("FormGUID");
                    _FormGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FormGUID");
                }
            }
        }
        private global::System.Guid _FormGUID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Name and PaperSize pass false to SetValidValue, so assigning null throws instead
                // of storing it.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        protected byte[] IFont
        {
            // Protected, so outside code reaches the font only through the Font property, which
            // converts these bytes. A null here makes Font return the shared default.
            get
            {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_IFont);
            }
            set
            {
                this.ReportPropertyChanging("IFont");
                _IFont = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IFont");
            }
        }
        private byte[] _IFont;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool System
        {
            get
            {
                return _System;
            }
            set
            {
                this.ReportPropertyChanging("System");
                _System = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("System");
            }
        }
        private bool _System;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PaperSize
        {
            get
            {
                return _PaperSize;
            }
            set
            {
                this.ReportPropertyChanging("PaperSize");
                _PaperSize = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PaperSize");
            }
        }
        private global::System.String _PaperSize;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                this.ReportPropertyChanging("Width");
                _Width = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Width");
            }
        }
        private int _Width;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Height
        {
            get
            {
                return _Height;
            }
            set
            {
                this.ReportPropertyChanging("Height");
                _Height = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Height");
            }
        }
        private int _Height;    

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;    

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;    

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;    

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] IImage
        {
            get
            {
                // Unlike IFont this is public, so its bytes can be set directly. The Image
                // property decodes them with Image.FromStream.
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_IImage);
            }
            set
            {
                this.ReportPropertyChanging("IImage");
                _IImage = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IImage");
            }
        }
        private byte[] _IImage;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Data
        {
            get
            {
                return _Data;
            }
            set
            {
                this.ReportPropertyChanging("Data");
                // Holds the XML text of the item list written by Items. A value that fails to
                // deserialize makes Items return an empty list instead of throwing.
                _Data = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Data");
            }
        }
        private global::System.String _Data;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Landscape
        {
            get
            {
                return _Landscape;
            }
            set
            {
                this.ReportPropertyChanging("Landscape");
                _Landscape = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Landscape");
            }
        }
        private bool _Landscape;
    
        #endregion

        /// <summary>
        /// Created on the first read of DefautFont and reused afterward, so every form without
        /// stored font bytes returns this same instance.
        /// </summary>
        static Font _defautFont;
        public static Font DefautFont
        {
            get
            {
                if (_defautFont == null)
                    _defautFont = new Font("Arial", 10);
                return _defautFont;
            }
        }

        public Font Font
        {
            get
            {
                // Only a null array selects the default. Non-null bytes go straight to
                // BinaryToFont without a catch, so a conversion failure reaches the caller, unlike
                // the letterhead font properties.
                if (IFont == null)
                    return DefautFont;
                return BinarySerializeUtil.BinaryToFont(IFont);
            }
            set
            {
                // A null font is ignored and the stored bytes stay as they were. A non-null font
                // is written through IFont, which reports IFont as changed, and then a
                // notification for Font is raised as well so listeners of the wrapper hear of it.
                if (value != null)
                {
                    IFont = BinarySerializeUtil.FontToBinary(value);
                    OnPropertyChanged("Font");
                }
            }
        }

        public Image Image
        {
            get
            {
                try
                {
                    // A new MemoryStream and a new image are built on every read. A null IImage
                    // makes the MemoryStream constructor throw, which the catch turns into a null
                    // result, as it does for bytes that are not a decodable image. The stream is
                    // not disposed because an image read from a stream needs that stream for as
                    // long as the image is used.
                    return Bitmap.FromStream(new global::System.IO.MemoryStream(this.IImage as byte[]));
                }
                catch
                {
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
                    // Every assigned image is re-encoded as JPEG, so transparency is dropped,
                    // repeated assignments lose quality, and a later read returns a different
                    // object from the one assigned.
                    value.Save(stream, global::System.Drawing.Imaging.ImageFormat.Jpeg);
                    IImage = stream.ToArray();
                }
                else
                {
                    // Clearing the bytes makes the next Image read hit the null case and return
                    // null.
                    IImage = null;
                }

            }
        }

        public List<PrintFormItem> Items
        {
            get
            {
                
                try
                {
                    // Deserializes the whole list from Data on every read, so adding to or
                    // removing from the returned list changes nothing stored unless the list is
                    // assigned back.
                    return XmlSerializeUtil.DeserializeFromString<List<PrintFormItem>>(Data);
                }
                catch
                {
                
                }
                // Any exception during deserialization yields a fresh empty list, so callers never
                // see the error.
                return new List<PrintFormItem>();
            }
            set
            {
                if (value != null)
                {

                    // The whole list is serialized into one XML string on each assignment, and
                    // assigning null clears Data.
                    Data = XmlSerializeUtil.SerializeToString(value);
                }
                else
                    Data = null;
            }
        }

        #region INotifyPropertyChanged Members

        private bool _hideBackground;
        public bool HideBackground
        {
            get
            {
                return _hideBackground;
            }
            set
            {
                // The flag is not an entity column and is not reported to the change tracker. The
                // notification fires on every set, even when the value does not change.
                _hideBackground = value;
                OnPropertyChanged("HideBackground");
            }
        }

        #endregion
    }
}
