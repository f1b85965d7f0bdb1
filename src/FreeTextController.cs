/*
 * Reads and writes FreeText rows, which are short reusable texts keyed by a code string and
 * optionally scoped to one doctor. All access goes through one CommonContext, owned by a single
 * lazily created instance. Each query reads the context through CtxCommon, which first reopens a
 * closed or broken connection. Enum overloads pass code.ToString() to the string overloads, so the
 * stored Code is the enum member's name. Lookups treat a row with no DoctorGUID as shared by all
 * doctors. IFreeText is a separate holder of the same fields that raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal.Controllers;
using System.Data;
using System.Data.Entity;
using System.Threading;

namespace Talmevik.Core.Dal
{
    public class FreeTextController
    {
        private static FreeTextController _instance;
        /// <summary>
        /// One context serves every call on the instance, so entities loaded by any method stay
        /// tracked and are written by any later SaveChanges on it.
        /// </summary>
        private CommonContext _ctxCommon;
        /// <summary>
        /// Filled by the first GetDocumentTypes call and returned unchanged by every later call.
        /// </summary>
        private List<string> _documentsType;

        public static FreeTextController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FreeTextController();
                }
                return _instance;
            }
        }

        public CommonContext CtxCommon
        {
            // A Broken connection is closed before Open is called, because Open expects a closed
            // connection; a Closed one is simply opened. Any error while reopening is swallowed
            // and the context is returned as it is, so a lasting fault shows up in the caller's
            // query instead.
            get
            {
                if (_ctxCommon != null)
                    try
                    {
                        if (_ctxCommon.Connection.State == ConnectionState.Broken)
                        {
                            _ctxCommon.Connection.Close();
                            _ctxCommon.Connection.Open();
                        }
                        else if (_ctxCommon.Connection.State == ConnectionState.Closed)
                        {
                            _ctxCommon.Connection.Open();
                        }
                    }
                    catch { }
                return _ctxCommon; 
            }
        }

        private FreeTextController()
        {
            _ctxCommon = new CommonContext();
        }


        public List<string> GetFreeText(eFreeTextCode code, Guid? doctorGUID = null)
        {
            return GetFreeText(code.ToString(), doctorGUID);
        }

        /// <summary>
        /// Only the first call's code and doctorGUID reach the query. For example, calling with
        /// doctor A and then doctor B returns A's list both times, and an empty list from exhausted
        /// retries is cached as well.
        /// </summary>
        public List<string> GetDocumentTypes(eFreeTextCode code, Guid? doctorGUID = null)
        {
            if (_documentsType == null)
            {
                _documentsType = GetFreeText(code.ToString(), doctorGUID);
            }
            return _documentsType;
        }

        /// <summary>
        /// Returns distinct texts for the code, combining shared rows with those of doctorGUID;
        /// with doctorGUID null, only shared rows match. Texts that are empty after trimming are
        /// left out.
        /// </summary>
        public List<string> GetFreeText(string code, Guid? doctorGUID = null)
        {
            List<string> listResult = null;

            int retryTimes = 0;
            // Makes at most three attempts: the first try plus two retries 100 ms apart. After the
            // third failure it returns an empty list, so the exception never reaches callers.
            while (true)
            {
                try
                {

                    listResult = (from t in CtxCommon.FreeTexts
                                  where t.Text != null && t.Text.Trim() != string.Empty
                                       && t.Code == code && (t.DoctorGUID == null || t.DoctorGUID == doctorGUID)
                                  orderby t.Text
                                  select t.Text)
                    .Distinct().ToList();

                    break;
                }
                catch (Exception)
                {
                    if (retryTimes < 2)
                    {
                        Thread.Sleep(100);
                        retryTimes++;
                    }
                    else
                    {
                        listResult = new List<string>();
                        break;
                    }
                }
            }
            return listResult;
        }

        public List<FreeText> GetFreeTextObjList(eFreeTextCode code, Guid? doctorGUID = null)
        {
            return GetFreeTextObjList(code.ToString(), doctorGUID);
        }

        /// <summary>
        /// Returns tracked entities rather than strings. It keeps whitespace-only texts and
        /// duplicates, and has no retry, so query errors propagate.
        /// </summary>
        public List<FreeText> GetFreeTextObjList(string code, Guid? doctorGUID = null)
        {
            return (from t in CtxCommon.FreeTexts
                    where t.Text != null
                         && t.Code == code && (t.DoctorGUID == null || t.DoctorGUID == doctorGUID)
                    orderby t.Text
                    select t).ToList();
        }

        public void AddFreeText(eFreeTextCode code, string text, Guid? doctorGUID = null, string descripton = "")
        {
            AddFreeText(code.ToString(), text, doctorGUID, descripton);
        }

        public FreeText GetFreeTextObjByText(eFreeTextCode code, string text)
        {
            return GetFreeTextObjByText(code.ToString(), text);
        }

        /// <summary>
        /// Matches code and exact text across all doctors, ignoring DoctorGUID. With no ordering,
        /// any one of several matches may be returned; it returns null when none match.
        /// </summary>
        public FreeText GetFreeTextObjByText(string code, string text)
        {
            return (from t in CtxCommon.FreeTexts
                    where t.Text == text
                         && t.Code == code
                    select t).FirstOrDefault();
        }

        /// <summary>
        /// A Detached entity is treated as new: it gets creation stamps and is attached for insert.
        /// A tracked one is just saved, so edits to objects from GetFreeTextObjList are persisted
        /// here. SaveChanges also commits any other pending changes on the shared context.
        /// </summary>
        public void SaveFreeText(FreeText freeText)
        {
            if (freeText.EntityState == EntityState.Detached)
            {
                freeText.CreatedDate = DateTime.Now;
                freeText.CreatedBy = GlobalInfo.UserInfo.UserID;
                CtxCommon.AddToFreeTexts(freeText);
            }
            CtxCommon.SaveChanges();
        }

        /// <summary>
        /// Inserts only if no row has the same code, trimmed text and doctor scope. Shared and
        /// doctor-specific rows are counted separately, so one text can exist once shared and once
        /// per doctor. A null text throws at Trim.
        /// </summary>
        public void AddFreeText(string code, string text, Guid? doctorGUID = null, string descripton = "")
        {
            text = text.Trim();
            int i = 0;
            if (doctorGUID.HasValue)
            {
                i = (from t in CtxCommon.FreeTexts
                     where t.Code == code
                          && t.Text == text
                          && t.DoctorGUID == doctorGUID.Value
                     select t).Count();
            }
            else
            {
                i = (from t in CtxCommon.FreeTexts
                     where t.Code == code
                          && t.Text == text
                          && t.DoctorGUID == null
                     select t).Count();
            }

            if (i == 0)
            {
                FreeText ft = new FreeText();
                ft.GUID = Guid.NewGuid();
                ft.Code = code;
                ft.Text = text;
                ft.Description = descripton;
                ft.CreatedDate = DateTime.Now;

                if (doctorGUID.HasValue)
                    ft.DoctorGUID = doctorGUID.Value;

                CtxCommon.FreeTexts.AddObject(ft);
                CtxCommon.SaveChanges();
            }
        }

        /// <summary>
        /// Loads every row for the code, then marks for deletion each row whose text exactly equals
        /// an entry in listText, whatever its doctor. One SaveChanges commits all the deletions,
        /// and any exception becomes a false result.
        /// </summary>
        public bool RemoveFreeText(string code, IList<string> listText)
        {
            try
            {
                var list = (from t in CtxCommon.FreeTexts
                            where t.Code == code
                            select t).ToList();
                foreach (string txt in listText)
                {
                    var lsFtDetele = (from t in list where t.Text.Equals(txt) select t).ToList();
                    foreach (var ft in lsFtDetele)
                        CtxCommon.FreeTexts.DeleteObject(ft);
                }
                CtxCommon.SaveChanges();
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Ignores doctor scope. When gUID is set and non-empty, the row with that GUID is
        /// excluded, so a row can be tested against the others without matching itself.
        /// </summary>
        public bool ExistsFreeText(eFreeTextCode code, string text, Guid? gUID = null)
        {
            text = text.Trim();
            int i = 0;
            string pCode = code.ToString();
            if (gUID != null && gUID != Guid.Empty)
            {
                i = (from t in CtxCommon.FreeTexts
                     where t.Code == pCode
                          && t.Text == text
                          && t.GUID != gUID.Value
                     select t).Count();
            }
            else
            {
                i = (from t in CtxCommon.FreeTexts
                     where t.Code == pCode
                          && t.Text == text
                     select t).Count();
            }
            return i > 0;
        }


    }

    /// <summary>
    /// Each setter stores the value and then raises PropertyChanged with the property's name, even
    /// when the value is unchanged.
    /// </summary>
    public class IFreeText
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region field

        private Guid gUID;
        public Guid GUID
        {
            get { return gUID; }
            set { gUID = value; NotifyPropertyChanged("GUID"); }
        }

        private Guid? doctorGUID;
        public Guid? DoctorGUID
        {
            get { return doctorGUID; }
            set { doctorGUID = value; NotifyPropertyChanged("DoctorGUID"); }
        }

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; NotifyPropertyChanged("Text"); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; NotifyPropertyChanged("Description"); }
        }

        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; NotifyPropertyChanged("Code"); }
        }
        #endregion
    }

}
