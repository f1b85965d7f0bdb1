/*
 * Layout variants for GP, specialist and allied-health practice, valued 0 to 2.
 */
namespace Talmevik.Core.Dal
{
    public enum LayoutType
    {
        GP,

        Specialist,

        AlliedHealths
    }
}
