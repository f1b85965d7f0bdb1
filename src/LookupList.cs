/*
 * Holds fixed option lists as static members: code-and-text pairs, or plain strings where no code
 * is stored. Most lists are built when the class initializes. The sexuality and marital status
 * lists are built the first time their property is read, then kept in private fields. GetList maps
 * an eLookup value to one of these lists and returns it as object, so the caller must cast it back
 * to the right list type. Every reader gets the same shared instance, so a change one caller makes
 * to a list is seen by every later caller.
 */
using System;
using System.Collections.Generic;

namespace Talmevik.Core.Dal
{
   /// <summary>
   /// Static, so it is never constructed; its readonly fields are filled once, when the class
   /// initializes.
   /// </summary>
   public static class LookupList
    {
        /// <summary>
        /// Stays null until SexualityList is first read, and after that holds the list that
        /// property returns.
        /// </summary>
        private static List<KeyValuePair<byte, string>> _sexualityList;
        /// <summary>
        /// Stays null until MaritalStatusList is first read, and after that holds the list that
        /// property returns.
        /// </summary>
        private static List<KeyValuePair<byte, string>> _maritalStatusList;

        /// <summary>
        /// Two names, exposed as IList; readonly fixes only the reference, so callers can still add
        /// or remove entries.
        /// </summary>
        public static readonly IList<string> ClinicalSoftwares = new List<string>
                                                                     {
                                                                         "Pracnet",
                                                                         "Practice2000"
                                                                     };
        /// <summary>
        /// Two format names; like the list above, the contents can change even though the field is
        /// readonly.
        /// </summary>
        public static readonly IList<string> LinkingFileFormats = new List<string>
                                                                     {
                                                                         "Generic ASCII Version 2",
                                                                         "Generic ASCII Version 3"
                                                                     };
        /// <summary>
        /// Each pair holds a one-letter code as Key and display text as Value; the first pair has a
        /// null key and empty text, which gives a blank first choice. GetList returns this list
        /// when showAll is false.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> GenderList = new List<KeyValuePair<string, string>>
                                                                                   {
                                                                                       new KeyValuePair<string, string>(
                                                                                           null, String.Empty),
                                                                                       new KeyValuePair<string, string>(
                                                                                           "M", "Male"),
                                                                                       new KeyValuePair<string, string>(
                                                                                           "F", "Female"),
                                                                                       new KeyValuePair<string, string>(
                                                                                           "I", "Indeterminate"),
                                                                                       new KeyValuePair<string, string>(
                                                                                           "U", "Unknown")
                                                                                   };
        /// <summary>
        /// Has the same four codes as GenderList, but the null-keyed first entry reads "All"
        /// instead of blank; GetList returns it when showAll is true.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> GenderListAll =
            new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>(null, "All"),
                    new KeyValuePair<string, string>("M", "Male"),
                    new KeyValuePair<string, string>("F", "Female"),
                    new KeyValuePair<string, string>("I", "Indeterminate"),
                    new KeyValuePair<string, string>("U", "Unknown")
                };

        /// <summary>
        /// Keys are int? so that ATSIListAll can use a null key in the same type; this list has no
        /// null entry, so 0 ("Not Asked") is its lowest key and 4 ("None") its highest.
        /// </summary>
        public static readonly List<KeyValuePair<int?, string>> ATSIList = new List<KeyValuePair<int?, string>>
                                                                              {
                                                                                  new KeyValuePair<int?, string>(0,
                                                                                                                 "Not Asked"),
                                                                                  new KeyValuePair<int?, string>(1,
                                                                                                                 "Aboriginal"),
                                                                                  new KeyValuePair<int?, string>(2,
                                                                                                                 "Torres Strait Islander"),
                                                                                  new KeyValuePair<int?, string>(3,
                                                                                                                 "Aboriginal & Torres Strait Islander"),
                                                                                  new KeyValuePair<int?, string>(4,
                                                                                                                 "None")
                                                                              };
        /// <summary>
        /// The same five entries as ATSIList, preceded by a null-keyed "All" entry; GetList chooses
        /// it when showAll is true.
        /// </summary>
        public static readonly List<KeyValuePair<int?, string>> ATSIListAll = new List<KeyValuePair<int?, string>>
                                                                                 {
                                                                                     new KeyValuePair<int?, string>(
                                                                                         null, "All"),
                                                                                     new KeyValuePair<int?, string>(0,
                                                                                                                    "Not Asked"),
                                                                                     new KeyValuePair<int?, string>(1,
                                                                                                                    "Aboriginal"),
                                                                                     new KeyValuePair<int?, string>(2,
                                                                                                                    "Torres Strait Islander"),
                                                                                     new KeyValuePair<int?, string>(3,
                                                                                                                    "Aboriginal & Torres Strait Islander"),
                                                                                     new KeyValuePair<int?, string>(4,
                                                                                                                    "None")
                                                                                 };

