// Stand-in for Webdiyer MvcPager's PagedList<T> and ToPagedList (Webdiyer.WebControls.Mvc, not served).
// The server's callers count pages from 0 (SimulationController: PageStart = 0), so page n holds items n*size .. n*size+size-1.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Webdiyer.WebControls.Mvc
{
    public class PagedList<T> : List<T>
    {
        public PagedList(IEnumerable<T> items, int pageIndex, int pageSize, int totalItemCount)
        {
            AddRange(items);
            CurrentPageIndex = pageIndex;
            PageSize = pageSize;
            TotalItemCount = totalItemCount;
        }

        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalItemCount { get; set; }

        public int TotalPageCount
        {
            get { return (TotalItemCount + PageSize - 1) / PageSize; }
        }
    }

    public static class PageLinqExtensions
    {
        public static PagedList<T> ToPagedList<T>(this IQueryable<T> allItems, int pageIndex, int pageSize)
        {
            pageIndex = Math.Max(pageIndex, 0);
            return new PagedList<T>(allItems.Skip(pageIndex * pageSize).Take(pageSize).ToList(), pageIndex, pageSize, allItems.Count());
        }

        public static PagedList<T> ToPagedList<T>(this IEnumerable<T> allItems, int pageIndex, int pageSize)
        {
            return allItems.AsQueryable().ToPagedList(pageIndex, pageSize);
        }
    }
}
