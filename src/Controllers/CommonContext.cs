/*
 * A Core common-entities context that always connects with the helper's Common connection string.
 */
namespace Talmevik.Core.Dal.Controllers
{
    public class CommonContext : CommonEntities
    {
        public CommonContext() : base(EFCoreConnectionHelper.Instance.CommonConnectionString)
        {
        }
    }
}
