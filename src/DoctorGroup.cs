/*
 * Describes the fixed doctor groups as read-only records. They are served from one shared list
 * that is built on first access to DoctorGroupList. Of the five groups, only General Practitioners
 * has ReferralRequired false.
 */
using System;
using System.Collections.Generic;

namespace Talmevik.Core.Dal
{
    public class DoctorGroup
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public bool ReferralRequired { get; private set; }

        public eDoctorGroupType Type { get; private set; }

        /// <summary>
        /// Stays null until the first DoctorGroupList read fills it; every later read returns this
        /// same list object.
        /// </summary>
        static List<DoctorGroup> _doctorGroupList;

        public static List<DoctorGroup> DoctorGroupList
        {
            get
            {
                // Every caller gets the same mutable list, so adding or removing an entry changes
                // it for all later readers.
                if (_doctorGroupList == null)
                {
                    _doctorGroupList = new List<DoctorGroup>();
                    _doctorGroupList.Add(new DoctorGroup(1, "General Practitioners", eDoctorGroupType.GP, false));
                    _doctorGroupList.Add(new DoctorGroup(2, "Pathologists", eDoctorGroupType.Pathologist, true));
                    _doctorGroupList.Add(new DoctorGroup(3, "Radiologists", eDoctorGroupType.Radiologist, true));
                    _doctorGroupList.Add(new DoctorGroup(4, "Allied Health", eDoctorGroupType.AlliedHealth, true));
                    _doctorGroupList.Add(new DoctorGroup(5, "Specialist", eDoctorGroupType.Specialist, true));
                }
                return _doctorGroupList;
            }
        }

        /// <summary>
        /// The parameter order puts type before referralRequired, unlike the property order, so
        /// positional calls must follow this signature.
        /// </summary>
        public DoctorGroup(int id, string name, eDoctorGroupType type, bool referralRequired)
        {
            this.Id = id;
            this.Name = name;
            this.ReferralRequired = referralRequired;
            this.Type = type;
        }
    }
}
