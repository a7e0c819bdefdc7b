/*
 * Role names as string constants, compiled into callers as literals.
 */
namespace Dramevan.Poco
{
    public static class Roles
    {
        public const string Admin = "Administrator";
        public const string User = "User";
        public const string Instructor = "Instructor";
    }
}
