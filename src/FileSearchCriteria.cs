/*
 * Holds the document search values bound to a UI form and turns them into a SQL condition
 * fragment. ToSqlCondition reads every filter field and adds an AND clause for each one that is
 * set. Its clauses refer to a document table aliased A and a patient table aliased P. The query
 * text that wraps the fragment must provide those aliases. Only IncludeArchived and FileArchived
 * raise change events on their own, and they do so only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This dataclass used to data binding with UI
    /// </summary>
    public class FileSearchCriteria : INotifyPropertyChanged
    {
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }

        public DateTime? CreatedFrom { get; set; }
        public DateTime? CreatedTo { get; set; }

        public DateTime? DeletedFrom { get; set; }
        public DateTime? DeletedTo { get; set; }

        public DateTime? DobFrom { get; set; }
        public DateTime? DobTo { get; set; }

        public string Surname { get; set; }
        public string FirstName { get; set; }
        public string FileNum { get; set; }

        public string Tags { get; set; }
        public string Subject { get; set; }
        public string DocType { get; set; }
        public string DocDesc { get; set; }


        private bool _includeArchived;
        public bool IncludeArchived
        {
            get { return _includeArchived; }
            set
            {
                // Returns early on an unchanged value, so setting the same value raises no
                // PropertyChanged event.
                if (_includeArchived == value) return;
                _includeArchived = value;
                NotifyChanged("IncludeArchived");
            }
        }

        private bool _fileArchived;
        public bool FileArchived
        {
            get { return _fileArchived; }
            set
            {
                if (_fileArchived == value) return;
                _fileArchived = value;
                NotifyChanged("FileArchived");
            }
        }

        /// <summary>
        /// Three states. True keeps only rows never printed, false keeps only printed rows, and
        /// null adds no print filter.
        /// </summary>
        public Nullable<bool> NotPrinted { get; set; }

        public List<Guid> DoctorGUIDs { get; set; }
        public List<Guid> RefDoctorGuids { get; set; }
        public List<Guid> CopyToGuids { get; set; }

        /// <summary>
        /// FirstName, FileNum and DocType are left null. ToSqlCondition treats null the same as
        /// empty, so those filters stay off. FileArchived keeps its default of false.
        /// </summary>
        public FileSearchCriteria()
        {
            this.From = null;
            this.To = null;

            this.Surname = string.Empty;
            this.Tags = string.Empty;
            this.Subject = string.Empty;
            this.DocDesc = string.Empty;

            IncludeArchived = false;

            DoctorGUIDs = null;
            RefDoctorGuids = null;
            CopyToGuids = null;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example O'Neil
        /// becomes O''Neil. Calling it on null throws, so callers check for empty first.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns condition text without the WHERE keyword. The constant " 1 = 1" start lets every
        /// filter begin with AND, even when no filter is set.
        /// </summary>
        public string ToSqlCondition()
        {
            StringBuilder store = new StringBuilder();
            store.Append(" 1 = 1");
            if (From != null)
            {
                // DateDiff counts whole days from DocDate to From. A value of zero or less means
                // DocDate is on or after From. For example, a document dated two days after From
                // gives -2 and passes.
                store.AppendFormat(" AND DateDiff(day, A.DocDate, '{0}') <= 0 ", From.Value.ToString("yyyy-MM-dd"));
            }
            if (To != null)
            {
                // The reverse test makes To inclusive: a document dated on To gives 0 and passes,
                // and one dated a day later gives -1 and fails.
                store.AppendFormat(" AND DateDiff(day, A.DocDate, '{0}') >= 0", To.Value.ToString("yyyy-MM-dd"));
            }

            if (CreatedFrom != null)
            {
                store.AppendFormat(" AND DateDiff(day, A.DateEntered, '{0}') <= 0 ", CreatedFrom.Value.ToString("yyyy-MM-dd"));
            }
            if (CreatedTo != null)
            {
                store.AppendFormat(" AND DateDiff(day, A.DateEntered, '{0}') >= 0", CreatedTo.Value.ToString("yyyy-MM-dd"));
            }



            // FileArchived picks deleted or non-deleted documents. The deleted-date range applies
            // only to deleted ones, so DeletedFrom and DeletedTo are ignored while FileArchived is
            // false.
            if (FileArchived == false)
                store.Append(" AND A.DeletedDate is NULL");
            else
            {
                store.Append(" AND A.DeletedDate is not NULL");
                if (DeletedFrom != null)
                {
                    store.AppendFormat(" AND DateDiff(day, A.DeletedDate, '{0}') <= 0 ", DeletedFrom.Value.ToString("yyyy-MM-dd"));
                }
                if (DeletedTo != null)
                {
                    store.AppendFormat(" AND DateDiff(day, A.DeletedDate, '{0}') >= 0", DeletedTo.Value.ToString("yyyy-MM-dd"));
                }
            }

            if (DobFrom != null)
            {
                store.AppendFormat(" AND DateDiff(day, P.Dob, '{0}') <= 0 ", DobFrom.Value.ToString("yyyy-MM-dd"));
            }
            if (DobTo != null)
            {
                store.AppendFormat(" AND DateDiff(day, P.Dob, '{0}') >= 0", DobTo.Value.ToString("yyyy-MM-dd"));
            }

            // Patients with an archive date are excluded unless IncludeArchived is true.
            if (IncludeArchived == false)
                store.Append(" AND P.DateArchived is NULL");


            if (NotPrinted == true)
                store.Append(" AND A.PrintedDate is NULL");
            else if (NotPrinted == false)
                store.Append(" AND A.PrintedDate is not NULL");




            // Name and file number fields match by prefix only, with the wildcard at the end.
            if (string.IsNullOrEmpty(Surname) == false)
            {
                store.AppendFormat(" AND P.SurName like '{0}%'", EscapeSql(Surname));
            }

            if (string.IsNullOrEmpty(FirstName) == false)
            {
                store.AppendFormat(" AND P.FirstName like '{0}%'", EscapeSql(FirstName));
            }

            if (string.IsNullOrEmpty(FileNum) == false)
            {
                store.AppendFormat(" AND P.FileNum like '{0}%'", EscapeSql(FileNum));
            }

            // Tags, subject, type and description match anywhere in the column, with wildcards on
            // both sides.
            if (string.IsNullOrEmpty(Tags) == false)
                store.AppendFormat(" AND A.Tags like '%{0}%'", EscapeSql(Tags));

            if (string.IsNullOrEmpty(Subject) == false)
                store.AppendFormat(" AND A.DocTitle like '%{0}%'", EscapeSql(Subject));

            if (string.IsNullOrEmpty(DocType) == false)
                store.AppendFormat(" AND A.DocType like '%{0}%'", EscapeSql(DocType));

            if (string.IsNullOrEmpty(DocDesc) == false)
                store.AppendFormat(" AND A.DocDesc like '%{0}%'", EscapeSql(DocDesc));

            // Each GUID is quoted and followed by ", ". The trailing separator is then trimmed.
            // For two GUIDs g1 and g2, the list becomes "'g1', 'g2'". Leading characters are safe
            // from the trim because the text always starts with a quote.
            if (DoctorGUIDs != null && DoctorGUIDs.Count > 0)
            {
                string strGuids = string.Empty;
                foreach (Guid guid in DoctorGUIDs)
                {
                    strGuids += string.Format("'{0}', ", guid);
                }
                strGuids = strGuids.Trim(new char[] { ',', ' ' });
                // The column name has no alias, so only one joined table may have a DoctorGUID
                // column, or the query will be ambiguous.
                store.AppendFormat(" AND DoctorGUID IN ({0})", strGuids);
            }

            if (RefDoctorGuids != null && RefDoctorGuids.Count > 0)
            {
                string strGuids = string.Empty;
                foreach (Guid guid in RefDoctorGuids)
                {
                    strGuids += string.Format("'{0}', ", guid);
                }
                strGuids = strGuids.Trim(new char[] { ',', ' ' });
                store.AppendFormat(" AND RefDoctorGUID IN ({0})", strGuids);
            }

            if (CopyToGuids != null && CopyToGuids.Count > 0)
            {
                string strGuids = string.Empty;
                foreach (Guid guid in CopyToGuids)
                {
                    strGuids += string.Format("'{0}', ", guid);
                }
                strGuids = strGuids.Trim(new char[] { ',', ' ' });
                store.AppendFormat(" AND CopyToGUID IN ({0})", strGuids);
            }


            return store.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
