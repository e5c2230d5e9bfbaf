/*
 * Lists outcomes a user registration reports to callers; Success is zero and Failure covers
 * anything unmapped.
 */
namespace SPF_Logger.Web
{
    public enum CreateUserStatus
    {
        // $CodeCoverageIgnoreStart$
        Success = 0,
        InvalidUserName,
        InvalidPassword,
        InvalidQuestion,
        InvalidAnswer,
        InvalidEmail,
        DuplicateUserName,
        DuplicateEmail,
        Failure,
        // $CodeCoverageIgnoreEnd$
    }
}
