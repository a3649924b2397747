/*
 * Shows a placeholder for when filtering returns no results, with a message, a filter image, an
 * edit-filters link and a slot for any extra view. Each setting is a bindable property, and the
 * constructor binds the named XAML elements to those properties with the control itself as the
 * source. Setting FilterContent calls a static callback that swaps the view inside the inner grid.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyFilterResultsContainer : ContentView
    {
        public static readonly BindableProperty EmptyFilterResultsTextProperty = BindableProperty.Create(nameof(EmptyFilterResultsText), typeof(string), typeof(EmptyFilterResultsContainer), string.Empty, BindingMode.TwoWay);

        public string EmptyFilterResultsText
        {
            get => (string) GetValue(EmptyFilterResultsTextProperty);
            set
            {
                // Ordinal comparison, so strings that differ only by case or culture still count
                // as a change.
                if (string.Equals(EmptyFilterResultsText, value, StringComparison.Ordinal))
                    return;

                SetValue(EmptyFilterResultsTextProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The property-changed callback runs on every real change of FilterContent. The default is
        /// null, so the inner grid stays empty until a view is assigned.
        /// </summary>
        public static readonly BindableProperty FilterContentProperty = BindableProperty.Create(nameof(FilterContent), typeof(View), typeof(EmptyFilterResultsContainer), default(View), BindingMode.OneWay, null, OnControlTemplateChanged);

        public View FilterContent
        {
            get => (View) GetValue(FilterContentProperty);
            set
            {
                // Reference-equal views return early, so the grid is not rebuilt for the same
                // view.
                if (Equals(FilterContent, value))
                    return;

                SetValue(FilterContentProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty EditFilterCommandProperty = BindableProperty.Create(nameof(EditFilterCommand), typeof(ICommand), typeof(EmptyFilterResultsContainer), default(ICommand), BindingMode.OneWay);

        public ICommand EditFilterCommand
        {
            get => (ICommand) GetValue(EditFilterCommandProperty);
            set
            {
                if (Equals(EditFilterCommand, value))
                    return;

                SetValue(EditFilterCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty IsFilterImageVisibleProperty = BindableProperty.Create(nameof(IsFilterImageVisible), typeof(bool), typeof(EmptyFilterResultsContainer), false, BindingMode.TwoWay);

        public bool IsFilterImageVisible
        {
            get => (bool) GetValue(IsFilterImageVisibleProperty);
            set
            {
                if (IsFilterImageVisible == value)
                    return;

                SetValue(IsFilterImageVisibleProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty IsEditFiltersVisibleProperty = BindableProperty.Create(nameof(IsEditFiltersVisible), typeof(bool), typeof(EmptyFilterResultsContainer), false, BindingMode.TwoWay);

        public bool IsEditFiltersVisible
        {
            get => (bool)GetValue(IsEditFiltersVisibleProperty);
            set
            {
                if (IsEditFiltersVisible == value)
                    return;

                SetValue(IsEditFiltersVisibleProperty, value);
                OnPropertyChanged();
            }
        }

        public EmptyFilterResultsContainer()
        {
            InitializeComponent();
            // Each binding uses source: this, so it resolves against this control's own properties
            // rather than the BindingContext the control inherits from its page.
            TitleLabel.SetBinding(Label.TextProperty, new Binding(nameof(EmptyFilterResultsText), BindingMode.Default, source: this));
            FilterImage.SetBinding(IsVisibleProperty, new Binding(nameof(IsFilterImageVisible), BindingMode.Default, source: this));
            EditFiltersLabel.SetBinding(IsVisibleProperty, new Binding(nameof(IsEditFiltersVisible), BindingMode.Default, source: this));
            // Tapping the edit-filters element runs whatever command is bound here.
            EditFilterGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(EditFilterCommand), BindingMode.Default, source: this));
        }

        private static void OnControlTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as EmptyFilterResultsContainer;

            // Clearing first keeps at most one child. Replacing view A with view B leaves only B.
            // Setting null leaves the grid empty. If the bindable object is not this control type,
            // the null checks make the callback do nothing.
            control?.InnerContentGrid.Children.Clear();

            if (control?.FilterContent != null)
                control.InnerContentGrid.Children.Add(control.FilterContent);
        }
    }
}
