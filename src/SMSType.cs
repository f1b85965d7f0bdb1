/*
 * SMS categories stored in a byte: Recall 0, Appointment 1, All 2.
 */
namespace Talmevik.Core.Dal
{
    public enum SMSType: byte
    {
        Recall=0,
        Appointment,
        All
    }
}
