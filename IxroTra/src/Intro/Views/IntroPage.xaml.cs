/*
 * XAML page derived from BasePage whose constructor only loads its markup.
 */
using IxroTra.Intro.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Intro.Views
{
    public partial class IntroPage : BasePage
    {
        public IntroPage()
        {
            // Builds the controls declared in the XAML; nothing may touch them before this.
            InitializeComponent();
        }
    }
}
