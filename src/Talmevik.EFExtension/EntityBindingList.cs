using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Talmevik.EFExtension
{
    /// <summary>
    /// A binding list of the entities of type T that the context tracks when the list is made
    /// (see MyEFExtension.GetObjectList).
    /// </summary>
    public class EntityBindingList<T> : BindingList<T> where T : EntityObject
    {
        public EntityBindingList(ObjectContext context)
            : base(context.GetObjectList<T>())
        {
        }
    }
}
