/*
 * One key accessor, typed object so both int and Guid keys fit.
 */
namespace Dramevan.Poco
{
    public interface IEntity
    {
        object GetID();
    }
}
