/*
 * Holds page names used as navigation keys, each equal to its own constant name.
 */
namespace IxroTra.Mobile.MaterialModule.Services
{
    public struct MaterialViews
    {
        public const string WarehouseItemsPage = nameof(WarehouseItemsPage);
    }
}
