/*
 * Letter record built on the file record base type: CreateLetterCore seeds FILESGUID and
 * MedinetLetter, LocalPath works out a path from FileName and a document folder and caches it, and
 * GetDateOfFileName builds a name stamped with the letter's creation date.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;
using Talmevik.Common.Utility;



namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="LetterCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LetterCore : FileInfoCore
    {
        #region Properties

        /// <summary>
        /// Read from GlobalInfo.DocumentPath once, when the instance is constructed, so a later
        /// change to that global does not reach letters that already exist.
        /// </summary>
        string letterPath = GlobalInfo.DocumentPath;
        public bool Editing;
        public bool IsCopy;

        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new LetterCore object.
        /// </summary>
        /// <param name="fILESGUID">Initial value of the FILESGUID property.</param>
        public static LetterCore CreateLetterCore(global::System.Guid fILESGUID,bool medinetLetter)
        {
            LetterCore letterCore = new LetterCore();
            letterCore.FILESGUID = fILESGUID;
            letterCore.MedinetLetter = medinetLetter;
            return letterCore;
        }

        #endregion


        #region Primitive Properties

        public string LocalPath
        {
            get
            {
                // Null and empty both trigger the lookup, and the result is cached. If ExtractFile
                // itself gives back null or empty, the lookup runs again on the next read.
                // Assigning LocalPath replaces the cached value directly.
                if (_localPath == null || _localPath == string.Empty)
                    _localPath = GeneralUtils.ExtractFile(FileName, letterPath);
                return _localPath;
            }
            set
            {
                _localPath = value;
            }
        }

        #endregion
        #region Others

        public string GetDateOfFileName()
        {
            // Needs CreatedDate to hold a value. The result is "Letter_" followed by eight digits:
            // four for the year, then two for the month and two for the day, with no separators.
            return string.Format("Letter_{0}", this.CreatedDate.Value.ToString("yyyyMMdd"));
        }


        private string _rtf;
        private string _localPath;

        #endregion
    }
    
}
