/*
 * Extends UserBase with a settable friendly name, and DisplayName prefers that name over the base
 * Name whenever one is set.
 */
using System.Web;
using System.ServiceModel.DomainServices.Server.ApplicationServices;

namespace SPF_Logger.Web {
    public class User : UserBase {
        private string _friendlyName;

        public string DisplayName {
            get {
                // An empty string counts as unset, so assigning "" makes DisplayName fall back to
                // Name.
                if (!string.IsNullOrEmpty(this.FriendlyName)) {
                    return this.FriendlyName;
                } else {
                    return base.Name;
                }
            }
        }

        public string FriendlyName {
            get { return _friendlyName; }
            set { _friendlyName = value; }
        }
    }
}
