namespace IxroTra.Mobile.Common.Views.Controls
{
	using System;
	using System.ComponentModel;
	using Xamarin.Forms;
	
	
	public partial class TeamNavigationBar : global::Xamarin.Forms.ContentView
	{
   			/// <summary>
   			/// Reacts only to a Height change on UWP while IsSyncing is true; other properties and
   			/// platforms leave the bars untouched.
   			/// </summary>
   			private async void NavBar_PropertyChanged(System.Object sender, PropertyChangedEventArgs e) {
   				// Property changes can arrive off the UI thread, so the bar swap and fade are
   				// posted to the main thread.
   				Device.BeginInvokeOnMainThread(
   					async () => {
   						if (Device.RuntimePlatform == Device.UWP && e.PropertyName == "Height" && IsSyncing) {
   							this.greenBar.IsVisible = false;
   							this.syncingBar.IsVisible = true;
   							await this.syncingBar.FadeTo(1, 1000);
   						}
   					});
   			}
   
   			private void RightButton_Clicked(System.Object sender, EventArgs e) {
   				// Hidden or disabled buttons still ignore taps here, and a null command does
   				// nothing. In close mode the button runs the close command instead.
   				if (IsRightButtonEnabled && IsRightButtonVisible) {
   					(NavigationBarInCloseMode ? CloseCommand : RightButtonCommand)?.Execute(null);
   				}
   			}
   
   			private void SecondaryRightButton_Clicked(System.Object sender, EventArgs e) {
   				if (IsSecondaryRightButtonEnabled && IsSecondaryRightButtonVisible) {
   					SecondaryRightButtonCommand?.Execute(null);
   				}
   			}
	}
}
