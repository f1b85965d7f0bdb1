using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Usage
    {

    }


}
