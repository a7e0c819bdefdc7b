/*
 * Contract exposing two lists of AnyViewItemType items, one for events, one for drugs.
 */
using System.Collections.Generic;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.Model
{
    public interface IEventLibrary
    {
        List<AnyViewItemType> EventsList { get; }
        List<AnyViewItemType> DrugsList { get; }
    }
}
