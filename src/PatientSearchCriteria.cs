/*
 * Holds the inputs of a patient search and turns them into SQL condition text for queries that
 * reference dbo.TPatients. ToSqlCondition starts with a type test or 1 = 1 and adds one AND clause
 * for each filled field, so its result is never empty. Text inputs are embedded as literals with
 * single quotes doubled, and dates are formatted with MM/dd/yyyy. WhereTreatCondition,
 * ItemGroupCondition and UserDefinedFieldCondition build separate fragments that ToSqlCondition
 * does not include, so the caller decides where they go. With the constructor defaults, a new
 * instance matches living, unarchived persons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
namespace Talmevik.Core.Dal
{
    public class PatientSearchCriteria
    {
        /// <summary>
        /// The user-defined field list starts empty rather than null, so UserDefinedFieldCondition
        /// can iterate it directly. Diseased and Archived start as false, which adds "not deceased"
        /// and "not archived" clauses until they are set to null.
        /// </summary>
        public PatientSearchCriteria()
        {
            this.Type = ePatientType.Person;
            this.Item1_Include = true;
            this.Item2_Include = true;
            this.EnableAdvanceSearch = false;
            Diseased = false;
            Archived = false;
            UserDefinedFields = new BindingList<UserDefinedField>();
            PatientOldId = null;
            ATSI = null;

        }

        public bool EnableAdvanceSearch { get; set; }

        public ePatientType Type { get; set; }
        public string SurName { get; set; }
        public string FirstName { get; set; }
        public DateTime? DobFrom { get; set; }
        public DateTime? DobTo { get; set; }
        public string Medicare { get; set; }
        public string FileNum { get; set; }
        public string Address { get; set; }
        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        public string MAddress { get; set; }
        public string MSuburb { get; set; }
        public string MPostcode { get; set; }
        public string MState { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public bool? Diseased { get; set; }
        public bool? Archived { get; set; }
        public string Note { get; set; }
        public string Warning { get; set; }
        public string Email { get; set; }
        public string Mobi { get; set; }
        public DateTime? CreatedFrom { get; set; }
        public DateTime? CreatedTo { get; set; }
        public string Title { get; set; }
        public string Sex { get; set; }
        public string Occup { get; set; }
        public string Referred { get; set; }
        public string HearFrom { get; set; }
        public string UserField { get; set; }
        public string FeeScale { get; set; }
        public Guid? ProviderGUID { get; set; }
        public Guid? LastProviderGUID { get; set; }
        public DateTime? MDExpFrom { get; set; }
        public DateTime? MDExpTo { get; set; }
        public string Item1 { get; set; }
        public bool Item1_Include { get; set; }
        public string Item2 { get; set; }
        public bool Item2_Include { get; set; }
        public string ItemGroup { get; set; }
        public DateTime? SeenFrom { get; set; }
        public DateTime? SeenTo { get; set; }
        public DateTime? HICExpFrom { get; set; }
        public DateTime? HICExpTo { get; set; }
        public string WhereTreated { get; set; }
        public BindingList<UserDefinedField> UserDefinedFields { get; set; }

        public int? PatientOldId { get; set; }
        public int? ATSI { get; set; }
        public DateTime? PHIJoinnedDateFrom { get; set; }
        public DateTime? PHIJoinnedDateTo { get; set; }

        /// <summary>
        /// Returns null when WhereTreated is empty. Otherwise it uses a like with no added
        /// wildcards, so the match is exact unless the value holds its own % or _. For example,
        /// O'Neil becomes 'O''Neil'.
        /// </summary>
        public string WhereTreatCondition
        {
            get
            {
                if (!string.IsNullOrEmpty(WhereTreated))
                    return string.Format("WhereTreate like '{0}'", WhereTreated.Replace("'", "''"));
                return null;
            }
        }

        /// <summary>
        /// Same form as WhereTreatCondition, applied to the ItemGroup column.
        /// </summary>
        public string ItemGroupCondition
        {
            get
            {
                if(!string.IsNullOrEmpty(ItemGroup))
                {
                    return string.Format("ItemGroup like '{0}'", ItemGroup.Replace("'", "''"));
                }
                return null;
            }
        }

        public string IHI { get; set; }

        /// <summary>
        /// For each entry, adds a clause for each non-blank part. FieldName and Note are matched as
        /// given, and FieldValue as a substring. Every clause ends with " AND", and clauses from
        /// all entries are chained. For example, name Colour and value red give "
        /// dbo.TUserDefinedFields.FieldName Like 'Colour' AND dbo.TUserDefinedFields.FieldValue
        /// Like '%red%' AND" before trimming. With nothing to add, the result is an empty string,
        /// not null.
        /// </summary>
        public string UserDefinedFieldCondition
        {
            get
            {
                StringBuilder strbCondition = new StringBuilder();
                foreach (UserDefinedField ud in UserDefinedFields)
                {
                    if (!string.IsNullOrWhiteSpace(ud.FieldName))
                    {
                        strbCondition.Append(string.Format(" dbo.TUserDefinedFields.FieldName Like '{0}' AND", ud.FieldName.Replace("'", "''")));
                    }
                    if (!string.IsNullOrWhiteSpace(ud.FieldValue))
                    {
                        strbCondition.Append(string.Format(" dbo.TUserDefinedFields.FieldValue Like '%{0}%' AND", ud.FieldValue.Replace("'", "''")));
                    }
                    if (!string.IsNullOrWhiteSpace(ud.Note))
                    {
                        strbCondition.Append(string.Format(" dbo.TUserDefinedFields.Note Like '{0}' AND", ud.Note.Replace("'", "''")));
                    }
                }
                string strResult = strbCondition.ToString();
                if (!string.IsNullOrWhiteSpace(strResult))
                {
                    // Drops the final "AND" and keeps its leading space. This runs only after at
                    // least one clause was appended, so the string is long enough.
                    strResult = strResult.Remove(strResult.Length - 3, 3);
                }
                return strResult;
            }
        }

        public string ToSqlCondition()
        {
            // Tests only for null or empty, so a whitespace-only value still adds a clause:
            // SurName " " gives Surname like ' %'.
            Func<string, bool> fNotNull = t => !string.IsNullOrEmpty(t);

            StringBuilder strbCondition = new StringBuilder();
            // The type test or the always-true 1 = 1 gives every later clause a predicate to
            // follow with AND. The enum goes in as its integer value.
            if (Type != ePatientType.All)
            {
                strbCondition.Append(string.Format(" [Type] = {0} ", (int)Type));
            }
            else
                strbCondition.Append(" 1 = 1 ");

            // Surname and FirstName are prefix matches (value followed by %); most text fields
            // below match substrings, with % on both sides.
            if (fNotNull(SurName))
            {
                strbCondition.AppendLine(string.Format(" AND Surname like '{0}%' ", SurName.Replace("'", "''")));
            }

            if (fNotNull(FirstName))
            {
                strbCondition.AppendLine(string.Format(" AND FirstName like '{0}%' ", FirstName.Replace("'", "''")));
            }

            // Only the exact strings Male, Female and Undetermined add a Gender filter, using M, F
            // or U. Any other value, including null or other casing, adds none.
            string strSex = Sex == "Male" ? "M" :
                            Sex == "Female" ? "F" :
                            Sex == "Undetermined" ? "U" : "";
            if (!string.IsNullOrEmpty(strSex))
            {
                strbCondition.AppendLine(string.Format(" AND Gender = '{0}' ", strSex.Replace("'", "''")));
            }

            if (fNotNull(Medicare))
            {
                strbCondition.AppendLine(string.Format(" AND [Medicare#] like '%{0}%' ", Medicare.Replace("'", "''")));
            }

            // The DOB bounds count whole days with datediff, so any time part of DOB is ignored
            // and both ends are inclusive. DobFrom and DobTo both set to 1 March 1980 match every
            // DOB on that date.
            if (DobFrom.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND datediff(day, '{0}', DOB) >= 0 ", DobFrom.Value.ToString("MM/dd/yyyy")));
            }
            if (DobTo.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND datediff(day, DOB, '{0}') >= 0 ", DobTo.Value.ToString("MM/dd/yyyy")));
            }

            // Unlike the like-based fields, FileNum is trimmed and must match exactly.
            if (fNotNull(FileNum))
            {
                strbCondition.AppendLine(string.Format(" AND FileNum = '{0}' ", FileNum.Trim().Replace("'", "''")));
            }

            // Integer values such as OldId and ATSI go in unquoted, as plain numbers.
            if(PatientOldId.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND TPatients.OldId = {0}",PatientOldId));
            }

            // Isnull turns a missing line into an empty string so the joined text is not null.
            // Address lines "Unit 3" and "12 Main St" become "Unit 3 12 Main St", so a term such
            // as "3 12" can span both lines.
            if (fNotNull(Address))
            {
                strbCondition.AppendLine(string.Format(" AND (Isnull(Address1, '') + ' ' + Isnull(Address2, '')) like '%{0}%' ", Address.Replace("'", "''")));
            }
            if (fNotNull(Suburb))
            {
                strbCondition.AppendLine(string.Format(" AND Suburb like '%{0}%' ", Suburb.Replace("'", "''")));
            }
            if (fNotNull(State))
            {
                strbCondition.AppendLine(string.Format(" AND State like '%{0}%' ", State.Replace("'", "''")));
            }
            if (fNotNull(Postcode))
            {
                strbCondition.AppendLine(string.Format(" AND Postcode like '%{0}%' ", Postcode.Replace("'", "''")));
            }

            // Same joining for the mailing address columns.
            if (fNotNull(MAddress))
            {
                strbCondition.AppendLine(string.Format(" AND (Isnull(MAddress1, '') + ' ' + Isnull(MAddress2, '')) like '%{0}%' ", MAddress.Replace("'", "''")));
            }

            if (fNotNull(MSuburb))
            {
                strbCondition.AppendLine(string.Format(" AND MSuburb like '%{0}%' ", MSuburb.Replace("'", "''")));
            }

            if (fNotNull(MState))
            {
                strbCondition.AppendLine(string.Format(" AND MState like '%{0}%' ", MState.Replace("'", "''")));
            }

            if (fNotNull(MPostcode))
            {
                strbCondition.AppendLine(string.Format(" AND MPostcode like '%{0}%' ", MPostcode.Replace("'", "''")));
            }

            if (fNotNull(HomePhone))
            {
                strbCondition.AppendLine(string.Format(" AND HomePhone like '%{0}%' ", HomePhone.Replace("'", "''")));
            }
            if (fNotNull(WorkPhone))
            {
                strbCondition.AppendLine(string.Format(" AND WorkPhone like '%{0}%' ", WorkPhone.Replace("'", "''")));
            }
            if (fNotNull(Mobi))
            {
                strbCondition.AppendLine(string.Format(" AND Mobile like '%{0}%' ", Mobi.Replace("'", "''")));
            }

            if (fNotNull(Email))
            {
                strbCondition.AppendLine(string.Format(" AND Email like '%{0}%' ", Email.Replace("'", "''")));
            }

            if(this.ATSI.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND dbo.TPatients.ATSI = {0}",ATSI));
            }

            // Three states: null adds no clause, true keeps only rows with a DateDeceased, and
            // false keeps only rows without one.
            if (Diseased.HasValue)
            {
                if(Diseased == true && Diseased.HasValue)
                    strbCondition.AppendLine(string.Format(" AND not(DateDeceased is null)"));
                else
                    strbCondition.AppendLine(string.Format(" AND DateDeceased is null"));
            }
            // True keeps rows that are archived or deleted, since either date is enough. False
            // requires both dates to be empty, and null adds no clause.
            if (Archived.HasValue)
            {
                if (Archived == true && Archived.HasValue)
                    strbCondition.AppendLine(string.Format(" AND (not(DateArchived is null) OR not(DeletedDate is null) )"));
                else
                    strbCondition.AppendLine(string.Format(" AND DateArchived is null AND DeletedDate is null "));
            }

            if (fNotNull(Note))
            {
                strbCondition.AppendLine(string.Format(" AND Note like '%{0}%' ", Note.Replace("'", "''")));
            }
            if (fNotNull(Warning))
            {
                strbCondition.AppendLine(string.Format(" AND dbo.TPatients.Message like '%{0}%' ", Warning.Replace("'", "''")));
            }

            // Unlike the DOB and join-date bounds, these compare the column directly with the date
            // literal rather than counting whole days, so any time part of the column affects the
            // result. The Medicare expiry bounds below work the same way.
            if (CreatedFrom.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND CreatedDate >= '{0}' ", CreatedFrom.Value.ToString("MM/dd/yyyy")));
            }
            if (CreatedTo.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND CreatedDate <= '{0}' ", CreatedTo.Value.ToString("MM/dd/yyyy")));
            }

            if (MDExpFrom.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND [Medicare Expiry] >= '{0}' ", MDExpFrom.Value.ToString("MM/dd/yyyy")));
            }
            if (MDExpTo.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND [Medicare Expiry] <= '{0}' ", MDExpTo.Value.ToString("MM/dd/yyyy")));
            }

            // Same inclusive whole-day form as the DOB bounds, applied to HealthFundJoinDate.
            if (PHIJoinnedDateFrom.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND datediff(day, '{0}', dbo.TPatients.HealthFundJoinDate) >= 0 ", PHIJoinnedDateFrom.Value.ToString("MM/dd/yyyy")));
            }
            if (PHIJoinnedDateTo.HasValue)
            {
                strbCondition.AppendLine(string.Format(" AND datediff(day, dbo.TPatients.HealthFundJoinDate, '{0}') >= 0 ", PHIJoinnedDateTo.Value.ToString("MM/dd/yyyy")));
            }

            if (fNotNull(IHI))
            {
                strbCondition.AppendLine(string.Format(" AND IHINumber like '%{0}%' ", IHI.Replace("'", "''")));
            }

            // For a user limited to certain patients, keeps only patients linked to the current
            // user through a TDoctorPatient row that has no DeletedDate. EXISTS ignores the select
            // list, and the user id is embedded as a quoted literal.
            if (GlobalInfo.IsLimitedPatient)
            {
                strbCondition.AppendLine(string.Format("  AND Exists\t(SELECT 1 PatientGUID FROM dbo.TDoctorPatient DP WHERE DP.PatientGUID = dbo.TPatients.ContactGUID AND DP.DeletedDate IS NULL AND DP.UserGuid = '{0}' ) ", GlobalInfo.UserInfo.UserID));
            }

            // Begins with the type test or 1 = 1 and has no leading WHERE. Each added clause ends
            // with a line break from AppendLine.
            return strbCondition.ToString();
        }


    }
}
