/*
 * Fills an episode list from the card data once, at construction, and keeps a separate
 * selected-episodes collection that starts empty. OKButton hands that selected collection to the
 * callback given at construction.
 */
using Dramevan.CPRCardData;
using Caliburn.Micro;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows;

namespace BelreNix.ViewModels
{
    /// <summary>
    /// Represents the select episode window.
    /// </summary>
    public class SelectEpisodeViewModel : Screen
    {
        /// <summary>
        /// Callback run by OKButton; it is stored without a null check, so it must be set before OK
        /// is clicked.
        /// </summary>
        private Action<Collection<Episode>> _okaction;
        private CardData CardData { get; set; }
        public ObservableCollection<Episode> Episodes { get; set; }
        public ObservableCollection<Episode> SelectedEpisodes { get; set; }

        /// <summary>
        /// Importing constructor.
        /// </summary>
        /// <param name="cardData">The card data.</param>
        /// <param name="okaction">Ok action.</param>
        [ImportingConstructor]
        public SelectEpisodeViewModel(
            CardData cardData,
            Action<Collection<Episode>> okaction)
        {
            _okaction = okaction;

            this.CardData = cardData;

            this.Episodes = new ObservableCollection<Episode>();
            this.SelectedEpisodes = new ObservableCollection<Episode>();

            // With null card data, Episodes stays empty; both collections already exist either
            // way.
            if (cardData != null)
            {
                foreach (Episode episode in cardData.Episodes)
                {
                    this.Episodes.Add(episode);
                }
            }
        }

        /// <summary>
        /// Ok button is clicked.
        /// </summary>
        public void OKButton()
        {
            // ObservableCollection<Episode> derives from Collection<Episode>, so the live
            // SelectedEpisodes object itself is passed, not a copy.
            this._okaction(this.SelectedEpisodes);
        }
    }
}
