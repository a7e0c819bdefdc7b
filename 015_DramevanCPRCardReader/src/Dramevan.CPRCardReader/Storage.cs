/*
 * Declares an empty internal class named Storage with no members.
 */
namespace CPRCardReader
{
    class Storage
    {
    }
}
