// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (CardDataResult.cs).
using Dramevan.CPRCardData;

namespace Dramevan.Web.JsonModel
{
    public class CardDataResult
    {
        public CardData cardData;
        public string errorMessage;
    }
}
