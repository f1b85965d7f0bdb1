/*
 * Patient kinds: Person 0, Organisation 1, and All set apart at -1.
 */
namespace Talmevik.Core.Dal
{
    public enum ePatientType
    {
        Person,

        Organisation,

        All = -1
    }
}
