/*
 * Registers new accounts through the ASP.NET membership, role and profile providers as a
 * client-callable domain service operation. CreateUser ensures the default role exists, creates
 * the membership user, then adds that user to the role and saves a FriendlyName profile value.
 * When creation fails it returns early with the provider status mapped onto CreateUserStatus by
 * ConvertStatus. GetUsers always throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;
using System.Web.Profile;
using System.ServiceModel.DomainServices.Server;
using System.ServiceModel.DomainServices.Hosting;
using SPF_Logger.Web.Resources;

namespace SPF_Logger.Web
{
    [EnableClientAccess]
    public class UserRegistrationService : DomainService
    {
        public const string DefaultRole = "Registered Users";

        /// <summary>
        /// The password must be 7 to 50 characters with at least one non-ASCII-alphanumeric
        /// character, so "abcdefg" fails and "abcdef!" passes.
        /// </summary>
        [Invoke(HasSideEffects = true)]
        public CreateUserStatus CreateUser(RegistrationData user, [Required(ErrorMessageResourceType = typeof(ValidationErrorResources), ErrorMessageResourceName = "ValidationErrorRequiredField"), StringLength(50, MinimumLength = 7, ErrorMessageResourceType = typeof(ValidationErrorResources), ErrorMessageResourceName = "ValidationErrorBadPasswordLength"), RegularExpression("^.*[^a-zA-Z0-9].*$", ErrorMessageResourceType = typeof(ValidationErrorResources), ErrorMessageResourceName = "ValidationErrorBadPasswordStrength")] string password)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }

            // Ensure default role exists.
            if (!Roles.RoleExists(DefaultRole))
            {
                // The first registration creates the role, so later users can be added without
                // separate setup.
                Roles.CreateRole(DefaultRole);
            }

            // Create user.
            MembershipCreateStatus createStatus;
            // The account is created approved (true) with a null provider user key, leaving the
            // key to the provider.
            Membership.CreateUser(user.UserName, password, user.Email, user.Question, user.Answer, true, null, out createStatus);
            // Returning here means no role or profile entry is written for a user that was not
            // created.
            if (createStatus != MembershipCreateStatus.Success)
            {
                return ConvertStatus(createStatus);
            }

            // Add the new user to the default role.
            Roles.AddUserToRole(user.UserName, DefaultRole);

            // Set values in profile.
            ProfileBase profile = ProfileBase.Create(user.UserName, true);
            // The profile is created as authenticated (true), and FriendlyName must be a
            // configured profile property.
            profile.SetPropertyValue("FriendlyName", user.FriendlyName);
            profile.Save();

            return CreateUserStatus.Success;
        }

        public IEnumerable<RegistrationData> GetUsers()
        {
            throw new NotSupportedException();
        }

        private static CreateUserStatus ConvertStatus(MembershipCreateStatus createStatus)
        {
            switch (createStatus)
            {
                case MembershipCreateStatus.Success:
                    return CreateUserStatus.Success;
                case MembershipCreateStatus.InvalidUserName:
                    return CreateUserStatus.InvalidUserName;
                case MembershipCreateStatus.InvalidPassword:
                    return CreateUserStatus.InvalidPassword;
                case MembershipCreateStatus.InvalidQuestion:
                    return CreateUserStatus.InvalidQuestion;
                case MembershipCreateStatus.InvalidAnswer:
                    return CreateUserStatus.InvalidAnswer;
                case MembershipCreateStatus.InvalidEmail:
                    return CreateUserStatus.InvalidEmail;
                case MembershipCreateStatus.DuplicateUserName:
                    return CreateUserStatus.DuplicateUserName;
                case MembershipCreateStatus.DuplicateEmail:
                    return CreateUserStatus.DuplicateEmail;
                // Any other provider status, such as a rejected provider user key, becomes
                // Failure.
                default:
                    return CreateUserStatus.Failure;
            }

        }
    }
}
