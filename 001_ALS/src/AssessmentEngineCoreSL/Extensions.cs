/*
 * Extension methods pick out whichever member of an AnyViewItemType is set, with the first
 * non-null one in a fixed order winning. ViewItemType builds on InnerObject, which checks all
 * eight members, and throws when none is set; ValueEventType checks only the five typed value
 * events.
 */
using System; 
using Zalrevel.ScenarioFileLib;

namespace AssessmentEngineCoreSL
{
    public static class Extensions
    {
        /// <summary>
        /// Throws when c is null or has nothing set; a member not implementing IViewItemType gives
        /// null from the as-cast.
        /// </summary>
        public static IViewItemType ViewItemType(this AnyViewItemType c) 
        {
            object o = InnerObject(c); 
            if (o == null) 
                throw new Exception("ViewItem type set incorrectly"); 

            return o as IViewItemType; 
        }

        /// <summary>
        /// An item holding only CompositeViewItem, DrugEvent or event_ returns null here, though
        /// InnerObject finds it.
        /// </summary>
        public static IValueEventType ValueEventType(this AnyViewItemType c)
        {
            if (c != null)
            {
                if (c.BoolEvent != null)
                    return c.BoolEvent;
                if (c.DoubleEvent != null)
                    return c.DoubleEvent;
                if (c.EnumEvent != null)
                    return c.EnumEvent;
                if (c.IntEvent != null)
                    return c.IntEvent;
                if (c.StringEvent != null)
                    return c.StringEvent;
            }
            return null;
        }

        /// <summary>
        /// When several members are set, the earlier check wins, e.g. BoolEvent over
        /// CompositeViewItem.
        /// </summary>
        public static object InnerObject(this AnyViewItemType c)
        {
            if (c != null)
            {
                if (c.BoolEvent != null)
                    return c.BoolEvent;
                if (c.CompositeViewItem != null)
                    return c.CompositeViewItem;
                if (c.DoubleEvent != null)
                    return c.DoubleEvent;
                if (c.DrugEvent != null)
                    return c.DrugEvent;
                if (c.EnumEvent != null)
                    return c.EnumEvent;
                if (c.event_ != null)
                    return c.event_;
                if (c.IntEvent != null)
                    return c.IntEvent;
                if (c.StringEvent != null)
                    return c.StringEvent;
            }
            return null;
        }
    }
}
