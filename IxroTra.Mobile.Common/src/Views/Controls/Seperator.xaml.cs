/*
 * A BoxView control whose settings come from its paired XAML, compiled at build time.
 */
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Seperator : BoxView
	{
		public Seperator()
		{
            // Applies the XAML markup; its property values take effect only after this call.
            InitializeComponent();
		}
	}
}
