/*
 * Extends the file entity with access to the zip archive named by FileName under
 * GlobalInfo.DocumentPath. GetFileList lazily reads and caches the archive's entry names.
 * GetExtractedFile checks a name against that list before extracting the entry.
 * CreateThumbnailFromFile reuses a saved, resized image when one exists; otherwise it extracts the
 * entry, scales it and saves the result. A per-instance lock object guards the list load and each
 * extraction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Web;
using Talmevik.Common;
using Talmevik.Common.Utility;
using Talmevik.Controls;
using log4net;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="DocumentCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DocumentCore : FileInfoCore, IDocumentContainer
    {
        // get the list of files in this zip
        private List<string> _fileList;
        /// <summary>
        /// Stays null until the file list has at least one entry. It then becomes a one-element
        /// list holding an empty string, kept for the life of the instance.
        /// </summary>
        private List<string> _thumbnails;
        public static DocumentCore CreateDocumentCore(global::System.Guid fILESGUID, bool medinetLetter)
        {
            return new DocumentCore() { FILESGUID = fILESGUID, MedinetLetter = medinetLetter };
        }

        public List<string> Thumbnails
        {
            get
            {
                if (_thumbnails == null && GetFileList().Count >= 1)
                {
                    _thumbnails = new List<string>() { "" };
                }
                return _thumbnails;
            }
        }

        public List<string> GetFileList()
        {
            lock (_syncObj)
            {
                // An empty list counts as not loaded, so an archive with no entries is re-read on
                // every call.
                if (this._fileList == null || this._fileList.Count ==0)
                {
                    this._fileList = GeneralUtils.GetZippedFiles(this.FileName, GlobalInfo.DocumentPath);
                }
            }
            
            return this._fileList;
        }

        /// <summary>
        /// Passing null or an empty list makes the next GetFileList call read the archive again.
        /// </summary>
        public void SetFileList(List<string> files)
        {
            this._fileList = files;
        }

        private string GetOutputName(string filename, string prefix = "")
        {
            // With prefix "p", FileName "doc1.zip" and filename "a.png", this gives "pdoc1_a.png".
            return string.Format(@"{0}{1}_{2}", prefix, Path.GetFileNameWithoutExtension(this.FileName), filename);
        }

        private string GetThumbnailName(string filename, Size size)
        {
            // The size leads the name, so each size gets its own cache file. For example, 100x80
            // with "doc1.zip" and "a.png" gives "100x80_doc1_a.png".
            return string.Format(@"{0}x{1}_{2}_{3}", size.Width, size.Height, Path.GetFileNameWithoutExtension(this.FileName), filename);
        }
        
        private object _syncObj = new object();

        
        public string GetExtractedFile(string filename, string prefix = "")
        {
            // Only an exact, case-sensitive match with a listed entry is extracted; any other name
            // returns null.
            if (!GetFileList().Contains(filename))
                return null;

            lock (_syncObj)
            {
                string fileFullPath = GlobalInfo.DocumentPath;
                string outputName = GetOutputName(filename, prefix).Trim();
                outputName = GeneralUtils.ExtractSpecificFile(this.FileName, fileFullPath, filename, outputName,
                    true);
                return outputName;
            }
        }

        public Image CreateThumbnailFromFile(string filename, Size size)
        {
            string thumbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documents\\", GetThumbnailName(filename, size));
            thumbFile = thumbFile.Trim();
            // A thumbnail already saved for this size is reused without opening the archive.
            if (File.Exists(thumbFile))
            {
                return Image.FromFile(thumbFile);
            }
            
            string file = GetExtractedFile(filename);

            if (string.IsNullOrEmpty(file))
                return null;

            Image image = Image.FromFile(file);
            // This Bitmap constructor scales to exactly the requested width and height, ignoring
            // aspect ratio. The caller owns the returned image and must dispose it.
            Bitmap resized = new Bitmap(image, size);
            image.Dispose();
            resized.Save(Path.Combine(thumbFile));
            
            return resized;
        }
    }
}
