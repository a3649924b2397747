using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Base for viewer toolbars. Subclasses decide how items are placed (AddItemInToolbar) and how
    /// visibility is applied (ChangeVisibility).
    /// </summary>
    public abstract class Toolbar : ToolbarCollection
    {
        #region Fields
        private bool isVisible = true;

        #endregion

        #region Properties
        internal bool IsAddedInView { get; set; } = false;
        /// <summary>
        /// Gets or sets the ScrollableToolbar for the control.
        /// </summary>
        internal SfToolbar ScrollableToolbar { get; set; } = new SfToolbar();

        internal SfToolbar FixedToolbar { get; set; } = new SfToolbar();


        /// <summary>
        /// Gets the items in the toolbar.
        /// </summary>
        public ToolbarItemCollection Items { get; internal set; }

        /// <summary>
        /// Gets the name of the toolbar.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether the toolbar is visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                // ChangeVisibility runs only when the value actually changes, so setting the same
                // value again has no effect.
                if (!(isVisible == value))
                {
                    this.isVisible = value;
                    this.ChangeVisibility(this.isVisible);
                }
            }
        }
        /// <summary>
        /// Gets or sets the overlay toolbar associated with this toolbar.
        /// </summary>
        internal SfOverlayToolbar OverlayToolbar { get; set; }

        internal View FixedToolbarView { get; set; }
        #endregion

        #region Internal Methods
        internal abstract void ChangeVisibility(bool IsVisible);
        #endregion

        #region Protected Constructor
        protected Toolbar()
        {

        }
        #endregion

        #region Internal Method

        /// <summary>
        /// Adds an item to the toolbar at the specified index.
        /// </summary>
        /// <param name="toolbarItem">The toolbar item to add.</param>
        /// <param name="index">The index at which to add the toolbar item.</param>

        internal abstract void AddItemInToolbar(ToolbarItem toolbarItem, int index = -1);
        #endregion
    }

    /// <summary>
    /// Count is kept by hand and is raised only by Add; the indexer setter replaces an entry
    /// without changing Count.
    /// </summary>
    public class ToolbarCollection
    {
        /// <summary>
        /// Gets the number of toolbars in the collection.
        /// </summary>
        public int Count { get; internal set; } = 0;

        /// <summary>
        /// List to store toolbars.
        /// </summary>
        private List<Toolbar> toolbars = new List<Toolbar>();

        internal ToolbarCollection()
        {
        }

        /// <summary>
        /// Indexer to access toolbars by index.
        /// </summary>
        /// <param name="index">The index of the toolbar.</param>
        /// <returns>The toolbar at the specified index.</returns>
        public Toolbar this[int index]
        {
            get => toolbars[index];
            internal set => toolbars[index] = value;
        }

        /// <summary>
        /// Gets a toolbar by its name.
        /// </summary>
        /// <param name="name">The name of the toolbar.</param>
        /// <returns>The toolbar with the specified name, or null if not found.</returns>
        public Toolbar GetByName(string name) => toolbars?.FirstOrDefault(toolbar => toolbar?.Name == name);

        /// <summary>
        /// Adds a toolbar to the collection.
        /// </summary>
        /// <param name="toolbar">The toolbar to add.</param>
        internal void Add(Toolbar toolbar)
        {
            Count++;
            toolbars.Add(toolbar);
        }

        internal bool Contains()
        {
            return false;
        }
    }

    public class ToolbarItem
    {
        #region Fields

        /// <summary>
        /// Indicates whether the toolbar item is visible.
        /// </summary>
        private bool isVisible = true;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the index of the toolbar item within the collection.
        /// </summary>
        public int? Index
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the toolbar item is visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                // With no View the flag is left unchanged, so the getter keeps returning the old
                // value.
                if (this.isVisible != value && this.View != null)
                {
                    this.isVisible = value;
                    this.View.IsVisible = isVisible;
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the toolbar item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the view of the toolbar item.
        /// </summary>
        internal View View { get; set; }

        #endregion

        #region Contructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolbarItem"/> class.
        /// </summary>
        /// <param name="view">The view of the toolbar item.</param>
        /// <param name="name">The name of the toolbar item.</param>
        public ToolbarItem(View view, string name)
        {
            this.View = view;
            this.Name = name;
        }
        #endregion
    }

    /// <summary>
    /// Represents a collection of toolbar items.
    /// </summary>
    public class ToolbarItemCollection
    {
        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count { get; internal set; } = 0;

        /// <summary>
        /// Gets or sets the list of toolbar items.
        /// </summary>
        internal List<ToolbarItem> toolbarItems { get; set; } = new List<ToolbarItem>();

        /// <summary>
        /// Represents a collection of toolbar items.
        /// </summary>
        private Toolbar Toolbar;

        /// <summary>
        /// Gets or sets the index property.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// Initializes a new instance of the ToolbarItemCollection class.
        /// </summary>
        internal ToolbarItemCollection(Toolbar toolbar)
        {
            this.Toolbar = toolbar;
        }

        /// <summary>
        /// Gets or sets the toolbar item at the specified index.
        /// </summary>
        /// <param name="index">The index of the toolbar item to get or set.</param>
        /// <returns>The toolbar item at the specified index.</returns>
        public ToolbarItem this[int index]
        {
            get => this.toolbarItems[index];
            set
            {
                ToolbarItem oldItem = this.toolbarItems[index];
                this.toolbarItems[index] = value;
                if (oldItem != value && oldItem?.View != null)
                {
                    oldItem.View.IsVisible = false;
                }
                if (value != null && oldItem != value)
                {
                    value.Index = index;
                    this.Toolbar?.AddItemInToolbar(value, index);
                }
            }
        }

        /// <summary>
        /// Adds a toolbar item to the collection.
        /// </summary>
        /// <param name="toolbarItem">The toolbar item to add.</param>
        public void Add(ToolbarItem toolbarItem)
        {
            this.Count++;
            toolbarItem.Index = this.index++;
            toolbarItems.Add(toolbarItem);
            this.Toolbar?.AddItemInToolbar(toolbarItem);
        }

        /// <summary>
        /// Inserts a toolbar item into the collection at the specified index.
        /// </summary>
        /// <param name="index">The index at which to insert the toolbar item.</param>
        /// <param name="toolbarItem">The toolbar item to insert.</param>
        public void Insert(int index, ToolbarItem toolbarItem)
        {
            // Count is raised only when the item is actually inserted.
            // An index equal to Count is allowed and acts as an append.
            if (toolbarItems!=null && toolbarItems.Count >= index)
            {
                this.Count++;
                toolbarItem.Index = index;
                toolbarItems.Insert(index, toolbarItem);
                this.Toolbar?.AddItemInToolbar(toolbarItem,index);
            }
        }

        /// <summary>
        /// Gets a toolbar item by its name.
        /// </summary>
        /// <param name="name">The name of the toolbar item to get.</param>
        /// <returns>The toolbar item with the specified name, or null if not found.</returns>
        public ToolbarItem GetByName(string name) => toolbarItems?.FirstOrDefault(toolbar => toolbar?.Name == name);

        /// <summary>
        /// Removes a toolbar item from the collection.
        /// </summary>
        /// <param name="toolbarItem">The toolbar item to remove.</param>
        public void Remove(ToolbarItem toolbarItem)
        {
            // Removal only hides the view; it stays in the toolbar's layout and the other items
            // keep their Index.
            if (toolbarItem?.View != null && toolbarItems.Contains(toolbarItem))
            {
                toolbarItems.Remove(toolbarItem);
                toolbarItem.View.IsVisible = false;
                this.Count--;
            }
        }

        /// <summary>
        /// Records an item whose view the toolbar has already placed, without calling
        /// AddItemInToolbar again.
        /// </summary>
        internal void AddExistingItem(ToolbarItem toolbarItem)
        {
            this.Count++;
            toolbarItem.Index = this.index++;
            toolbarItems.Add(toolbarItem);
        }
    }
}
