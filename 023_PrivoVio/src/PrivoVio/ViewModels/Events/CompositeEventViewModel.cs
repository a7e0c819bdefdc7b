/*
 * Event editor that adds no members of its own; the constructor only passes the view item, close
 * action and log item to BaseEventViewModel.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;
    using Telerik.Windows.Controls;

    [Export(typeof(CompositeEventViewModel))]
    public class CompositeEventViewModel : BaseEventViewModel
    {
        /// <summary>
        /// The base constructor takes closeAction before logItem, the reverse of this constructor's
        /// order.
        /// </summary>
        public CompositeEventViewModel(AnyViewItemType viewItem,
            AnyLogItemType logItem,
            System.Action closeAction) : base(viewItem,  closeAction, logItem)
        {
        }
    }
}
