/*
 * A ViewCell that loads its markup through InitializeComponent and exposes a bindable command,
 * typed over the cell view model, which a containing page can supply through data binding.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Modules.Timekeeping.ViewModels;
using Microsoft.Maui.Controls;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

public partial class CreateNewTimeRecordListItemCell : ViewCell
{
    /// <summary>
    /// Defaults to null, so the command stays unset until a binding or setter provides one.
    /// </summary>
    public static readonly BindableProperty AddLaborCommandProperty =
		BindableProperty.Create("AddLaborCommand",
			typeof(RelayCommand<CreateNewTimeRecordListItemCellViewModel>),
			typeof(CreateNewTimeRecordListItemCell),
			null);

    /// <summary>The command on the ViewModel to bind to.</summary>
    public RelayCommand<CreateNewTimeRecordListItemCellViewModel> AddLaborCommand
    {
        get
        {
            // The cast requires the stored value to be this command type or null.
            return (RelayCommand<CreateNewTimeRecordListItemCellViewModel>)GetValue(AddLaborCommandProperty);
        }
        set
        {
            SetValue(AddLaborCommandProperty, value);
        }
    }


    public CreateNewTimeRecordListItemCell()
    {
        InitializeComponent();
    }
}