        /// <summary>
        /// Eight state abbreviations as plain strings in the order shown, which is not
        /// alphabetical; no separate code is paired with them, so the text is the value.
        /// </summary>
        public static readonly List<string> StateList = new List<string>
                                                            {
                                                                "VIC",
                                                                "NSW",
                                                                "TAS",
                                                                "WA",
                                                                "ACT",
                                                                "NT",
                                                                "SA",
                                                                "QLD"
                                                            };
        /// <summary>
        /// Text only, with no numeric duration stored beside each entry; any code that needs a
        /// length of time has to work it out from these strings.
        /// </summary>
        public static readonly List<string> PeriodList = new List<string>
                                                             {
                                                                 "3 mths",
                                                                 "6 mths",
                                                                 "9 mths",
                                                                 "12 mths",
                                                                 "2 years",
                                                                 "5 years",
                                                                 "Indefinite",
                                                             };
        /// <summary>
        /// Keys are uppercase colour words. The key "ORANGE" also appears in PharmacyCardList with
        /// different display text, so a key alone does not say which list it came from.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> VeteranCardList = new List<KeyValuePair<string, string>>
        { 
            new KeyValuePair<string, string>("GOLD","Gold - For All Conditions"),
            new KeyValuePair<string, string>("WHITE","White - For Specific Conditions"),
            new KeyValuePair<string, string>("ORANGE","Orange - Pharmaceuticals")

        };
        /// <summary>
        /// Two entries, each keyed by a short uppercase code.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> SafetyNetCardList =
            new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("MSAFENET", "Medicare SafetyNet Entitlement"),
                    new KeyValuePair<string, string>("PSAFENET", "PBS SafetyNet Entitlement")

                };
        /// <summary>
        /// A single entry; its key matches the ORANGE key in VeteranCardList.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> PharmacyCardList =
           new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("ORANGE", "ORANGE - DVA Repat. Pharma. Ben.")

                };
        /// <summary>
        /// "NONE" is a real entry with a key, not a null or empty key, so a selection from this
        /// list always has a non-empty code.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> PensionCardList =
            new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("NONE", "NONE"),
                    new KeyValuePair<string, string>("CCSH", "Centrelink Common. Snrs. Health"),
                    new KeyValuePair<string, string>("CHC", "Centrelink Health Care"),
                    new KeyValuePair<string, string>("DVAPC", "DVA Pensioners Concession"),
                    new KeyValuePair<string, string>("CPC", "Centrelink Pensioners Concession")
                };
        /// <summary>
        /// Single-letter keys. "Not specified" uses an empty-string key and comes last, whereas the
        /// gender lists use a null key in the first position.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> WhereTreatList = new List<KeyValuePair<string, string>>
                                                       {
                                                           new KeyValuePair<string, string>("V",
                                                                                            "Home/Res. Aged Care Facility Visit"),
                                                           new KeyValuePair<string, string>("H",
                                                                                            "Hosp./Approv. Day Care Facility Visit"),
                                                           new KeyValuePair<string, string>("R", "Rooms"),
                                                           new KeyValuePair<string, string>("N",
                                                                                            "Residental Health Care"),
                                                           new KeyValuePair<string, string>("C",
                                                                                            "Community Health Centres"),
                                                           new KeyValuePair<string, string>("", "Not specified")
                                                       };
        /// <summary>
        /// The empty first string gives a blank first choice; the other three strings are both the
        /// stored value and the display text.
        /// </summary>
        public static readonly List<string> ResidentialAddressTypeList = new List<string>
                                                                             {
                                                                                 "",
                                                                                 "Residential Aged Care Facility",
                                                                                 "Private Property",
                                                                                 "Community House"
                                                                             };
        /// <summary>
        /// Each key has three letters for day, month and year, in that order: A for accurate, E for
        /// estimated, U for unknown. For example, "UEE" means an unknown day, an estimated month
        /// and an estimated year. Six combinations are listed.
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> AccuracyCodeList = new List<KeyValuePair<string, string>>
                                                   {
                                                       new KeyValuePair<string, string>("AAA", "Day - Accurate, Month - Accurate, Year - Accurate"),
                                                       new KeyValuePair<string, string>("AAE", "Day - Accurate, Month - Accurate, Year - Estimated"),
                                                       new KeyValuePair<string, string>("AEE", "Day - Accurate, Month - Estimated, Year - Estimated"),
                                                       new KeyValuePair<string, string>("EEE", "Day - Estimated, Month - Estimated, Year - Estimated"),
                                                       new KeyValuePair<string, string>("UEE", "Day - Unknown, Month - Estimated, Year - Estimated"),
                                                       new KeyValuePair<string, string>("UUE", "Day - Unknown, Month - Unknown, Year - Estimated")                                                   
                                                   };
    
       
        /// <summary>
        /// Byte keys 1 to 4, with 1 meaning "Unknown"; there is no zero or null entry.
        /// </summary>
        public static List<KeyValuePair<byte, string>> SexualityList
        {
            get
            {
                // The first read builds the list, and later reads return the same instance from
                // _sexualityList.
                if (_sexualityList == null)
                {
                  // The field is assigned before the entries are added, so a reader that sees the
                  // field as non-null before the adds finish could get a partial list.
                  _sexualityList = new List<KeyValuePair<byte, string>>();
                  _sexualityList.Add(new KeyValuePair<byte, string>(1, "Unknown"));
                  _sexualityList.Add(new KeyValuePair<byte, string>(2, "Heterosexual"));
                  _sexualityList.Add(new KeyValuePair<byte, string>(3, "Homosexual"));
                  _sexualityList.Add(new KeyValuePair<byte, string>(4, "Bisexual"));
                }
                return _sexualityList;
            }
        }
             /// <summary>
             /// Byte keys 1 to 7, with 1 meaning "Unknown"; built once on first read, in the same
             /// way as SexualityList.
             /// </summary>
             public static List<KeyValuePair<byte, string>> MaritalStatusList
        {
            get
            {
                // The first read builds the list, and later reads return the cached
                // _maritalStatusList.
                if (_maritalStatusList == null)
                { 
                    // As with the sexuality list, the field is set before the seven entries are
                    // added.
                    _maritalStatusList=new List<KeyValuePair<byte, string>>();
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(1, "Unknown"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(2, "Single"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(3, "Married"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(4, "Widowed"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(5, "Divorced"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(6, "Defacto"));
                    _maritalStatusList.Add(new KeyValuePair<byte, string>(7, "Separated"));
                }
                return _maritalStatusList;
            }            
        }

        /// <summary>
        /// Returns object, so the caller must cast to the list's real type:
        /// List&lt;KeyValuePair&lt;string, string&gt;&gt; for Gender or the card lists,
        /// List&lt;KeyValuePair&lt;int?, string&gt;&gt; for ATSI, List&lt;string&gt; for State,
        /// Period or ResidentialAddressType, and List&lt;KeyValuePair&lt;byte, string&gt;&gt; for
        /// Sexuality or MaritalStatus. For example, GetList(eLookup.Gender, true) returns
        /// GenderListAll, and GetList(eLookup.State) returns StateList as a List&lt;string&gt;.
        /// </summary>
        public static object GetList(eLookup lookup, bool showAll = false)
        {
            // Stays null when no case below matches, and that null is what gets returned.
            object list= null;
            switch (lookup)
            {
                case eLookup.Gender:
                    // showAll is read only for Gender and ATSI; every other case ignores it.
                    if (showAll)
                        list = GenderListAll;
                    else
                        list = GenderList;
                    break;

                case eLookup.ATSI:
                    if (showAll)
                        list = ATSIListAll;
                    else 
                        list = ATSIList;
                    break;
                case eLookup.State:
                    // This and the Period and ResidentialAddressType cases return List<string>,
                    // not key-value pairs.
                    list = StateList;
                    break;
                case eLookup.Period:
                    list = PeriodList;
                    break;
                case eLookup.VeteranCard:
                    list = VeteranCardList;
                    break;
                case eLookup.SafetyCard:
                    list = SafetyNetCardList;
                    break;
                case eLookup.PharmacyCard:
                    list = PharmacyCardList;
                    break;
                case eLookup.PensionCard:
                    list = PensionCardList;
                    break;
                case eLookup.Sexuality:
                    // Reading the property rather than the field makes sure the list is built on
                    // first use.
                    list = SexualityList;
                    break;
                case eLookup.MaritalStatus:
                    list = MaritalStatusList;
                    break;
                case eLookup.ResidentialAddressType:
                    list = ResidentialAddressTypeList;
                    break;
                    // AccuracyCode returns pairs keyed by the three-letter codes described on
                    // AccuracyCodeList.
                    case eLookup.AccuracyCode:
                    list = AccuracyCodeList;
                    break;
            }

            
            // The result is null for any lookup value that has no case above.
            return list ;
        }

    }
}
