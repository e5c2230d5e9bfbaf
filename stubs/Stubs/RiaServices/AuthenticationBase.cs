// Stand-in for RIA Services' authentication service base
// (System.ServiceModel.DomainServices.Server.ApplicationServices), which no registry serves. It
// signs users in with ASP.NET's Membership, Roles and profile. The signed-in user is kept as the
// current thread's principal, where ASP.NET's forms cookie would keep it for a browser session.
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Web.Profile;
using System.Web.Security;

namespace System.ServiceModel.DomainServices.Server.ApplicationServices
{
    /// <summary>
    /// A user as the authentication service returns it.
    /// </summary>
    public class UserBase
    {
        public string Name { get; set; }

        public IEnumerable<string> Roles { get; set; }
    }

    /// <summary>
    /// Sign-in, sign-out and current-user operations for users of type TUser.
    /// </summary>
    public abstract class AuthenticationBase<TUser> : DomainService where TUser : UserBase, new()
    {
        /// <summary>
        /// Signs the user in when the password is right, and returns it; else returns null and
        /// signs nobody in.
        /// </summary>
        public TUser Login(string userName, string password, bool isPersistent, string customData)
        {
            if (!Membership.ValidateUser(userName, password))
            {
                return null;
            }

            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(userName, "Forms"), System.Web.Security.Roles.GetRolesForUser(userName));
            return this.GetUser();
        }

        /// <summary>
        /// Signs the current user out and returns the anonymous user.
        /// </summary>
        public TUser Logout()
        {
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
            return this.GetUser();
        }

        /// <summary>
        /// The signed-in user with its roles and the profile's values of its properties, or an
        /// anonymous user with an empty name.
        /// </summary>
        public TUser GetUser()
        {
            IIdentity identity = Thread.CurrentPrincipal.Identity;
            if (!identity.IsAuthenticated)
            {
                return new TUser { Name = string.Empty, Roles = new string[0] };
            }

            TUser user = new TUser { Name = identity.Name, Roles = System.Web.Security.Roles.GetRolesForUser(identity.Name) };
            ProfileBase profile = ProfileBase.Create(identity.Name, true);
            foreach (SettingsProperty property in ProfileBase.Properties)
            {
                PropertyInfo member = typeof(TUser).GetProperty(property.Name);
                if (member != null && member.CanWrite)
                {
                    member.SetValue(user, profile.GetPropertyValue(property.Name), null);
                }
            }
            return user;
        }
    }
}
