/*
 * Template selector with no overrides, so base selection behavior applies.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelreNix.DataTemplateSelectors
{
    public class BlsEventTemplateSelector : DataTemplateSelector
    {
    }
}
