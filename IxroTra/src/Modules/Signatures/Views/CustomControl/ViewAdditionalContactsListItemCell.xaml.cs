/*
 * Lets a parent supply a command through a bindable property, which a tap on this cell runs with
 * the contact it is bound to.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons.Models;

namespace IxroTra.Modules.Signatures.Views.CustomControl;

public partial class ViewAdditionalContactsListItemCell : ContentView
{
    public ViewAdditionalContactsListItemCell()
    {
        InitializeComponent();
    }

    public RelayCommand<ContactsInformation> SiteContactSelectedCommand
    {
        get => (RelayCommand<ContactsInformation>)GetValue(SiteContactSelectedCommandProperty);
        set => SetValue(SiteContactSelectedCommandProperty, value);
    }

    /// <summary>
    /// Defaults to null and binds two-way, so a tap does nothing until a command is bound.
    /// </summary>
    public static readonly BindableProperty SiteContactSelectedCommandProperty = BindableProperty.Create(nameof(SiteContactSelectedCommand), typeof(RelayCommand<ContactsInformation>), typeof(ViewAdditionalContactsListItemCell), null, BindingMode.TwoWay);

    private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        // Taps are ignored while the binding context is null or any other type than
        // ContactsInformation.
        if (BindingContext is not ContactsInformation contactsInformation)
        {

            return;
        }

        SiteContactSelectedCommand?.Execute(contactsInformation);
    }
}
