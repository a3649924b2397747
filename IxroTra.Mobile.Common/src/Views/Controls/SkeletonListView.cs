/*
 * Fills a ListView with placeholder rows: its ItemsSource is a list of zeros of length
 * SkeletonCount, so only the row count matters and the item template sets their look. Both
 * constructors build the first list from the count, and each later change to SkeletonCount
 * rebuilds it through the property-changed callback.
 */
using IxroTra.Mobile.Common.Style;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public class SkeletonListView : ListView
    {
        public static readonly BindableProperty SkeletonCountProperty = BindableProperty.Create(
            propertyName: "SkeletonCount",
            returnType: typeof(int),
            declaringType: typeof(SkeletonListView),
            defaultValue: 2,
            propertyChanged: OnSkeletonCountChanged);

        public SkeletonListView()
            : base()
        {
            InitializeComponent();
        }

        public SkeletonListView(ListViewCachingStrategy cachingStrategy)
            : base(cachingStrategy)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Input transparency lets touches pass through the placeholder rows to elements beneath.
        /// </summary>
        private void InitializeComponent()
        {
            SeparatorVisibility = SeparatorVisibility.None;
            HasUnevenRows = true;
            InputTransparent = true;
            BackgroundColor = Colors.BritetecWhite;
            SetConstantItemsSource(SkeletonCount);
        }

        public int SkeletonCount
        {
            get => (int)GetValue(SkeletonCountProperty);

            set
            {
                if (SkeletonCount == value)
                {
                    return;
                }

                SetValue(SkeletonCountProperty, value);
                OnPropertyChanged("SkeletonCount");
            }
        }

        private static void OnSkeletonCountChanged(
         BindableObject bindable,
         object oldValue, object newValue)
        {
            var skeletonListView = (SkeletonListView)bindable;
            skeletonListView.SetConstantItemsSource((int)newValue);
        }

        private void SetConstantItemsSource(int elementCount)
        {
            // A count of 0 gives an empty list and no rows, while a negative count makes
            // Enumerable.Repeat throw.
            List<int> skeletonList = Enumerable.Repeat(0, elementCount).ToList();
            ItemsSource = skeletonList;
        }
    }
}
