/*
 * Binding list of Reminder entities, built on a ReminderController context through
 * EntityBindingList.
 */
using Talmevik.EFExtension;
using Talmevik.Core.Dal.Controllers;
using System.Data.Entity.Core.Objects;
using Talmevik.Common;
namespace Talmevik.Core.Dal
{
    public class ReminderBindingList : EntityBindingList<Reminder>
    {
        public ReminderBindingList(ReminderController context)
            : base(context)
        {

        }
    }
}
