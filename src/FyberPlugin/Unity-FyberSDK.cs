/*
 * Declares three enumerations describing a user's gender, marital status and sexual orientation.
 */
namespace FyberPlugin
{
    /// <summary>
    /// Values follow declaration order: male is 0, female 1, other 2.
    /// </summary>
    public enum UserGender
    {
        male,
        female,
        other
    }

    public enum UserMaritalStatus
    {
        single,
        relationship,
        married,
        divorced,
        engaged
    }

    public enum UserSexualOrientation
    {
        straight,
        bisexual,
        gay,
        unknown
    }
}
