/*
 * Keeps process-wide static state for the signed-in user: the identity, principal, staff record,
 * doctor, location, letterhead and business state. Most of these are loaded on first read from the
 * thread principal or CoreCommon and kept in a static field until Refresh clears them. The getters
 * chain: UserInfo feeds Staff and CurrentDoctor, Staff feeds CurrentProvider, and CurrentProvider
 * feeds BusinessState and CurrentLetterHead, so a null early in the chain leaves the later values
 * null or empty. It also supplies fixed code/label pick lists, Mini Mental State Examination text
 * templates, permission checks against the cached principal, settings assigned by other code, and
 * text blocks describing the staff member and a patient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Talmevik.ClinicalLinkHelper;
using Talmevik.LinkingMedinetAdapterService;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;
using Netha.HI.Adapter;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Every member is static and the lazy getters take no lock. Whichever thread reads a cache
    /// first fills it from that thread's principal, and every other thread sees that value
    /// afterward.
    /// </summary>
    public class GlobalInfo
    {
        #region IsChlamydiaScreening

        /// <summary>
        /// The three placeholders are the score, the word before "cognitive impairment" and the
        /// closing phrase. For example, string.Format with 22, "mild" and "is present" produces the
        /// same sentence as MENTAL_STATE_EXAMINATION_2024 with a score of 22.
        /// </summary>
        public const string MENTAL_STATE_EXAMINATION =
            "Mini Mental State Examination performed - the score of {0} indicates that {1} cognitive impairment {2}.";

        /// <summary>
        /// This constant and the two after it take only the score as {0}; the severity wording is
        /// fixed in each template.
        /// </summary>
        public const string MENTAL_STATE_EXAMINATION_1019 =
            "Mini Mental State Examination performed - the score of {0} indicates that moderate cognitive impairment is present.";

        public const string MENTAL_STATE_EXAMINATION_2024 =
            "Mini Mental State Examination performed - the score of {0} indicates that mild cognitive impairment is present.";

        public const string MENTAL_STATE_EXAMINATION_2030 =
            "Mini Mental State Examination performed - the score of {0} indicates that no significant cognitive impairment has been identified.";

        #endregion

        #region Smoking

        /// <summary>
        /// In each pick list below, Key is the stored code and Value is the display label. The list
        /// is built once and the same instance is returned on every read, so a caller that adds or
        /// removes items changes the list for all later readers. The leading ("", "") pair gives a
        /// blank choice meaning no value recorded.
        /// </summary>
        private static List<KeyValuePair<string, string>> _smokerList;
        public static List<KeyValuePair<string, string>> SmokerList
        {
            get
            {
                if (_smokerList == null)
                {
                    _smokerList = new List<KeyValuePair<string, string>>();
                    _smokerList.Add(new KeyValuePair<string, string>("", ""));
                    _smokerList.Add(new KeyValuePair<string, string>("Y", "Smoker"));
                    _smokerList.Add(new KeyValuePair<string, string>("X", "Ex-Smoker"));
                    _smokerList.Add(new KeyValuePair<string, string>("N", "Never smoked"));
                }

                return _smokerList;
            }
        }

        /// <summary>
        /// This list has no blank entry, so its first item is "D" (Daily).
        /// </summary>
        private static List<KeyValuePair<string, string>> _smokerFrequencyList;
        public static List<KeyValuePair<string, string>> SmokerFrequencyList
        {
            get
            {
                if (_smokerFrequencyList == null)
                {
                    _smokerFrequencyList = new List<KeyValuePair<string, string>>();
                    _smokerFrequencyList.Add(new KeyValuePair<string, string>("D", "Daily"));
                    _smokerFrequencyList.Add(new KeyValuePair<string, string>("L", "Less than weekly"));
                    _smokerFrequencyList.Add(new KeyValuePair<string, string>("W", "Weekly"));
                }

                return _smokerFrequencyList;
            }
        }



        /// <summary>
        /// This list starts with a blank entry like SmokerList, followed by four readiness codes.
        /// </summary>
        private static List<KeyValuePair<string, string>> _smokerStateOfChangeList;
        public static List<KeyValuePair<string, string>> SmokerStateOfChangeList
        {
            get
            {
                if (_smokerStateOfChangeList == null)
                {
                    _smokerStateOfChangeList = new List<KeyValuePair<string, string>>();
                    _smokerStateOfChangeList.Add(new KeyValuePair<string, string>("", ""));
                    _smokerStateOfChangeList.Add(new KeyValuePair<string, string>("N", "Not ready (not currently thinking of quitting)"));
                    _smokerStateOfChangeList.Add(new KeyValuePair<string, string>("U", "Unsure (thinking of quitting in the next 6 months)"));
                    _smokerStateOfChangeList.Add(new KeyValuePair<string, string>("R", "Ready (planning to quit within 1 month)"));
                    _smokerStateOfChangeList.Add(new KeyValuePair<string, string>("Q", "Recent quitter (within last year)"));
                }

                return _smokerStateOfChangeList;
            }
        }


        /// <summary>
        /// These codes are time units for a length of abstinence. Codes repeat across lists with
        /// different meanings ("W" is Weeks here but Weekly in SmokerFrequencyList), so a code can
        /// only be read together with the list it came from.
        /// </summary>
        private static List<KeyValuePair<string, string>> _abstinenceList;
        public static List<KeyValuePair<string, string>> AbstinenceList
        {
            get
            {
                if (_abstinenceList == null)
                {
                    _abstinenceList = new List<KeyValuePair<string, string>>();
                    _abstinenceList.Add(new KeyValuePair<string, string>("D", "Days"));
                    _abstinenceList.Add(new KeyValuePair<string, string>("W", "Weeks"));
                    _abstinenceList.Add(new KeyValuePair<string, string>("M", "Months"));
                    _abstinenceList.Add(new KeyValuePair<string, string>("Y", "Years"));
                }
                return _abstinenceList;
            }
        }

        #endregion

        #region Alcohol



        /// <summary>
        /// After the blank entry, the letters A to G rise in the same order as drinking frequency,
        /// from "Never" to "Every day". Sorting by key therefore also sorts by frequency.
        /// </summary>
        private static List<KeyValuePair<string, string>> _alcoholUsuallyList;
        public static List<KeyValuePair<string, string>> AlcoholUsuallyList
        {
            get
            {
                if (_alcoholUsuallyList == null)
                {
                    _alcoholUsuallyList = new List<KeyValuePair<string, string>>();
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("", ""));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("A", "Never(Non-Drinker)"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("B", "Less than monthly"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("C", "1-2 Days a month"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("D", "1-2 Days a week"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("E", "3-4 Days a week"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("F", "5-6 Days a week"));
                    _alcoholUsuallyList.Add(new KeyValuePair<string, string>("G", "Every day"));
                }

                return _alcoholUsuallyList;
            }
        }

        /// <summary>
        /// Unlike AlcoholUsuallyList, these keys are initials of the labels, so their alphabetical
        /// order does not follow frequency. This list also has no blank entry.
        /// </summary>
        private static List<KeyValuePair<string, string>> _alcoholOccasionList;
        public static List<KeyValuePair<string, string>> AlcoholOccasionList
        {
            get
            {
                if (_alcoholOccasionList == null)
                {
                    _alcoholOccasionList = new List<KeyValuePair<string, string>>();
                    _alcoholOccasionList.Add(new KeyValuePair<string, string>("N", "Never"));
                    _alcoholOccasionList.Add(new KeyValuePair<string, string>("L", "Less than monthly"));
                    _alcoholOccasionList.Add(new KeyValuePair<string, string>("M", "Monthly"));
                    _alcoholOccasionList.Add(new KeyValuePair<string, string>("W", "Weekly"));
                    _alcoholOccasionList.Add(new KeyValuePair<string, string>("D", "Daily or almost daily"));
                }

                return _alcoholOccasionList;
            }
        }


        /// <summary>
        /// This list has three answer codes and no blank entry; "D" means "Don't know" here, not
        /// Daily.
        /// </summary>
        private static List<KeyValuePair<string, string>> _alcoholConcernedList;
        public static List<KeyValuePair<string, string>> AlcoholConcernedList
        {
            get
            {
                if (_alcoholConcernedList == null)
                {
                    _alcoholConcernedList = new List<KeyValuePair<string, string>>();
                    _alcoholConcernedList.Add(new KeyValuePair<string, string>("D", "Don't know"));
                    _alcoholConcernedList.Add(new KeyValuePair<string, string>("N", "No"));
                    _alcoholConcernedList.Add(new KeyValuePair<string, string>("Y", "Yes"));
                }

                return _alcoholConcernedList;
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Neither layout property loads itself. Both stay null until other code assigns them, and
        /// Refresh does not clear them.
        /// </summary>
        private static LayoutTemplateCollection _layoutTemplate;
        public static LayoutTemplate CurrentLayout
        {
            get;
            set;
        }

        public static LayoutTemplateCollection LayoutTemplate
        {
            get { return _layoutTemplate; }
            set { _layoutTemplate = value; }
        }

        #endregion

        #region User

        private static CustomIdentity _cusId;

        /// <summary>
        /// The getter only fills the cache when the thread principal is a CustomPrincipal.
        /// Otherwise it returns null and checks again on the next read. If the principal's Identity
        /// is not a CustomIdentity, the "as" cast also gives null.
        /// </summary>
        public static CustomIdentity UserInfo
        {
            get
            {
                if (_cusId == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusId = (System.Threading.Thread.CurrentPrincipal.Identity as CustomIdentity);
                return _cusId;
            }
            // Assigning a value overrides the one taken from the principal. Assigning null makes
            // the next read look at the thread principal again.
            set
            {
                _cusId = value;
            }
        }

        /// <summary>
        /// This requires UserInfo to be non-null, because UserID is read without a check.
        /// </summary>
        public static Guid GetUserGuid()
        {
            return UserInfo.UserID;
        }

        /// <summary>
        /// The query matches DoctorPatientRights rows for the current user and the given patient.
        /// MergeOption.OverwriteChanges makes the context replace any tracked copies with the
        /// database values, so rights changed elsewhere are seen. Any() runs the query and returns
        /// true when at least one row exists. The cast expects the query to be an
        /// ObjectQuery&lt;DoctorPatientRight&gt;, and UserInfo must be non-null.
        /// </summary>
        public static bool HasInDoctorPatientRightList(Guid patientGUID)
        {
            var docPatientRightList = CoreCommon.Instance.CoreContext.DoctorPatientRights
                .Where(x => x.UserGuid == UserInfo.UserID && x.PatientGuid == patientGUID);
            (docPatientRightList as System.Data.Entity.Core.Objects.ObjectQuery<DoctorPatientRight>).MergeOption = System.Data.Entity.Core.Objects.MergeOption.OverwriteChanges;

            if (docPatientRightList != null && docPatientRightList.Any())
            {
                return true;
            }
            return false;
        }
        #endregion User

        #region Staff

        private static Staff _currentStaff;

        /// <summary>
        /// The staff record is fetched by the user's RefGUID through GetById. A user with no
        /// RefGUID, or an empty one, gets null. While the cache is null, each read checks again, so
        /// an unmatched RefGUID calls GetById on every read.
        /// </summary>
        public static Staff Staff
        {
            get
            {
                if (_currentStaff == null && UserInfo != null)
                {
                    if (UserInfo.RefGUID.HasValue && UserInfo.RefGUID.Value != Guid.Empty)
                        _currentStaff = CoreCommon.Instance.GetById<Staff>(UserInfo.RefGUID.Value);
                }
                return _currentStaff;
            }
        }

        #endregion

        #region Doctor

        private static Doctor _currentDoctor;

        /// <summary>
        /// The same RefGUID that finds Staff by id is matched here against ContactGUID in
        /// CoreCommon.Instance.DoctorList. The first match is taken, and the result is null when
        /// none matches. Like Staff, a null result is looked up again on the next read.
        /// </summary>
        public static Doctor CurrentDoctor
        {
            get
            {
                if (_currentDoctor == null && UserInfo != null)
                {
                    if (UserInfo.RefGUID.HasValue && UserInfo.RefGUID.Value != Guid.Empty)
                        _currentDoctor = CoreCommon.Instance.DoctorList.Where(d => d.ContactGUID == UserInfo.RefGUID.Value).FirstOrDefault();
                }
                return _currentDoctor;
            }
        }

        #endregion

        #region Provider

        private static Location _currentProvider;

        /// <summary>
        /// This defaults to the staff member's default location, and the setter switches it.
        /// BusinessState and CurrentLetterHead are cached from whatever provider is current when
        /// they are first read. Setting CurrentProvider does not reset them, so clear or set them
        /// as well when the location changes. Refresh brings this back to the staff default.
        /// </summary>
        public static Location CurrentProvider
        {
            get
            {
                if (_currentProvider == null && Staff != null)
                {
                    _currentProvider = Staff.GetDefaultLocation();
                }
                return _currentProvider;
            }
            set
            {
                _currentProvider = value;
            }
        }

        /// <summary>
        /// Both null and "" count as unloaded, which is why the field starts as "". If the business
        /// address has no State, the value stays "" and is looked up again on every read. Setting
        /// "" also forces a reload on the next read.
        /// </summary>
        private static string _businessState = "";
        public static string BusinessState
        {
            get
            {
                if (_businessState == null || _businessState == string.Empty)
                {
                    if (CurrentProvider != null)
                    {
                        var address = CurrentProvider.BusinessAddress;
                        if (address != null)
                            _businessState = address.State ?? "";
                    }
                }
                return _businessState;
            }
            set
            {
                _businessState = value;
            }
        }

        #endregion

        #region LetterHead

        private static LetterHead _currentLetterHead;
        /// <summary>
        /// The letterhead is loaded through the current provider's DefaultLetterHeadGUID. It stays
        /// null, and is checked again on each read, when there is no provider or the provider has
        /// no default letterhead.
        /// </summary>
        public static LetterHead CurrentLetterHead
        {
            get
            {
                if (_currentLetterHead == null && CurrentProvider != null)
                {
                    if (CurrentProvider.DefaultLetterHeadGUID.HasValue)
                    {
                        _currentLetterHead = CoreCommon.Instance.GetLetterHeadByGUID(CurrentProvider.DefaultLetterHeadGUID.Value);
                    }
                }
                return _currentLetterHead;
            }
            set { _currentLetterHead = value; }
        }

        #endregion

        #region Utility

        /// <summary>
        /// Clears the user-bound caches so the getters reload them on next access, for example
        /// after the user or location changes. _businessState is reset to empty rather than null;
        /// the getter treats both as unloaded.
        /// The principal behind the IsAllow* rights is cleared too.
        /// </summary>
        public static void Refresh()
        {
            // Fields not cleared here keep their values: _hiHelper, the layout properties and the
            // settings properties.
            _cusId = null;
            _cusPrincipal = null;
            _currentStaff = null;
            _currentProvider = null;
            _currentLetterHead = null;
            _currentDoctor = null;
            _businessState = string.Empty;
        }

        /// <summary>
        /// This builds up to four lines: the staff member's ToString, the street, "Suburb.
        /// Postcode" and "Phone: " with the work phone. For example, suburb "Eastwood" and postcode
        /// "2122" give "Eastwood. 2122". When Staff is null the result is an empty string.
        /// MailingAddress is used without a null check.
        /// </summary>
        public static string StaffDetail()
        {
            StringBuilder output = new StringBuilder();
            if (Staff != null)
            {
                var mainAddress = Staff.MailingAddress;
                output.AppendLine(Staff.ToString());
                output.AppendLine(mainAddress.StreetAddress);
                output.AppendLine(mainAddress.Suburb + ". " + mainAddress.Postcode);
                output.AppendLine(string.Format("Phone: {0}", Staff.WorkPhone));
            }
            return output.ToString();
        }
        #endregion

        #region Staff By Right

        /// <summary>
        /// UserData finds the users holding the right. The method then keeps the staff, from
        /// GetAllStaff (inactive staff included only when asked), whose ContactGUID equals one of
        /// those users' ReferGUID values. Staff with no linked user are dropped, and the order
        /// follows GetAllStaff.
        /// </summary>
        public static List<Staff> GetStaffHasRight(string rightName, bool includeInactive = false)
        {
            UserData userData = new UserData();
            var users = userData.FindByRight(rightName);
            return CoreCommon.Instance.GetAllStaff(includeInactive).Where(s => users.Select(u => u.ReferGUID).Contains(s.ContactGUID)).ToList();
        }

        /// <summary>
        /// This works like GetStaffHasRight, but selects users by role name instead of by right.
        /// </summary>
        public static List<Staff> GetStaffHasRole(string roleName, bool includeInactive = false)
        {
            UserData userData = new UserData();
            var users = userData.FindByRole(roleName);
            return CoreCommon.Instance.GetAllStaff(includeInactive).Where(s => users.Select(u => u.ReferGUID).Contains(s.ContactGUID)).ToList();
        }

        #endregion

        #region IHI

        /// <summary>
        /// The helper is created on the first GetIHIHelper call and kept for the life of the
        /// process. Refresh does not reset it, so it keeps the user name and IHI number from
        /// whoever called first.
        /// </summary>
        private static HIHelper _hiHelper;

        /// <summary>
        /// In both branches the provider id is UserInfo.Name, so UserInfo must be non-null. The
        /// second argument is Staff.HI.IHINumber when a staff record exists and "" otherwise. The
        /// HIDal connection string is set only once, right after the helper is first created.
        /// </summary>
        public static HIHelper GetIHIHelper()
        {
            if (_hiHelper == null)
            {
                String provderIdTemp = "";
                String prescriberNumTemp = "";

                if (Staff != null)
                {
                    provderIdTemp = UserInfo.Name;
                    prescriberNumTemp = Staff.HI.IHINumber;
                }
                else
                {
                    provderIdTemp = UserInfo.Name;
                }

                _hiHelper = new HIHelper(provderIdTemp, prescriberNumTemp, "", true);
                HIDal.Instance.Constr = EFCoreConnectionHelper.Instance.ProviderConnectionString;
            }

            return _hiHelper;
        }
        #endregion

        #region Security right
        /// <summary>
        /// Unlike the IsAllow* properties below, this asks the current thread principal on every
        /// read and caches nothing.
        /// </summary>
        public static bool IsLimitedPatient
        {
            get
            {
                return System.Threading.Thread.CurrentPrincipal.IsInRole("Limited Patients");
            }
        }

        /// <summary>
        /// This cache is shared by every right check below. The first check to run caches the
        /// thread's CustomPrincipal, and Refresh clears it.
        /// </summary>
        private static CustomPrincipal _cusPrincipal;
        /// <summary>
        /// The right checks below share one pattern and differ only in the right name passed to
        /// IsAuthorized. Each returns false when no CustomPrincipal is available.
        /// </summary>
        public static bool IsAllowPCEHRRegistration
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("PCEHR_Registration");
                }
                return flag;
            }
        }

        public static bool IsAllowLifeCardRegistration
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("LifeCard_Registration");
                }
                return flag;
            }
        }

        public static bool IsAllowLifeCardUpload
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("LifeCard_Upload");
                }
                return flag;
            }
        }

        public static bool IsAllowLifeCardView
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("LifeCard_View");
                }
                return flag;
            }
        }

        public static bool IsAllowCustomApplicationLayout
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("Layout_Edit");
                }
                return flag;
            }
        }

        public static bool IsAllowViewApplicationLayout
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("Layout_View");
                }
                return flag;
            }
        }

        /// <summary>
        /// "PCEHR" is checked separately from "PCEHR_Registration"; in this code, holding one right
        /// does not grant the other.
        /// </summary>
        public static bool IsAllowPCEHR
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("PCEHR");
                }
                return flag;
            }
        }

        /// <summary>
        /// This follows the same pattern as the IsAllow* checks, despite the different name.
        /// </summary>
        public static bool IsPatientPortalApprove
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("PatientPortal_Approve");
                }
                return flag;
            }
        }

        public static bool IsAllowTransmitAIR
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("Transmit_AIR");
                }
                return flag;
            }
        }

        public static bool IsAllowApprovalHoldingLetter
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("HoldingLetter_approval");
                }
                return flag;
            }
        }

        /// <summary>
        /// This checks the "Insecure_email" right with the same cached principal as the checks
        /// above.
        /// </summary>
        public static bool IsAllowInsecureEmail
        {
            get
            {
                bool flag = false;
                if (_cusPrincipal == null && System.Threading.Thread.CurrentPrincipal != null && System.Threading.Thread.CurrentPrincipal is CustomPrincipal)
                    _cusPrincipal = (System.Threading.Thread.CurrentPrincipal as CustomPrincipal);
                if (_cusPrincipal != null)
                {
                    flag = _cusPrincipal.IsAuthorized("Insecure_email");
                }
                return flag;
            }
        }


        #endregion

        #region Role for Mims

        /// <summary>
        /// This is a plain flag: nothing here sets or reads it, and Refresh leaves it unchanged.
        /// </summary>
        public static bool IsExpireMIMS { get; set; }

        #endregion

        #region Document Library Path
        /// <summary>
        /// This is a plain property that nothing here sets; it stays null until assigned.
        /// </summary>
        public static string DocumentPath { get; set; }
        #endregion

        #region PatientCare Setting
        /// <summary>
        /// These settings are plain auto-properties that other code fills in. Until then they hold
        /// null or false, and Refresh does not reset them.
        /// </summary>
        public static string MedicareOnlineServer { get; set; }
        public static string MedicareOnlineRecipient { get; set; }
        public static string LocationId { get; set; }
        public static string MedinetVerion { get; set; }
        public static bool EnableLinkFileProcessor { get; set; }
        public static bool IsNewLinkingByAdapter { get; set; }
        public static bool IsLinkToP2k { get; set; }
        public static string TransferDotOutFilePath { get; set; }
        public static bool IsPatientsDotInAscii3 { get; set; }
        #endregion

        #region Get Info For ePrescription

        /// <summary>
        /// With a staff record this returns "FullName: &lt;name&gt; - &lt;default provider
        /// number&gt;"; otherwise it returns the bare user name, which needs UserInfo to be
        /// non-null.
        /// </summary>
        public static string GetEmployeeInformation()
        {
            if (Staff == null)
            {
                return UserInfo.Name;
            }
            return string.Format("FullName: {0} - {1}", Staff.FullName, Staff.GetDefaultProviderNum());
        }

        /// <summary>
        /// Each non-empty field is appended as a "Label: value" line in a fixed order: LifeCard,
        /// Medicare, DVA, date of birth, name and sex. Sex is written last with no line break, so
        /// the text ends with a newline only when gender is missing. For example, a patient with
        /// only a Medicare number and a birth date gives two lines, each ending in a newline.
        /// </summary>
        public static string GetConsumerInformation(Patient patient)
        {
            StringBuilder output = new StringBuilder();

            if (!string.IsNullOrEmpty(patient.LifeCardNum))
            {
                output.Append(string.Format("LifeCardNumber: {0}", patient.LifeCardNum));
                output.AppendLine();
            }

            if (!string.IsNullOrEmpty(patient.MedicareNum))
            {
                output.Append(string.Format("MedicareNumber: {0}", patient.MedicareNum));
                output.AppendLine();
            }

            if (!string.IsNullOrEmpty(patient.VeteranNum))
            {
                output.Append(string.Format("DVANumber: {0}", patient.VeteranNum));
                output.AppendLine();
            }

            // The "/" in the "dd/MM/yyyy" format is replaced by the current culture's date
            // separator. A birth date of 3 March 1980 gives "03/03/1980" when that separator is
            // "/".
            if (patient.Dob != null)
            {
                output.Append(string.Format("DoB: {0}", patient.Dob.Value.ToString("dd/MM/yyyy")));
                output.AppendLine();
            }

            if (!string.IsNullOrEmpty(patient.FullName))
            {
                output.Append(string.Format("FullName: {0}", patient.FullName));
                output.AppendLine();
            }

            if (!string.IsNullOrEmpty(patient.Gender))
            {
                output.Append(string.Format("Sex: {0}", patient.Gender));
            }

            return output.ToString();
        }

        #endregion
    }

}
