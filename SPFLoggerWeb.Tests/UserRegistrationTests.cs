/*
 * Registers and signs in users through the registration and authentication services, over ASP.NET
 * membership, roles and profiles backed by a SQLite database that is built again for each test.
 * xUnit makes a new instance of the class for each test. The field initializer sets
 * |DataDirectory| to a new temporary folder, and the constructor then builds
 * ApplicationServices.sqlite there. Dispose signs out first, while the database still exists, and
 * only then deletes the folder. Validation is checked directly through the DataAnnotations
 * Validator, with no service call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Web.Profile;
using System.Web.Security;
using Xunit;

namespace SPF_Logger.Web.Tests
{
    /// <summary>
    /// Registration and sign-in on the web part's own membership, role and profile settings, over a
    /// SQLite database made from App_Data/ApplicationServices.sql.
    /// </summary>
    public class UserRegistrationTests : IDisposable
    {
        /// <summary>
        /// Built as a field initializer, so |DataDirectory| already points at the new folder when
        /// the constructor creates the database in it.
        /// </summary>
        private readonly AppData _appData = new AppData();

        public UserRegistrationTests()
        {
            this._appData.Create("ApplicationServices.sqlite", "ApplicationServices.sql");
        }

        /// <summary>
        /// A sign-in outlives the service instance that made it (see the second service in the
        /// login test). Logging out here keeps it from carrying into the next test.
        /// </summary>
        public void Dispose()
        {
            using (var service = new AuthenticationService())
            {
                service.Logout();
            }
            this._appData.Dispose();
        }

        private static RegistrationData Registration(string userName, string friendlyName)
        {
            return new RegistrationData { UserName = userName, Email = userName + "@example.com", FriendlyName = friendlyName, Question = "Pet?", Answer = "Rex" };
        }

        /// <summary>
        /// Each call uses a new service that is disposed afterwards, as a host would use it.
        /// </summary>
        private static CreateUserStatus CreateUser(RegistrationData user, string password)
        {
            using (var service = new UserRegistrationService())
            {
                return service.CreateUser(user, password);
            }
        }

        [Fact]
        public void CreateUser_AddsTheUserToItsRoleAndProfile_AndRefusesATakenName()
        {
            Assert.Equal(CreateUserStatus.Success, CreateUser(Registration("ann_smith", "Ann"), "secret!1"));

            Assert.Equal(new[] { UserRegistrationService.DefaultRole }, Roles.GetRolesForUser("ann_smith"));
            Assert.Equal("Ann", ProfileBase.Create("ann_smith", true).GetPropertyValue("FriendlyName"));

            // A second registration under a taken name must fail. The next two asserts check that
            // it changed nothing: the friendly name is still "Ann", not "Impostor", and the role
            // still has only one member.
            Assert.Equal(CreateUserStatus.DuplicateUserName, CreateUser(Registration("ann_smith", "Impostor"), "other!22"));

            Assert.Equal("Ann", ProfileBase.Create("ann_smith", true).GetPropertyValue("FriendlyName"));
            Assert.Equal(new[] { "ann_smith" }, Roles.GetUsersInRole(UserRegistrationService.DefaultRole));
        }

        [Fact]
        public void Login_SignsInTheUserUntilLogout()
        {
            CreateUser(Registration("ann_smith", "Ann"), "secret!1");
            // Bob has an empty friendly name. His display name at the end of the test is expected
            // to be the user name instead.
            CreateUser(Registration("bob_jones", ""), "secret!2");

            using (var service = new AuthenticationService())
            {
                // A wrong password returns null and leaves nobody signed in, so GetUser gives the
                // empty name.
                Assert.Null(service.Login("ann_smith", "wrong!pw", false, null));
                Assert.Equal(string.Empty, service.GetUser().Name);

                User ann = service.Login("ann_smith", "secret!1", true, null);
                Assert.Equal("Ann", ann.DisplayName);
                Assert.Equal(new[] { UserRegistrationService.DefaultRole }, ann.Roles);
            }
            // A new service still sees the persistent sign-in made through the previous one.
            using (var service = new AuthenticationService())
            {
                Assert.Equal("ann_smith", service.GetUser().Name);

                Assert.Equal(string.Empty, service.Logout().Name);
                Assert.Equal(string.Empty, service.GetUser().Name);

                Assert.Equal("bob_jones", service.Login("bob_jones", "secret!2", false, null).DisplayName);
            }
        }

        [Fact]
        public void Validation_RefusesBadRegistrationDataAndPasswordsWithTheResourceMessages()
        {
            // Every field breaks a rule. "ab!" breaks both user-name rules (3 characters, and a
            // "!"), the friendly name is 256 characters against a limit of 255, and Answer is
            // missing.
            var data = new RegistrationData { UserName = "ab!", Email = "not-an-email", FriendlyName = new string('x', 256), Question = "Pet?" };
            var results = new List<ValidationResult>();

            // Passing true checks every validation attribute, not only Required. The messages are
            // sorted ordinally so the assert does not depend on the order the validator reports
            // them.
            Assert.False(Validator.TryValidateObject(data, new ValidationContext(data, null, null), results, true));
            Assert.Equal(
                new[]
                {
                    "Email is not a valid e-mail address.",
                    "Friendly name must be at most 255 characters long.",
                    "Security answer is required.",
                    "User name may contain only letters, digits and underscores.",
                    "User name must be between 4 and 255 characters long.",
                },
                results.Select(r => r.ErrorMessage).OrderBy(m => m, StringComparer.Ordinal));

            // Takes the attributes of CreateUser's second parameter, the password, by reflection.
            // These are the ones a host checks before the call.
            ParameterInfo password = typeof(UserRegistrationService).GetMethod("CreateUser").GetParameters()[1];
            Func<string, string[]> passwordErrors = value =>
            {
                var errors = new List<ValidationResult>();
                Validator.TryValidateValue(value, new ValidationContext(new object(), null, null) { DisplayName = "Password" }, errors, password.GetCustomAttributes<ValidationAttribute>());
                return errors.Select(r => r.ErrorMessage).ToArray();
            };
            // "ab!" is too short (3 < 7) but does contain a non-alphanumeric character, so only
            // the length message appears. "abc1234" has the right length but only letters and
            // digits. "abc123!" meets both rules.
            Assert.Equal(new[] { "The password must be between 7 and 50 characters long." }, passwordErrors("ab!"));
            Assert.Equal(new[] { "The password must contain at least one character that is not a letter or a digit." }, passwordErrors("abc1234"));
            Assert.Equal(new[] { "Password is required." }, passwordErrors(null));
            Assert.Empty(passwordErrors("abc123!"));
        }
    }
}
