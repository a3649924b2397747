/*
 * Holds the navigation view names for the signature list pages as constants; each value is the
 * same text as its constant's name.
 */
namespace IxroTra.Mobile.SignatureModule.Services
{
    /// <summary>
    /// IxroTra Signature Modules View Names for Navigation
    /// </summary>
    public struct SignatureViews
    {
        public const string SignatureLaborListPage = "SignatureLaborListPage";
        public const string SignatureMaterialListPage = "SignatureMaterialListPage";
        public const string SignatureOtherChargesListPage = "SignatureOtherChargesListPage";
        public const string SignatureTaskListPage = "SignatureTaskListPage";
    }
}
