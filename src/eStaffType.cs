/*
 * Staff kinds: Staff 0, Doctor 1, and All set apart at -1.
 */
namespace Talmevik.Core.Dal
{
    public enum eStaffType
    {
        Staff = 0,

        Doctor,

        All = -1
    }
}
