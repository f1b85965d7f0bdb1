/*
 * Doctor group kinds with fixed values 1 to 5, and UnKnown at 100.
 */
namespace Talmevik.Core.Dal
{
    public enum eDoctorGroupType
    {
        GP = 1,

        Pathologist = 2,

        Radiologist = 3,

        AlliedHealth = 4,

        Specialist = 5,

        UnKnown = 100
    }
}
