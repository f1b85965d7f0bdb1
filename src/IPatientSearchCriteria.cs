/*
 * Holds the fields a patient search can filter on: names, a date-of-birth range, identifiers,
 * address, phone and status flags.
 */
namespace Talmevik.Core.Dal
{
    using System;

    public interface IPatientSearchCriteria
    {
        string SurName { get; set; }

        string FirstName { get; set; }

        /// <summary>
        /// DobFrom and DobTo are nullable, so either bound of the range may be unset.
        /// </summary>
        DateTime? DobFrom { get; set; }

        DateTime? DobTo { get; set; }

        string Medicare { get; set; }

        string FileNum { get; set; }

        string Address { get; set; }

        string Suburb { get; set; }

        string HomePhone { get; set; }

        /// <summary>
        /// Nullable flags give three states: true, false, or null.
        /// </summary>
        bool? Diseased { get; set; }

        bool? Archived { get; set; }
    }
}
