/*
 * Maps a customized report record to an Entity Framework entity keyed by GUID and adds a second
 * path for its binary payload. The scalar properties follow the usual pattern of a private field
 * with ReportPropertyChanging and ReportPropertyChanged around each write, and FileObj carries the
 * bytes through the model. GetBinaryData and SaveBinaryData instead build a GetBinaryData helper
 * from the provider connection string and read or write bytes keyed by this entity's GUID, outside
 * the change tracker.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using Talmevik.Common.Utility;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="CustomizeReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CustomizeReport : EntityObject
    {
        /// <summary>
        /// Sets only the key, the one property the model marks non-nullable.
        /// </summary>
        public static CustomizeReport CreateCustomizeReport(global::System.Guid gUID)
        {
            return new CustomizeReport {
                GUID = gUID};
        }
        private string _FileName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                this.ReportPropertyChanging("FileName");
                this._FileName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileName");
            }
        }
        private byte[] _FileObj;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public byte[] FileObj {
            get {
                // Unlike the other getters, this one passes the stored array through
                // StructuralObject.GetValidValue instead of returning the field directly.
                return StructuralObject.GetValidValue(this._FileObj);
            }
            set {
                this.ReportPropertyChanging("FileObj");
                this._FileObj = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileObj");
            }
        }
        private string _ReminderKey;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ReminderKey
        {
            get
            {
                return _ReminderKey;
            }
            set
            {
                this.ReportPropertyChanging("ReminderKey");
                this._ReminderKey = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ReminderKey");
            }
        }
        /// <summary>
        /// Nullable here, unlike the required DefaultUse flags on BusinessAddress and CardType, so
        /// null means the flag was never set.
        /// </summary>
        private Nullable<bool> _DefaultUse;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                this.ReportPropertyChanging("DefaultUse");
                this._DefaultUse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultUse");
            }
        }
        private string _TemplateType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TemplateType
        {
            get
            {
                return _TemplateType;
            }
            set
            {
                this.ReportPropertyChanging("TemplateType");
                this._TemplateType = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TemplateType");
            }
        }
        private global::System.Guid _GUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                if (this._GUID != value)
                {
                    this.ReportPropertyChanging("GUID");
                    this._GUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GUID");
                }
            }
        }

        /// <summary>
        /// Creates a new helper on each call from the shared EFCoreConnectionHelper instance's
        /// provider connection string and the names "TCustomizeReport", "GUID" and "FileObj";
        /// nothing is cached between calls.
        /// </summary>
        public static GetBinaryData CreateBinaryReader() {
            return new GetBinaryData(EFCoreConnectionHelper.Instance.ProviderConnectionString, "TCustomizeReport", "GUID", "FileObj");
        }

        /// <summary>
        /// Looks the payload up by this.GUID and returns its DataInfo, or null when the helper
        /// returns no record; the FileObj property is neither read nor updated.
        /// </summary>
        public byte[] GetBinaryData() {
            GetBinaryData reader = CreateBinaryReader();
            BinaryDataInfo info = reader.GetData(this.GUID);
            return info != null ? info.DataInfo : null;
        }

        /// <summary>
        /// Wraps the bytes and this entity's GUID in a BinaryDataInfo and hands it to Update; the
        /// entity's FileObj field and its change-tracking state are left untouched.
        /// </summary>
        public void SaveBinaryData(byte[] data) {
            GetBinaryData reader = CreateBinaryReader();
            BinaryDataInfo info = new BinaryDataInfo();
            info.Guid = this.GUID;
            info.DataInfo = data;
            reader.Update(info);
        }
    }
}
