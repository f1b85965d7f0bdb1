// Stands in for the security library's principal and identity (Talmevik.Security.Principal); the
// sign-in itself can't be had here. After its log-on the program sets Thread.CurrentPrincipal to
// new CustomPrincipal(user), and GlobalInfo reads the user from it.
using System;
using System.Security.Principal;
using Talmevik.Security.Data.DAL;

namespace Talmevik.Security.Principal
{
    public class CustomPrincipal : IPrincipal
    {
        private readonly User _user;

        public CustomPrincipal(User user)
        {
            _user = user;
            Identity = new CustomIdentity(user);
        }

        public IIdentity Identity { get; private set; }

        public bool IsAuthorized(string rightName)
        {
            return _user.HasRight(rightName);
        }

        public bool IsInRole(string role)
        {
            return _user.HasRole(role);
        }
    }

    public class CustomIdentity : IIdentity
    {
        public CustomIdentity(User user)
        {
            Name = user.Name;
            UserID = user.userGUID;
            RefGUID = user.ReferGUID;
        }

        public string AuthenticationType
        {
            get { return "Talmevik"; }
        }

        public bool IsAuthenticated
        {
            get { return true; }
        }

        public string Name { get; private set; }

        public Guid UserID { get; private set; }

        public Guid? RefGUID { get; private set; }
    }
}
