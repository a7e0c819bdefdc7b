/*
 * Contract for a query filter that reports its own validity and narrows an IQueryable source.
 */
using System.Linq;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public interface ISearchQuery<T>
    {
        bool Valid();
        IQueryable<T> Search(IQueryable<T> search);
    }
}
