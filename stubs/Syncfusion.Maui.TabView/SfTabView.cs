// Stand-in for Syncfusion.Maui.TabView: SfTabView shows a row of tab headers and the selected tab's content;
// tapping a header selects it and raises SelectionChanged.
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Syncfusion.Maui.TabView
{
    public enum TabWidthMode { Default, SizeToContent }

    public class TabSelectionChangedEventArgs : EventArgs
    {
        public TabSelectionChangedEventArgs(double oldIndex, double newIndex) { OldIndex = oldIndex; NewIndex = newIndex; }
        public double OldIndex { get; }
        public double NewIndex { get; }
        public bool Handled { get; set; }
    }

    public class SfTabItem : ContentView
    {
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfTabItem), Colors.Black);
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SfTabItem), false);

        public string Header { get; set; }
        public string FontFamily { get; set; }
        public double FontSize { get; set; } = 14;
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); internal set => SetValue(IsSelectedProperty, value); }
    }

    public class TabItemCollection : ObservableCollection<SfTabItem>
    {
    }

    public class SfTabView : ContentView
    {
        private readonly HorizontalStackLayout headers = new() { Spacing = 8 };
        private readonly ContentView body = new();
        private TabItemCollection items = new();
        private int selectedIndex = -1;

        public SfTabView()
        {
            var grid = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) } };
            grid.Add(headers, 0, 0);
            grid.Add(body, 0, 1);
            Content = grid;
            items.CollectionChanged += OnItemsChanged;
        }

        public event EventHandler<TabSelectionChangedEventArgs> SelectionChanged;

        public TabItemCollection Items
        {
            get => items;
            set
            {
                items.CollectionChanged -= OnItemsChanged;
                items = value ?? new TabItemCollection();
                items.CollectionChanged += OnItemsChanged;
                Rebuild();
            }
        }

        /// <summary>
        /// ItemsSource is stored but never read, and tabs come only from Items; Syncfusion builds
        /// tabs from ItemsSource through its item templates.
        /// </summary>
        public System.Collections.IList ItemsSource { get; set; }

        public TabWidthMode TabWidthMode { get; set; }

        /// <summary>
        /// EnableSwiping is stored but never read, and only a tap on a header changes the tab; in
        /// Syncfusion a swipe on the content moves to the next or previous tab.
        /// </summary>
        public bool EnableSwiping { get; set; } = true;

        public double TabBarHeight { get => headers.HeightRequest; set => headers.HeightRequest = value; }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < 0 || value >= items.Count || value == selectedIndex)
                    return;
                int old = selectedIndex;
                selectedIndex = value;
                for (int i = 0; i < items.Count; i++)
                    items[i].IsSelected = i == value;
                body.Content = items[value].Content;
                SelectionChanged?.Invoke(this, new TabSelectionChangedEventArgs(old, value));
            }
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        private void Rebuild()
        {
            headers.Children.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var label = new Label { Text = items[i].Header, FontSize = items[i].FontSize, TextColor = items[i].TextColor, Padding = new Thickness(12, 8) };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SelectedIndex = index;
                label.GestureRecognizers.Add(tap);
                headers.Children.Add(label);
            }
            if (items.Count == 0)
            {
                selectedIndex = -1;
                body.Content = null;
            }
            else if (selectedIndex < 0 || selectedIndex >= items.Count)
            {
                selectedIndex = -1;
                SelectedIndex = 0;
            }
            else
                body.Content = items[selectedIndex].Content;
        }
    }
}
