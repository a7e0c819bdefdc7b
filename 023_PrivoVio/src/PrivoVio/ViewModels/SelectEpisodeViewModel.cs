/*
 * Lets the user choose episodes from a card's data. The constructor copies the card's episodes
 * into a bindable list, the view fills SelectedEpisodes, and OKButton hands that selection to the
 * callback supplied by the creator.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows;
using PrivoVio.Messages;
using Dramevan.CPRCardData;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class SelectEpisodeViewModel : Screen
    {
        private Action<Collection<Episode>> _okaction;

        /// <summary>
        /// Marked as MEF's importing constructor; a null cardData leaves Episodes empty.
        /// </summary>
        [ImportingConstructor]
        public SelectEpisodeViewModel(
            CardData cardData, Action<Collection<Episode>> okaction)
        {
            _okaction = okaction;
            this.CardData = cardData;
            Episodes = new ObservableCollection<Episode>();
            SelectedEpisodes = new ObservableCollection<Episode>();
            if (cardData != null)
            {
                foreach (var episode in cardData.Episodes)
                {
                    Episodes.Add(episode);
                }
            }
        }

        private CardData CardData {get; set;}    

        public ObservableCollection<Episode> Episodes { get; set; }

        public ObservableCollection<Episode> SelectedEpisodes { get; set; }

        /// <summary>
        /// Passes the SelectedEpisodes collection itself, not a copy, to the callback.
        /// </summary>
        public void OKButton()
        {
            _okaction(SelectedEpisodes);
        }
    }
}
