/*
 * Code-behind for a full-screen panel that slides from top to bottom and edits an item quantity.
 * When the panel is parented, it gives the view model its hide action. Its buttons step the value
 * from the view model's quantity, and its change handler reverts some negative entries.
 */
using System;
using SlideOverKit;
using Syncfusion.SfNumericTextBox.XForms;
using IxroTra.Mobile.MaterialModule.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.MaterialModule.Views
{
  public partial class AddMaterialView : SlideMenuView
  {
    /// <summary>
    /// This is looked up on each access, so it is null before parenting or when the parent's
    /// context is another type.
    /// </summary>
    private WarehouseItemsViewModel ViewModel => Parent?.BindingContext as WarehouseItemsViewModel;

    public AddMaterialView()
    {
      InitializeComponent();

      MenuOrientations = MenuOrientation.TopToBottom;
      IsFullScreen = true;
      BackgroundColor = Color.White;
      BackgroundViewColor = Color.FromHex("#80000000");
      HeightRequest = DeviceInfo.Platform == DevicePlatform.Android
        ? 200 : 180;
    }

    protected override void OnParentSet()
    {
      base.OnParentSet();

      if (ViewModel != null)
        ViewModel.HideMenu = HideWithoutAnimations;
    }

    private void OnReduceQuantity(object sender, EventArgs args)
    {
      int decrease = 1;
      ItemQuantityText.Unfocus();
      // When ViewModel is null, the lifted arithmetic yields null, and null becomes the value.
      ItemQuantityText.Value = ViewModel?.ItemQuantity - decrease;
    }

    private void OnIncreaseQuantity(object sender, EventArgs args)
    {
      int increase = 1;
      ItemQuantityText.Unfocus();
      ItemQuantityText.Value = ViewModel?.ItemQuantity + increase;
    }

    private void ItemQuantityText_ValueChanged(object sender, ValueEventArgs eventArgument)
    {
      //To Avoid over flow exception for decimal when negative value is entered
      if (eventArgument.Value != null && eventArgument.Value.ToString().Contains("-"))
      {
        var value = eventArgument.Value.ToString();
        var doubleValue = decimal.Parse(value);
        // This counts the digits of the whole part. For example, -12345678.5 gives 8, and since 8
        // is over 7, the old value is restored.
        var firstVal = decimal.Truncate(Math.Abs(doubleValue)).ToString().Length;
        if (firstVal > 7)
          ItemQuantityText.Value = eventArgument.OldValue;
      }
    }
  }
}
