/*
 * Holds a named group of view items; the constructor stores the given name and starts with an
 * empty list, never null.
 */
using System;
using System.Collections.Generic;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.Model
{
    public class CustomEventCategory
    {
        public CustomEventCategory(String name)
        {
            Name = name;
            CustomEvents = new List<AnyViewItemType>();
        }

        public String Name { get; set; }

        public List<AnyViewItemType> CustomEvents { get; set; }
    }
}
