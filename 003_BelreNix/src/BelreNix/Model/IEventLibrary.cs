/*
 * Declares getter-only access to two lists of scenario view items: events and drugs.
 */
using Zalrevel.ScenarioFileLib;
using System.Collections.Generic;

namespace BelreNix.Model
{
    public interface IEventLibrary
    {
        List<AnyViewItemType> EventsList { get; }
        List<AnyViewItemType> DrugsList { get; }
    }
}
