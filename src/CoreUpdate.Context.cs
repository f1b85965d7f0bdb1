/*
 * An Entity Framework ObjectContext for the CoreUpdate container. Each constructor takes its
 * connection source in a different way, and all of them turn on lazy loading of navigation
 * properties.
 */
namespace Talmevik.Core.Dal
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class CoreUpdate : ObjectContext
    {
        public CoreUpdate()
            : base("name=CoreUpdate", "CoreUpdate")
        {ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The string goes straight to ObjectContext, so it may be a full entity connection string
        /// or a "name=" reference to a configured one.
        /// </summary>
        public CoreUpdate(string connectionString)
            : base(connectionString, "CoreUpdate")
        {ContextOptions.LazyLoadingEnabled = true;
        }

        public CoreUpdate(EntityConnection connection)
            : base(connection, "CoreUpdate")
        {ContextOptions.LazyLoadingEnabled = true;
        }
    }
}
