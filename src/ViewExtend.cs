/*
 * Adds to the generated ViewUsage entity a readable session length computed from its LoginTime and
 * LastUpdated.
 */
using System.Data.Entity.Core.Objects.DataClasses;
namespace Talmevik.Core.Dal
{
    public partial class ViewProvider : EntityObject
    {

    } 

    public partial class ViewUsage : EntityObject
    {
        #region User's available
        public string OnlineTime
        {
            get
            {
                // Uses the TimeSpan's Hours and Minutes components, so whole days drop out: 1 day
                // 2h 30min shows as "2h 30min".
                var hours = (LastUpdated - LoginTime).Hours;
                var minutes = (LastUpdated - LoginTime).Minutes;
                return hours + "h " + minutes + "min";
            }
        }
        
        #endregion
    }
}
