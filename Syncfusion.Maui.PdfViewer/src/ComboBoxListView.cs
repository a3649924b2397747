using System.ComponentModel;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a view for a combo box item.
    /// </summary>
    internal class ComboBoxListView : SfView
    {
        /// <summary>
        /// Represents the height of items in combobox view.
        /// </summary>
        internal const int ItemHeight = 25;

        /// <summary>
        /// Represents layout for listborder.
        /// </summary>
        private VerticalStackLayout? stackLayout;

        /// <summary>
        /// Represents the scrollview of list border.
        /// </summary>
        private ScrollView? scrollView;

        /// <summary>
        /// Represents the list border view of combobox.
        /// </summary>
        private Border? listBorder;

        /// <summary>
        /// Represents the combobox form field.
        /// </summary>
        private ComboBoxFormField? comboBoxField;

        /// <summary>
        /// Represents the combobox widget.
        /// </summary>
        private ComboBoxWidgetView comboBoxWidgetView;

        /// <summary>
        /// Gets or sets a value indicating whether the combox view is in edit mode.
        /// </summary>
        internal bool IsInEditMode
        {
            // The border is shown or hidden along with edit mode once it exists; before Initialize
            // runs only the flag changes.
            get => this.isInEditMode;
            set
            {
                if (this.isInEditMode != value)
                {
                    this.isInEditMode = value;
                    if (this.listBorder != null)
                    {
                        this.listBorder.IsVisible = this.isInEditMode;
                    }
                }
            }
        }

        /// <summary>
        /// Represents whether a item is in edit mode.
        /// </summary>
        private bool isInEditMode = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxListView"/> class.
        /// </summary>
        /// <param name="comboBoxWidgetView">The widget.</param>
        internal ComboBoxListView(ComboBoxWidgetView comboBoxWidgetView)
        {
            this.comboBoxWidgetView = comboBoxWidgetView;
            if (comboBoxWidgetView.Widget.Field is ComboBoxFormField field)
            {
                comboBoxWidgetView.PropertyChanged += this.ComboBoxItemView_PropertyChanged;
                this.comboBoxField = field;
            }
        }

        /// <summary>
        /// Called when the layout is measured.
        /// </summary>
        /// <param name="width">The available width.</param>
        /// <param name="height">The available height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            // Initialize runs on every size allocation and builds a new list each time, replacing
            // the previous border in Children.
            base.OnSizeAllocated(width, height);
            this.Initialize();
        }

        /// <summary>
        /// Intialize the listborder.
        /// </summary>  
        private void Initialize()
        {
            if (this.listBorder != null)
            {
                this.Children.Remove(this.listBorder);
            }
            this.stackLayout = new VerticalStackLayout();
            if (this.comboBoxField != null)
            {
                // One 25-unit row per item; the leading space pads the text from the edge.
                for (int line = 0; line < this.comboBoxField.Items.Count(); line++)
                {
                    var grid = new Grid();
                    grid.WidthRequest = this.Width;
                    var valueLabel = new Label
                    {
                        LineBreakMode = LineBreakMode.NoWrap,
                        Text = " " + this.comboBoxField.Items[line],
                        FontSize = 12,
                        TextColor = Colors.Black,
                        HeightRequest = ItemHeight,
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    grid.Children.Add(valueLabel);
                    this.stackLayout.Add(grid);
                }
                this.scrollView = new ScrollView()
                { BackgroundColor = Color.FromArgb("EEE8F4"), Content = this.stackLayout, };
                this.listBorder = new Border { 
                    VerticalOptions = LayoutOptions.End, 
                    StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle() { CornerRadius = 4 }, 
                    StrokeThickness = 0, 
                    Shadow = new Microsoft.Maui.Controls.Shadow() { Offset = new Microsoft.Maui.Graphics.Point(1, 3), Radius = 5, Opacity=0.3f }, 
                    Content = this.scrollView };
                // Height fits all rows up to the maximum, e.g. 4 items need 100 units; longer
                // lists scroll.
                double height = this.comboBoxField.Items.Count() * ItemHeight;
                if (height > FormConstants.MaxComboBoxListViewHeight)
                {
                    height = FormConstants.MaxComboBoxListViewHeight;
                }
                this.listBorder.HeightRequest = height;
                // Visibility follows the current edit mode, since the flag setter only acts
                // on a change.
                this.listBorder.IsVisible = this.isInEditMode;
                this.Children.Add(this.listBorder);
            }
        }

        /// <summary>
        /// Called when a tap gesture is recognized.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal void OnTap(Point tapPoint)
        {
            if (this.IsInEditMode && this.scrollView != null)
            {
                // The scroll offset converts the tap to list content coordinates, e.g. tap at 10
                // with ScrollY 40 gives row 2.
                var position = tapPoint.Y + this.scrollView.ScrollY;
                // A tap below the last row selects nothing.
                var index = (int)Math.Truncate(position / ItemHeight);
                if (this.comboBoxField != null && index < this.comboBoxField.Items.Count())
                    this.comboBoxField.SelectedItem = this.comboBoxField.Items[index];
                // Leaving edit mode raises IsInEditMode on the widget view, which toggles this
                // list closed.
                this.comboBoxWidgetView.IsInEditMode = false;
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the ComboBoxItemView.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        internal void ComboBoxItemView_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsInEditMode")
            {
                // Toggles rather than copying the widget view's value, so both flags stay in step
                // only if every change is raised.
                this.IsInEditMode = !this.IsInEditMode;
            }
            else if (e.PropertyName == "LabelText" && this.comboBoxField != null)
            {
                if (this.stackLayout != null)
                {
                    foreach (Grid grid in this.stackLayout.Children)
                    {
                        if (grid.Children[0] is Label label)
                        {
                            // Matching uses Contains, so any item whose text includes the selected
                            // text is highlighted too.
                            if (label.Text.Contains(this.comboBoxField.SelectedItem))
                            {
                                grid.BackgroundColor = Color.FromArgb("#261C1B1E");
                            }
                            else
                            {
                                grid.BackgroundColor = Colors.Transparent;
                            }
                        }
                    }
                }                
            }
        }
    }
}
