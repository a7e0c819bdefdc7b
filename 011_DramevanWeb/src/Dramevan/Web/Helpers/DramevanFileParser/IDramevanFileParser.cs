/*
 * Contract for parsers that report whether they accept a file name and then parse it.
 */
namespace Dramevan.Web.Helpers.DramevanFileParser
{
    public interface IDramevanFileParser
    {
        bool CanParse(string filename);
        void Parse(string filename);
    }
}
