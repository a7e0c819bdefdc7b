/*
 * Holds card data and an error message text as two public fields.
 */
using Dramevan.CPRCardData;

namespace BelreNix.JsonModel
{
    public class CardDataResult
    {
        public CardData cardData;
        public string errorMessage;
    }
}
