using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;

namespace Talmevik.EFExtension
{
    public static class MyEFExtension
    {
        /// <summary>
        /// The entities of type T (or derived from it) that the context tracks as added, modified or
        /// unchanged; deleted ones are left out. Nothing is read from the database.
        /// </summary>
        public static List<T> GetObjectList<T>(this ObjectContext context) where T : EntityObject
        {
            return context.ObjectStateManager
                .GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Unchanged)
                .Select(entry => entry.Entity)
                .OfType<T>()
                .ToList();
        }

        /// <summary>
        /// True when the context holds added, modified or deleted entities or relationships.
        /// </summary>
        public static bool IsDirty(ObjectContext context)
        {
            return context.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted).Any();
        }
    }
}
