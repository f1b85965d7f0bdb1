/*
 * Two object-context subclasses whose parameterless constructors take their connection strings
 * from the EFCoreConnectionHelper singleton: CoreContext for CoreEntities and CoreViewContext for
 * CoreViewEntities.
 */
using System;
using Talmevik.Common;

namespace Talmevik.Core.Dal.Controllers
{
    /// <summary>
    /// Object context class to handle kye datamodel
    /// </summary>
    public class CoreContext : CoreEntities
    {
        public CoreContext()
            : base(EFCoreConnectionHelper.Instance.CoreConnectionString)
        {
        }
    }

    public class CoreViewContext : CoreViewEntities
    {
        public CoreViewContext()
            : base(EFCoreConnectionHelper.Instance.CoreViewConnectionString)
        {
        }
    }
}
