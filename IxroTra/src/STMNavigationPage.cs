/*
 * A navigation page deriving from PrismNavigationPage that adds no behavior of its own.
 */
using Prism.Controls;

namespace IxroTra;

public class STMNavigationPage : PrismNavigationPage
{
    public STMNavigationPage()
    {
            
    }
}
