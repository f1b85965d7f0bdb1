/*
 * Template categories stored in a byte: None 0, Reminder 1, Recall 2.
 */
namespace Talmevik.Core.Dal
{
    public enum TemplateType: byte
    {
        None=0,
        Reminder,
        Recall
    }
}
