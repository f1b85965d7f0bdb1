/*
 * Binding list of RecallObj entities, built on a RecallController context through
 * EntityBindingList.
 */
using Talmevik.EFExtension;
using Talmevik.Core.Dal.Controllers;
using System.Data.Entity.Core.Objects;
using Talmevik.Common;
namespace Talmevik.Core.Dal
{
    public class RecallBindingList : EntityBindingList<RecallObj>
    {
        public RecallBindingList(RecallController context)
            : base(context)
        {

        }


    }
}
