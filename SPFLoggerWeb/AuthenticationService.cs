/*
 * Supplies the data a client submits to register, with each field checked by data annotation
 * attributes whose labels and error messages come from resource classes. It also exposes an
 * authentication domain service to clients. AuthenticationService adds no members, so every
 * operation it offers is inherited from AuthenticationBase<User>.
 */
namespace SPF_Logger.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Security.Principal;
    using System.ServiceModel.DomainServices.Hosting;
    using System.ServiceModel.DomainServices.Server.ApplicationServices;
    using System.Web.Security;

    /// <summary>
    /// Represents additional data required for user registration.
    /// </summary>
    public sealed class RegistrationData
    {
        /// <summary>
        /// Required rejects null and empty input. The pattern then allows only ASCII letters,
        /// digits and underscores, and StringLength demands 4 to 255 characters: "abc" fails on
        /// length, and "ab-cd" fails on the pattern. Key is set on both this property and Email, so
        /// the two together form the key.
        /// </summary>
        [Display(Order = 0, Name = "UserNameLabel", ResourceType = typeof(Resources.RegistrationDataResources))]
        [Key]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        [RegularExpression("^[a-zA-Z0-9_]*$", ErrorMessageResourceName = "ValidationErrorInvalidUserName", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        [StringLength(255, MinimumLength = 4, ErrorMessageResourceName = "ValidationErrorBadUserNameLength", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        public string UserName { get; set; }

        [Display(Order = 2, Name = "EmailLabel", ResourceType = typeof(Resources.RegistrationDataResources))]
        [Key]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        [RegularExpression("^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$", ErrorMessageResourceName = "ValidationErrorInvalidEmail", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        public string Email { get; set; }

        /// <summary>
        /// Optional field: with a zero minimum, only the 255-character ceiling is checked.
        /// </summary>
        [Display(Order = 1, Name = "FriendlyNameLabel", Description = "FriendlyNameDescription", ResourceType = typeof(Resources.RegistrationDataResources))]
        [StringLength(255, MinimumLength = 0, ErrorMessageResourceName = "ValidationErrorBadFriendlyNameLength", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        public string FriendlyName { get; set; }

        [Display(Order = 5, Name = "SecurityQuestionLabel", ResourceType = typeof(Resources.RegistrationDataResources))]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        public string Question { get; set; }

        [Display(Order = 6, Name = "SecurityAnswerLabel", ResourceType = typeof(Resources.RegistrationDataResources))]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Resources.ValidationErrorResources))]
        public string Answer { get; set; }
    }

    /// <summary>
    /// EnableClientAccess is what makes the inherited operations callable from the client.
    /// </summary>
    [EnableClientAccess()]
    public class AuthenticationService : AuthenticationBase<User>
    {
    }
}
