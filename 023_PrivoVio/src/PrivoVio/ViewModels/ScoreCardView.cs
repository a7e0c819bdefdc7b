/*
 * Data holder for one scored comment-group row: score totals, assessment, comment, category,
 * score, event id and rule result.
 */
using System.Xml.Serialization;

namespace PrivoVio.ViewModels
{
	public class CommentGroup
	{
		public double Sum { get; set; }
		public double Max { get; set; }
		public string Assessment	{get; set;}
		public string Comment		{get; set;}	
        public string Category { get; set; }
        public int CategoryIndex { get; set; }
		public string Score		{get; set;}
		/// <summary>
		/// ShowDialog matches this against log elements' event ids.
		/// </summary>
		public string EventId { get; set; }
        public Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum Result { get; set; }
	}
}
