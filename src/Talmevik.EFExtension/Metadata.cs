using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace Talmevik.EFExtension
{
    public static class Metadata
    {
        /// <summary>
        /// Names of the entity types of the context's conceptual model.
        /// </summary>
        public static IEnumerable<string> GetEntityTypes(ObjectContext context)
        {
            return context.MetadataWorkspace.GetItems<EntityType>(DataSpace.CSpace).Select(t => t.Name);
        }
    }
}
