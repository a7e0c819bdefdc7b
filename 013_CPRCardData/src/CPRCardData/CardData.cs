/*
 * Holds one card's data: two card number strings, a list of episodes and an error code. Clone
 * copies the numbers and clones each episode.
 */
using System.Collections.Generic;

namespace Dramevan.CPRCardData
{
  public class CardData
  {
		public string CardNo1 { get; set; }
		public string CardNo2 { get; set; }
		public List<Episode> Episodes { get; set; }
    public ErrorCode ErrorCode { get; set; }
		public CardData()
		{
		}

    public CardData Clone()
    {
      CardData ret = new CardData();
      ret.CardNo1 = this.CardNo1;
      ret.CardNo2 = this.CardNo2;
      // A null episode list stays null in the copy.
      if (this.Episodes != null)
      {
        ret.Episodes = new List<Episode>();
        foreach (Episode ep in this.Episodes)
        {
          ret.Episodes.Add(ep.Clone());
        }
      }
      return ret;
    }

  }
}
