using Microsoft.Maui.Controls;
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using IxroTra.Interfaces;
using Prism.Ioc;
using Prism.Navigation;
using Syncfusion.Maui.ListView;


#if !MACCATALYST && !WINDOWS
#else
using IxroTra.Platforms.iOS.Services;
#endif
namespace IxroTra.Modules.Materials.Views;

public partial class MaterialListPage : BasePage
{
    private void InitializeMaterialListLayout()
    {
        var workOrderCodeLabel = new Label();
        workOrderCodeLabel.SetBinding(Label.TextProperty, nameof(MaterialListViewModel.WorkOrderCode));

        var headerSkeleton = new ContentView();
        headerSkeleton.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");

        var listSkeleton = new ContentView();
        listSkeleton.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");

        var itemsCountLabel = new Label();
        itemsCountLabel.SetBinding(Label.TextProperty, nameof(MaterialListViewModel.ItemsCount));

        var addMaterialButton = new Button();
        addMaterialButton.SetBinding(VisualElement.IsVisibleProperty, nameof(MaterialListViewModel.CanAddMaterial));
        addMaterialButton.SetBinding(Button.CommandProperty, nameof(MaterialListViewModel.AddMaterialCommand));

        var noContentView = new ContentView();
        noContentView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");

        var materialListView = new SfListView();
        materialListView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
        materialListView.SetBinding(SfListView.ItemsSourceProperty, nameof(MaterialListViewModel.ItemList));

        var header = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Auto }
            }
        };
        header.Add(workOrderCodeLabel, 0, 0);
        header.Add(itemsCountLabel, 1, 0);
        header.Add(addMaterialButton, 2, 0);

        var body = new Grid();
        body.Add(listSkeleton);
        body.Add(noContentView);
        body.Add(materialListView);

        var layout = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            }
        };
        layout.Add(headerSkeleton, 0, 0);
        layout.Add(header, 0, 1);
        layout.Add(body, 0, 2);

        Content = layout;
    }
}
