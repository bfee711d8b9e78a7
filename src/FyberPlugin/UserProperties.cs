/*
 * Declares enumerations of user connection, education and ethnicity values in the FyberPlugin
 * namespace.
 */
namespace FyberPlugin
{
    public enum UserConnection
    {
        /// <summary>
        /// Implicit values count from zero, so wifi is 0 and three_g is 1.
        /// </summary>
        wifi,
        three_g
    }

    public enum UserEducation
    {
        other,
        none,
        high_school,
        in_college,
        some_college,
        associates,
        bachelors,
        masters,
        doctorate
    }

    public enum UserEthnicity
    {
        asian,
        black,
        hispanic,
        indian,
        middle_eastern,
        native_american,
        pacific_islander,
        white,
        other
    }
}
