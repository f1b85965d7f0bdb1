// Stands in for the security library's user directory facade (Talmevik.Security.UserManager), which
// can't be had here; it reads the users of ContextManager's context.
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Security.Data.DAL;

namespace Talmevik.Security
{
    public static class UserManager
    {
        public static IEnumerable<User> FindAll()
        {
            return ContextManager.Instance.Context.SecurityUserViews.OfType<User>().ToList();
        }

        public static User FindByPK(Guid userGuid)
        {
            return ContextManager.Instance.Context.SecurityUserViews.OfType<User>().FirstOrDefault(x => x.UserGUID == userGuid);
        }
    }
}
