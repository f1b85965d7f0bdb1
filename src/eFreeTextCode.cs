/*
 * Codes that select a category of free-text values, such as titles, occupations, languages and
 * countries.
 */
namespace Talmevik.Core.Dal
{
    public enum eFreeTextCode
    {
        /// <summary>
        /// NONE is 0, the default for an unset field; later codes count up from 1.
        /// </summary>
        NONE,

        TITLE,

        HEARFROM,

        QUALIFICATION,

        OCCUPATION,

        RELATIVE_TYPE,

        SPECIALIST,

        CUSTOMFIELD,

        SEARCH_CRITERIA,

        DOCUMENT_TYPE,

        REASON_GROUP,

        DOC_SPECIALIST,

        STAFF_SPECIALIST,

        ACTION,

        LANGUAGES,

        COUNTRIES
    }
}
