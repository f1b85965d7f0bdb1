/*
 * Extends the basic patient search criteria with further filters: contact fields, a creation date
 * range, demographic fields, provider and fee scale, several paired From/To nullable date ranges,
 * two item codes, an item group, and WhereTreated. It also carries an EnableAdvanceSearch switch.
 */
using System;

namespace Talmevik.Core.Dal
{
	/// <summary>
	/// Interface for Advance Search criteria.
	/// </summary>
    public interface IAdvancePatientSearchCriteria : IPatientSearchCriteria
    {
        bool EnableAdvanceSearch { get; set; }
        string WorkPhone { get; set; }
        string Note { get; set; }
        string Email { get; set; }
        string Mobi { get; set; }
		DateTime? CreatedFrom { get; set; }
		DateTime? CreatedTo { get; set; }			
		string Title { get; set; }
        string Sex { get; set; }
        String Occup {get;set;}
        string Referred { get; set; }
        string HearFrom { get; set; }
        string State { get; set; }

        string UserField { get; set; }

        string Provider { get; set; }
        string FeeScale { get; set; }
        DateTime? MDExpFrom { get; set; }
        DateTime? MDExpTo { get; set; }
        /// <summary>
        /// Each ItemN string is paired with an ItemN_Include flag.
        /// </summary>
        string Item1 { get; set; }
        bool Item1_Include { get; set; }
        string Item2 { get; set; }
        bool Item2_Include { get; set; }
        string ItemGroup { get; set; }
        DateTime? SeenFrom { get; set; }
        DateTime? SeenTo { get; set; }        
        DateTime? HICExpFrom { get; set; }
        DateTime? HICExpTo { get; set; }

        string WhereTreated { get; set; }


    }
}
