/*
 * Holds one stored document record as an Entity Framework complex type, which has no key of its
 * own and is saved as part of its owning entity. It also has helpers that read entries of the file
 * named by FileName through GeneralUtils. Every mapped setter runs the same sequence, so the
 * owner's change tracker sees each assignment: a partial Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged, then a partial Changed hook. GetFileList caches the entry
 * names under _syncObj, and GetExtractedFile and CreateThumbnailFromFile check that list before
 * extracting one entry. LocalPath and GetLetterLocalPath each cache a GeneralUtils.ExtractFile
 * result in their own field.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Drawing;
    using System.IO;
    using Talmevik.Common.Utility;
    using Talmevik.Controls;

    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "FileResult")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class FileResult : ComplexObject,IDocumentContainer
    {
        #region Factory Method

        /// <summary>
        /// Create a new FileResult object.
        /// </summary>
        /// <param name="fILESGUID">Initial value of the FILESGUID property.</param>
        public static FileResult CreateFileResult(global::System.Guid fILESGUID)
        {
            // Only FILESGUID is set, and it goes through its property setter, so its change
            // notifications run as for any other assignment; every reference and nullable property
            // starts out null.
            FileResult fileResult = new FileResult();
            fileResult.FILESGUID = fILESGUID;
            return fileResult;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// A nullable string column; SetValidValue with true passes null through unchanged, whereas
        /// false would make it throw ConstraintException on null. PatientName reads this together
        /// with FirstName.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SurName
        {
            get
            {
                return _SurName;
            }
            set
            {
                // The Changing hook sees the new value before anything is reported or stored; if
                // no other part of this partial class implements it, the call does nothing.
                this.OnSurNameChanging(value);
                // ReportPropertyChanging and ReportPropertyChanged bracket the store in this order
                // so the owning entity's tracker sees the change before and after it happens;
                // without them the owner would not be marked as modified.
                this.ReportPropertyChanging("SurName");
                _SurName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SurName");
                this.OnSurNameChanged();
            }
        }
        private string _SurName;
        partial void OnSurNameChanging(string value);
        partial void OnSurNameChanged();
    
        /// <summary>
        /// When this is null or empty, PatientName falls back to SurName alone.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.OnFirstNameChanging(value);
                this.ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirstName");
                this.OnFirstNameChanged();
            }
        }
        private string _FirstName;
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();
    
        /// <summary>
        /// Stored beside DoctorGUID, but nothing in this class keeps the name and the identifier in
        /// step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DoctorName
        {
            get
            {
                return _DoctorName;
            }
            set
            {
                this.OnDoctorNameChanging(value);
                this.ReportPropertyChanging("DoctorName");
                _DoctorName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DoctorName");
                this.OnDoctorNameChanged();
            }
        }
        private string _DoctorName;
        partial void OnDoctorNameChanging(string value);
        partial void OnDoctorNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RefDoctorName
        {
            get
            {
                return _RefDoctorName;
            }
            set
            {
                this.OnRefDoctorNameChanging(value);
                this.ReportPropertyChanging("RefDoctorName");
                _RefDoctorName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RefDoctorName");
                this.OnRefDoctorNameChanged();
            }
        }
        private string _RefDoctorName;
        partial void OnRefDoctorNameChanging(string value);
        partial void OnRefDoctorNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DocTitle
        {
            get
            {
                return _DocTitle;
            }
            set
            {
                this.OnDocTitleChanging(value);
                this.ReportPropertyChanging("DocTitle");
                _DocTitle = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DocTitle");
                this.OnDocTitleChanged();
            }
        }
        private string _DocTitle;
        partial void OnDocTitleChanging(string value);
        partial void OnDocTitleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DocType
        {
            get
            {
                return _DocType;
            }
            set
            {
                this.OnDocTypeChanging(value);
                this.ReportPropertyChanging("DocType");
                _DocType = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DocType");
                this.OnDocTypeChanged();
            }
        }
        private string _DocType;
        partial void OnDocTypeChanging(string value);
        partial void OnDocTypeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string DocSettings
        {
            get
            {
                return _DocSettings;
            }
            set
            {
                this.OnDocSettingsChanging(value);
                this.ReportPropertyChanging("DocSettings");
                _DocSettings = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DocSettings");
                this.OnDocSettingsChanged();
            }
        }
        private string _DocSettings;
        partial void OnDocSettingsChanging(string value);
        partial void OnDocSettingsChanged();
    
        /// <summary>
        /// The DateTime overload of SetValidValue takes no nullable flag, so a null date is stored
        /// as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DocDate
        {
            get
            {
                return _DocDate;
            }
            set
            {
                this.OnDocDateChanging(value);
                this.ReportPropertyChanging("DocDate");
                _DocDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DocDate");
                this.OnDocDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DocDate;
        partial void OnDocDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDocDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateEntered
        {
            get
            {
                return _DateEntered;
            }
            set
            {
                this.OnDateEnteredChanging(value);
                this.ReportPropertyChanging("DateEntered");
                _DateEntered = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateEntered");
                this.OnDateEnteredChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateEntered;
        partial void OnDateEnteredChanging(Nullable<global::System.DateTime> value);
        partial void OnDateEnteredChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DocDesc
        {
            get
            {
                return _DocDesc;
            }
            set
            {
                this.OnDocDescChanging(value);
                this.ReportPropertyChanging("DocDesc");
                _DocDesc = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DocDesc");
                this.OnDocDescChanged();
            }
        }
        private string _DocDesc;
        partial void OnDocDescChanging(string value);
        partial void OnDocDescChanged();
    
        /// <summary>
        /// Null means no patient link is recorded; nothing here checks that the value refers to an
        /// existing record.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                this.OnPatientGUIDChanging(value);
                this.ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientGUID");
                this.OnPatientGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return _DoctorGUID;
            }
            set
            {
                this.OnDoctorGUIDChanging(value);
                this.ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoctorGUID");
                this.OnDoctorGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;
        partial void OnDoctorGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDoctorGUIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> RefDoctorGUID
        {
            get
            {
                return _RefDoctorGUID;
            }
            set
            {
                this.OnRefDoctorGUIDChanging(value);
                this.ReportPropertyChanging("RefDoctorGUID");
                _RefDoctorGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RefDoctorGUID");
                this.OnRefDoctorGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _RefDoctorGUID;
        partial void OnRefDoctorGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnRefDoctorGUIDChanged();
    
        /// <summary>
        /// Unlike the other identifiers this is a plain Guid rather than a nullable one, matching
        /// IsNullable=false; the factory method sets it from the caller's value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FILESGUID
        {
            get
            {
                return _FILESGUID;
            }
            set
            {
                this.OnFILESGUIDChanging(value);
                this.ReportPropertyChanging("FILESGUID");
                _FILESGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILESGUID");
                this.OnFILESGUIDChanged();
            }
        }
        private global::System.Guid _FILESGUID;
        partial void OnFILESGUIDChanging(global::System.Guid value);
        partial void OnFILESGUIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Tags
        {
            get
            {
                return _Tags;
            }
            set
            {
                this.OnTagsChanging(value);
                this.ReportPropertyChanging("Tags");
                _Tags = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Tags");
                this.OnTagsChanged();
            }
        }
        private string _Tags;
        partial void OnTagsChanging(string value);
        partial void OnTagsChanged();
    
        /// <summary>
        /// Every helper below reads entries of the file named here, and GetOutputName and
        /// GetThumbnailName strip its folder and extension. Assigning a new name does not clear
        /// _fileList, _localPath or _filePath, so those keep results from the previous name.
        /// </summary>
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
                this.OnFileNameChanging(value);
                this.ReportPropertyChanging("FileName");
                _FileName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileName");
                this.OnFileNameChanged();
            }
        }
        private string _FileName;
        partial void OnFileNameChanging(string value);
        partial void OnFileNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileNum
        {
            get
            {
                return _FileNum;
            }
            set
            {
                this.OnFileNumChanging(value);
                this.ReportPropertyChanging("FileNum");
                _FileNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileNum");
                this.OnFileNumChanged();
            }
        }
        private string _FileNum;
        partial void OnFileNumChanging(string value);
        partial void OnFileNumChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Dob
        {
            get
            {
                return _Dob;
            }
            set
            {
                this.OnDobChanging(value);
                this.ReportPropertyChanging("Dob");
                _Dob = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Dob");
                this.OnDobChanged();
            }
        }
        private Nullable<global::System.DateTime> _Dob;
        partial void OnDobChanging(Nullable<global::System.DateTime> value);
        partial void OnDobChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateArchived
        {
            get
            {
                return _DateArchived;
            }
            set
            {
                this.OnDateArchivedChanging(value);
                this.ReportPropertyChanging("DateArchived");
                _DateArchived = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateArchived");
                this.OnDateArchivedChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateArchived;
        partial void OnDateArchivedChanging(Nullable<global::System.DateTime> value);
        partial void OnDateArchivedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CopyToName
        {
            get
            {
                return _CopyToName;
            }
            set
            {
                this.OnCopyToNameChanging(value);
                this.ReportPropertyChanging("CopyToName");
                _CopyToName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CopyToName");
                this.OnCopyToNameChanged();
            }
        }
        private string _CopyToName;
        partial void OnCopyToNameChanging(string value);
        partial void OnCopyToNameChanged();

        #endregion

        #region Property

        /// <summary>
        /// Example: SurName "A" with FirstName "B" gives "A, B". With FirstName null or empty it
        /// returns SurName exactly, which may itself be null, so no stray comma appears.
        /// </summary>
        public string PatientName
        {
            get
            {
                if (string.IsNullOrEmpty(FirstName))
                    return SurName;
                return string.Format("{0}, {1}", this.SurName, this.FirstName);
            }
        }

        /// <summary>
        /// Read from GlobalInfo.DocumentPath once, when the object is constructed. LocalPath uses
        /// this snapshot, while GetFileList, GetExtractedFile and GetLetterLocalPath read
        /// GlobalInfo.DocumentPath again on each call.
        /// </summary>
        private string letterPath = GlobalInfo.DocumentPath;

        private string _localPath;

        /// <summary>
        /// Filled lazily from GeneralUtils.ExtractFile the first time it is read while null or
        /// empty. The setter overrides the cache, and assigning null or an empty string makes the
        /// next read call ExtractFile again. This is a separate cache from _filePath.
        /// </summary>
        public string LocalPath
        {
            get
            {
                if (_localPath == null || _localPath == string.Empty)
                    _localPath = GeneralUtils.ExtractFile(this.FileName, letterPath);
                return _localPath;
            }
            set
            {
                _localPath = value;
            }
        }

        /// <summary>
        /// Cached entry names for FileName; null or empty both mean not loaded, so GetFileList
        /// fetches again.
        /// </summary>
        private List<string> _fileList = null;

        private List<string> _thumbnails = null;
        /// <summary>
        /// Stays null while the file list is empty, and each read until then calls GetFileList.
        /// Once GetFileList returns at least one entry, this becomes a one-item list holding an
        /// empty string. That list is kept from then on, even if the file list changes later.
        /// </summary>
        public List<string> Thumbnails
        {
            get
            {
                if (_thumbnails == null && this.GetFileList().Count >= 1)
                    _thumbnails = new List<string>(){""};
                return _thumbnails;
            }
        }

        /// <summary>
        /// Returns the cached list instance itself, so a caller that adds or removes items changes
        /// what later calls to this method, GetExtractedFile and Thumbnails see.
        /// </summary>
        public List<string> GetFileList()
        {
            lock (_syncObj)
            {
                // An empty list is treated the same as a missing one, so a file whose entry list
                // comes back empty is queried again on every call instead of being cached.
                if (_fileList == null || _fileList.Count == 0)
                {
                    _fileList = GeneralUtils.GetZippedFiles(FileName, GlobalInfo.DocumentPath);
                }                
            }

            return _fileList;
        }

        /// <summary>
        /// Replaces the cache without taking _syncObj; passing null or an empty list makes the next
        /// GetFileList call fetch from the file again.
        /// </summary>
        public void SetFileList(List<string> files)
        {
            _fileList = files;
        }

        /// <summary>
        /// Example: prefix "p_", FileName "docs\letter.zip" and filename "a.jpg" give
        /// "p_letter_a.jpg", since GetFileNameWithoutExtension drops both folder and extension. A
        /// null FileName formats as empty, giving "p__a.jpg".
        /// </summary>
        private string GetOutputName(string filename, string prefix = "")
        {
            return string.Format("{0}{1}_{2}", prefix, Path.GetFileNameWithoutExtension(FileName), filename);
        }

        private string GetThumbnailName(string filename, Size size)
        {
            // The size goes first. A 64x48 thumbnail of "a.jpg" from "letter.zip" gives
            // "64x48_letter_a.jpg".
            return string.Format("{0}x{1}_{2}_{3}",size.Width, size.Height, Path.GetFileNameWithoutExtension(FileName),filename);
        }

        /// <summary>
        /// Lock for loading _fileList and for single-entry extraction; it belongs to this instance,
        /// so two FileResult objects for the same file do not block each other.
        /// </summary>
        private object _syncObj = new object();

        /// <summary>
        /// Returns null when filename is not among the entries from GetFileList. The match uses
        /// List.Contains with default string equality, so case and exact path text must agree.
        /// Otherwise it returns whatever GeneralUtils.ExtractSpecificFile gives for the target
        /// under GlobalInfo.DocumentPath.
        /// </summary>
        public string GetExtractedFile(string filename, string prefix = "")
        {
            if (!this.GetFileList().Contains(filename))
                return null;

            lock (_syncObj)
            {
                string outputPath = GlobalInfo.DocumentPath;
                // Trim drops spaces at either end that a prefix or entry name would otherwise
                // carry into the output file name.
                string outputName = GetOutputName(filename, prefix).Trim();

                // The caller receives the value returned here, not the name built above.
                outputName = GeneralUtils.ExtractSpecificFile(FileName, outputPath, filename, outputName, true);
                return outputName;
            }
        }


        /// <summary>
        /// Thumbnails are cached on disk in the Documents folder under the application base
        /// directory, not under GlobalInfo.DocumentPath, with one file per size. The caller owns
        /// the returned Image. An image loaded from the cache with Image.FromFile keeps that file
        /// open until it is disposed.
        /// </summary>
        public Image CreateThumbnailFromFile(string filename, Size size)
        {
            var cacheThumbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"Documents\\", GetThumbnailName(filename, size));
            cacheThumbPath = cacheThumbPath.Trim();
            // A cached thumbnail is returned without checking that filename is still in the entry
            // list.
            if (File.Exists(cacheThumbPath))
            {
                return Image.FromFile(cacheThumbPath);
            }
            var path = GetExtractedFile(filename);

            if (string.IsNullOrEmpty(path))
                return null;

            // new Bitmap(image, size) scales to exactly the requested width and height, so the
            // source aspect ratio is not kept. The source image is disposed before the save so its
            // file is released.
            var mobileImage = Image.FromFile(path);
            var bitmap = new Bitmap(mobileImage, size);
            mobileImage.Dispose();
            // Path.Combine with one argument returns it unchanged. Writing the bitmap before
            // returning it means the next call with the same entry and size takes the File.Exists
            // branch.
            bitmap.Save(Path.Combine(cacheThumbPath));
            return bitmap;
        }

        /// <summary>
        /// Uses the same lazy pattern as LocalPath, but with the current GlobalInfo.DocumentPath
        /// and its own cache. Because _filePath is public, code that assigns it changes what this
        /// method returns.
        /// </summary>
        public string GetLetterLocalPath()
        {
            if (_filePath == null || _filePath == string.Empty)
                _filePath = GeneralUtils.ExtractFile(this.FileName, GlobalInfo.DocumentPath);
            return _filePath;
        }

        public string _filePath;
    
        #endregion       
    }
}
