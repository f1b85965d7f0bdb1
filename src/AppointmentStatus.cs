/*
 * Maps an appointment-status row to an Entity Framework entity with a byte key, a required name,
 * two flags, an optional note and optional image bytes. Each setter reports the change to the
 * context's change tracker around the write. The image bytes are decoded into a Bitmap eagerly
 * whenever BitmapIcon is set, and lazily when Icon is first read; a failed decode gives null.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Drawing;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// AppointmentStatus.
    /// </summary>
    [global::System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AppointmentStatus")]
    public class AppointmentStatus : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new AppointmentStatus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isSystem">Initial value of the IsSystem property.</param>
        /// <param name="isHidden">Initial value of the IsHidden property.</param>
        public static AppointmentStatus CreateAppointmentStatus(global::System.Byte id, global::System.String name, global::System.Boolean isSystem, global::System.Boolean isHidden)
        {
            // Sets each required column on a new detached entity; Note and BitmapIcon stay null.
            AppointmentStatus appointmentStatus = new AppointmentStatus();
            appointmentStatus.ID = id;
            appointmentStatus.Name = name;
            appointmentStatus.IsSystem = isSystem;
            appointmentStatus.IsHidden = isHidden;
            return appointmentStatus;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Byte ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Re-assigning the same key is not reported to the change tracker.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Byte _ID;
    
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, so SetValidValue rejects null
                // with an exception.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// There are no comments for IsSystem in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                ReportPropertyChanging("IsSystem");
                _IsSystem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSystem");
            }
        }
        private global::System.Boolean _IsSystem;
        
        /// <summary>
        /// There are no comments for IsHidden in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsHidden
        {
            get
            {
                return _IsHidden;
            }
            set
            {
                ReportPropertyChanging("IsHidden");
                _IsHidden = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHidden");
            }
        }
        private global::System.Boolean _IsHidden;
        
        /// <summary>
        /// There are no comments for Note in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        
        /// <summary>
        /// There are no comments for BitmapIcon in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Byte[] BitmapIcon
        {
            get
            {
                return StructuralObject.GetValidValue(_BitmapIcon);
            }
            set
            {
                ReportPropertyChanging("BitmapIcon");
                _BitmapIcon = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BitmapIcon");
                // This runs after the change is reported, so the cached Bitmap matches the bytes
                // just stored. Assigning null clears it.
                OnBitmapIconChanged();
            }
        }
        private byte[] _BitmapIcon;
        /// <summary>
        /// Cache of the decoded image for Icon, rebuilt by OnBitmapIconChanged.
        /// </summary>
        Bitmap _icon;

        private void OnBitmapIconChanged()
        {
            _icon = this.createBitmap();
        }

        public Bitmap Icon
        {
            get
            {
                // Decodes on first read when bytes exist. If an earlier decode failed, the cache
                // is still null, so each read tries again.
                if (_icon is null && BitmapIcon != null)
                {
                    _icon = createBitmap();
                }

                return _icon;
            }
        }

        private Bitmap createBitmap()
        {
            if (BitmapIcon != null)
            {
                try
                {
                    // ImageConverter turns the byte array into an Image, which is then copied into
                    // a new Bitmap. Any exception is caught and null is returned, the same result
                    // as having no bytes.
                    ImageConverter converter = new ImageConverter();
                    return new Bitmap((Image)converter.ConvertFrom(BitmapIcon));

                }
                catch (Exception)
                {
                }
            }

            return null;
        }

        #endregion
    
    }
}
