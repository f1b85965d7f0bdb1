/*
 * Supplies bookmarks that do not belong to a patient or contact: the current user's name, the
 * current date and time in several formats, and practice and user letterheads and footers. Date
 * and time values are read from DateTime.Now on every lookup, whereas the two letterheads are
 * built once per instance and cached in fields. The practice letterhead is produced as RTF from
 * GlobalInfo.CurrentLetterHead, and the user letterhead as plain text lines from the business
 * address of GlobalInfo.CurrentProvider. Unknown names fall through to the base GetField.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using Talmevik.Common;
using Talmevik.Common.Extension;
using Talmevik.Controls;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class MiscellaneousBookmarks : BookmarkBase
    {
        /// <summary>
        /// Set by the constructors and by the CoreBookmarks Doctor setter.
        /// </summary>
        private Guid? _doctorGuid;
        /// <summary>
        /// Cache for the practice letterhead RTF: null means not yet built, and an empty string
        /// means there was no letterhead.
        /// </summary>
        private string _practiceHeader;
        private string _practiceFooter;
        /// <summary>
        /// Cache for the user letterhead text, with the same null and empty convention as
        /// _practiceHeader.
        /// </summary>
        private string _userHeader;
        private string _userFooter;

        public Guid? DoctorGuid
        {
            get
            {
                return _doctorGuid;
            }
            set
            {
                _doctorGuid = value;
            }
        }


        /// <summary>
        /// The doctor defaults to GlobalInfo.Staff, or to null when no staff is set.
        /// </summary>
        public MiscellaneousBookmarks()
        {
            if (GlobalInfo.Staff != null)
            {
                _doctorGuid = GlobalInfo.Staff.ContactGUID;
            }
            else
            {
                _doctorGuid = null;
            }
        }

        public MiscellaneousBookmarks(Guid docGuid)
        {
            _doctorGuid = docGuid;
        }

        [BookmarkAttribute("Current User", "Current User")]
        public string CurrentUser { get { return this["Current User"]; } }

        [BookmarkAttribute("Date (short)", "Date (short)")]
        public string DateShort { get { return this["Date (short)"]; } }

        [BookmarkAttribute("Date", "Date")]
        public string Date { get { return this["Date"]; } }

        [BookmarkAttribute("Date (long)", "Date (long)")]
        public string DateLong { get { return this["Date (long)"]; } }

        [BookmarkAttribute("Time", "Time")]
        public string Time { get { return this["Time"]; } }

        [BookmarkAttribute("Practice Letterhead", "Practice Letterhead")]
        public string PracticeLetterhead { get { return this["Practice Letterhead"]; } }


        [BookmarkAttribute("User Letterhead", "User Letterhead")]
        public string UserLetterhead { get { return this["User Letterhead"]; } }

        [BookmarkAttribute("PracticeFooter", "PracticeFooter")]
        public string PracticeFooter { get { return this["PracticeFooter"]; } }


        [BookmarkAttribute("UserFooter", "UserFooter")]
        public string UserFooter { get { return this["UserFooter"]; } }

        


        public override string GetField(string name)
        {        

            string value = null;

            // Lowercased first, so "Date (short)" and "date (short)" reach the same case.
            switch (name.ToLower())
            {
                case "current user":
                    // Requires GlobalInfo.UserInfo to be set.
                    value = GlobalInfo.UserInfo.Name;
                    break;
                case "date (short)":
                    // The short date, long date and time formats here follow the current culture.
                    value = DateTime.Now.ToShortDateString();
                    break;
				 case "date":
                   // ToStringCustom is an extension from Talmevik.Common.Extension; its format is
                   // defined there.
                   value = DateTime.Now.ToStringCustom();
                    break;
                case "date (long)":
                    value = DateTime.Now.ToLongDateString();
                    break;
                case "time":
                    value = DateTime.Now.ToShortTimeString();
                    break;
                case "practice letterhead":
                    value = GetParaticeHeader();
                    break;
                case "user letterhead":
                    value = GetUserHeader();
                    break;
                case "practicefooter":
                    value = GetPracticeFooter();
                    break;
                case "userfooter":
                    value = GetUserFooter();
                    break;
                default:
                    value = base.GetField(name);
                    break;
            }
            return value; 

        }


        private string GetPracticeFooter()
        {
            return string.Empty;
        }

        private string GetUserFooter()
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds six lines: business name, street address, "suburb state postcode", then Phone,
        /// Fax and Email with their labels, each ending in a newline.
        /// </summary>
        private string GetUserHeader()
        {
            // Built only once; later calls return the cached text.
            if (_userHeader == null)
            {
                if (GlobalInfo.CurrentProvider != null)
                {
                    Location loc = GlobalInfo.CurrentProvider;
                    // loc.BusinessAddress must not be null, and BusinessGUID.Value throws
                    // InvalidOperationException when that address has no GUID.
                    BusinessAddress busAdd = CoreCommon.Instance.GetBusinessAddress(loc.BusinessAddress.BusinessGUID.Value);
                    // If no business address is found, the cache stays null, so this method
                    // returns null and tries again on the next call.
                    if (busAdd != null)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine(busAdd.BusinessName);
                        builder.AppendLine(busAdd.StreetAddress);
                        // Null parts format as empty, e.g. suburb "X", a null state and postcode
                        // "1000" give "X  1000" with two spaces.
                        builder.AppendLine(string.Format("{0} {1} {2}", busAdd.Suburb, busAdd.State, busAdd.Postcode));
                        builder.AppendLine(string.Format("Phone: {0}", busAdd.WorkPhone));
                        builder.AppendLine(string.Format("Fax: {0}", busAdd.FAX));
                        builder.AppendLine(string.Format("Email: {0}", busAdd.Email));

                        _userHeader = builder.ToString();
                    }
                }
                else
                {
                    // With no current provider an empty string is cached, so the lookup is not
                    // retried.
                    _userHeader = "";
                }
            }
            return _userHeader;
        }

        /// <summary>
        /// Renders the letterhead lines into a rich text box so that each line keeps its own font,
        /// then returns the box's RTF.
        /// </summary>
        private string GetParaticeHeader()
        {
            if (_practiceHeader == null)
            {
                if (GlobalInfo.CurrentLetterHead != null)
                {
                    ExtendedRichTextBox richTextBox = new ExtendedRichTextBox();
                    // Alignment is set before any text is added.
                    richTextBox.SelectionAlignment = ExtendedRichTextBox.RichTextAlign.Center;
                    // Left1, when present, replaces the whole text and sets the base font, so it
                    // must come first; null or empty lines are skipped throughout.
                    if (GlobalInfo.CurrentLetterHead.Left1 != null && GlobalInfo.CurrentLetterHead.Left1 != "")
                    {
                        richTextBox.Font = GlobalInfo.CurrentLetterHead.Left1Font;
                        richTextBox.Text = GlobalInfo.CurrentLetterHead.Left1 + Environment.NewLine;
                    }
                    if (GlobalInfo.CurrentLetterHead.Left2 != null && GlobalInfo.CurrentLetterHead.Left2 != "")
                    {
                        // Selecting at the end before setting SelectionFont gives the appended
                        // line its own font; the same pattern repeats for each later line.
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Left2Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Left2 + Environment.NewLine);

                    }
                    if (GlobalInfo.CurrentLetterHead.Left3 != null && GlobalInfo.CurrentLetterHead.Left3 != "")
                    {
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Left3Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Left3 + Environment.NewLine);
                    }
                    // The Right lines follow the Left lines in the same sequence, Right1 to
                    // Right4, one line each.
                    if (GlobalInfo.CurrentLetterHead.Right1 != null && GlobalInfo.CurrentLetterHead.Right1 != "")
                    {
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Right1Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Right1 + Environment.NewLine);
                    }
                    if (GlobalInfo.CurrentLetterHead.Right2 != null && GlobalInfo.CurrentLetterHead.Right2 != "")
                    {
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Right2Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Right2 + Environment.NewLine);
                    }
                    if (GlobalInfo.CurrentLetterHead.Right3 != null && GlobalInfo.CurrentLetterHead.Right3 != "")
                    {
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Right3Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Right3 + Environment.NewLine);
                    }
                    if (GlobalInfo.CurrentLetterHead.Right4 != null && GlobalInfo.CurrentLetterHead.Right4 != "")
                    {
                        richTextBox.Select(richTextBox.TextLength, 1);
                        richTextBox.SelectionFont = GlobalInfo.CurrentLetterHead.Right4Font;
                        richTextBox.AppendText(GlobalInfo.CurrentLetterHead.Right4 + Environment.NewLine);
                    }
                    // Cached, so later changes to GlobalInfo.CurrentLetterHead are not seen by
                    // this instance.
                    _practiceHeader = richTextBox.Rtf;

                }
                else
                {
                    _practiceHeader = "";
                }
            }
            return _practiceHeader;
        }
    }
}
