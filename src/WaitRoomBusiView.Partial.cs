/*
 * Extends WaitRoomBusiView with display values that are computed rather than mapped. A waiting
 * time comes from TimeArrived. Date of birth, age and concession text come from fields the caller
 * sets or from a patient looked up by PatientNum, depending on two GlobalInfo flags.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;
using Talmevik.Common.Extension;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class WaitRoomBusiView
    {
        public String Wait
        {
            get
            {
                // A null TimeArrived counts as now and gives "00:00". Only the Hours and Minutes
                // parts are used: arrival at 09:15 read at 10:42 gives "01:27", and a 25 h 5 min
                // wait shows "01:05".
                var waitTime = DateTime.Now - (TimeArrived.HasValue ? TimeArrived.Value : DateTime.Now);
                return string.Format("{0}:{1}", waitTime.Hours.ToString("00"), waitTime.Minutes.ToString("00"));

            }
        }

        private DateTime? _pracnetDob;
        public DateTime? DOB
        {
            get
            {
                // With both flags set, the value assigned through the setter is returned.
                // Otherwise every read calls GetPatientByOldId again, returning null when
                // PatientNum or the patient is missing.
                if (GlobalInfo.EnableLinkFileProcessor && GlobalInfo.IsNewLinkingByAdapter)
                {
                    return _pracnetDob;
                }
                else if (PatientNum.HasValue)
                {
                    var obj = CoreCommon.Instance.GetPatientByOldId(PatientNum.Value);
                    return obj == null ? (DateTime?)null : obj.Dob;
                }
                return null;
            }
            set
            {
                _pracnetDob = value;
            }
        }

        public String DoctorName { get; set; }
        public String ScheduleName { get; set; }
        public String BusinessName { get; set; }

        public Guid ServiceGUID { get; set; }
        public Guid? MedinetPatientGUID { get; set; }

        public String Age
        {
            get
            {
                // Uses the same two sources as DOB but returns an empty string rather than null
                // when nothing is found.
                if (GlobalInfo.EnableLinkFileProcessor && GlobalInfo.IsNewLinkingByAdapter)
                {
                    return _pracnetDob.HasValue
                             ? _pracnetDob.Value.Age()
                             : string.Empty;
                }
                else if (PatientNum.HasValue)
                {
                    var obj = CoreCommon.Instance.GetPatientByOldId(PatientNum.Value);
                    return obj == null ? string.Empty : obj.Age;
                }
                return string.Empty;
            }
        }


        private String _pracnetConcession;
        public String Concession
        {
            get
            {
                // In flag mode, any non-empty assigned text gives "Yes". In lookup mode, "Yes"
                // needs a PensionCard with non-blank Code and Colour and IsExpire true; every
                // other case falls through to "No".
                if (GlobalInfo.EnableLinkFileProcessor && GlobalInfo.IsNewLinkingByAdapter)
                {
                    return !string.IsNullOrEmpty(_pracnetConcession) ? "Yes" : "No";
                }
                else if (PatientNum.HasValue)
                {
                    var obj = CoreCommon.Instance.GetPatientByOldId(PatientNum.Value);
                    if (obj != null)
                        if (obj.PensionCard != null && !String.IsNullOrWhiteSpace(obj.PensionCard.Code) &&
                            !String.IsNullOrWhiteSpace(obj.PensionCard.Colour) && obj.PensionCard.IsExpire)
                            return "Yes";
                }
                return "No";
            }
            set
            {
                _pracnetConcession = value;
            }
        }
    }
}
