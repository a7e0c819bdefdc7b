/*
 * Lists printable page sizes: A4, Letter and Legal, each also with a landscape variant.
 */
namespace BelreNix.Helpers
{
    public enum PrintFormat {
        A4,
        A4Landscape,
        Letter,
        LetterLandscape,
        Legal,
        LegalLandscape
    }
}
