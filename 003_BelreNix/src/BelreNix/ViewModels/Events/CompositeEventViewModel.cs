/*
 * Adds nothing to the base editor: it only forwards the view item, log item and close callback, so
 * a composite event gets the base setup and title alone.
 */
using System.ComponentModel.Composition;
using LiquidTechnologies.Runtime.Net40;
using System;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(CompositeEventViewModel))]
    public class CompositeEventViewModel : BaseEventViewModel
    {
        public CompositeEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
            : base(viewItem, closeAction, logItem)
        {
        }
    }
}
