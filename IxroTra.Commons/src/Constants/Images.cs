/*
 * Maps each icon or picture the app shows to the file name of its bundled image, so views refer to
 * images through these names rather than literal strings. Most constants are named after their
 * file, but several are not, so search by value when looking for where a file is used.
 */
namespace IxroTra.Commons.Constants
{
  public static class Images
  {
    /// <summary>
    /// Values are bare file names with no folder, so where a file is found depends on how the
    /// caller loads it.
    /// </summary>
    public const string Account = "account.png";
    public const string Back = "back.png";
    public const string Caret = "caret.png";
    public const string Doc = "doc.png";
    public const string Icon = "icon.png";
    public const string Img = "img.png";
    public const string Logo = "logo.png";
    public const string Menu = "menu.png";
    public const string Notifications = "notifications.png";
    public const string Pdf = "pdf.png";
    public const string Projects = "projects.png";
    public const string Reminders = "reminders.png";
    /// <summary>
    /// Named for its role rather than its file: Selected resolves to checkmark.png.
    /// </summary>
    public const string Selected = "checkmark.png";
    public const string Todo = "todo.png";
    public const string Todolist = "todolist.png";
    public const string Txt = "txt.png";
    public const string Vplogo = "vplogo.png";
    public const string Xls = "xls.png";
    public const string PrivateFolder = "privatefolder.png";
    public const string PublicFolder = "publicfolder.png";
    /// <summary>
    /// Region icons: NA and EMEA use files named after them, while AU resolves to australia.png.
    /// </summary>
    public const string NA = "na.png";
    public const string EMEA = "emea.png";
    public const string AU = "australia.png";
    public const string Recent = "recent.png";
    /// <summary>
    /// AllProjects shows the more_dots.png image and Drawing shows floorplan.png.
    /// </summary>
    public const string AllProjects = "more_dots.png";
    public const string Drawing = "floorplan.png";
    /// <summary>
    /// An up and down caret pair, separate from the plain Caret above and from UpArrow and
    /// DownArrow further on.
    /// </summary>
    public const string CaretUp = "caret_up.png";
    public const string CaretDown = "caret_down.png";
    public const string Hamburger = "hamburger.png";
    public const string Close = "close.png";
    public const string TickMark = "tickmark.png";
    public const string Company = "company.png";
    public const string Open = "open.png";
    public const string Other = "other.png";
    public const string New_OW = "new_wo.png";
    public const string Time = "time.png";
    public const string OrderList = "order_list.png";
    public const string Filter = "filter.png";
    public const string FilterAppliedCircle = "filters_applied_circle.png";
    public const string InfoWarning = "info_warning.png";
    public const string ChevronRight = "chevron_right.png";
    public const string WorkOrderNumber = "work_order_number.png";
    public const string Location = "location.png";
    public const string Contacts = "contacts.png";
    public const string BulletedList = "bulleted_list.png";
    public const string IsDone = "is_done.png";
    public const string IsDoneInfo = "is_done_info.png";
    public const string UpArrow = "uparrow.png";
    public const string DownArrow = "downarrow";
    public const string Edit = "edit.png";
    public const string ChevronLeft = "chevron_left.png";
    public const string Info = "info.png";
    public const string Exclamation = "exclamation.png";
    /// <summary>
    /// Section icons from LaborTime to Signature each get their own file, named after the constant
    /// in snake case, with DocsAndImages the exception as it resolves to images.png.
    /// </summary>
    public const string LaborTime = "labor_time.png";
    public const string Materials = "materials.png";
    public const string PurchaseOrders = "purchase_orders.png";
    public const string Tasks = "tasks.png";
    public const string OtherCharges = "other_charges.png";
    public const string Notes = "notes.png";
    /// <summary>
    /// DocsAndImages and ImagesIcon both resolve to images.png, so changing this value leaves
    /// ImagesIcon still pointing at the old file.
    /// </summary>
    public const string DocsAndImages = "images.png";
    public const string Forms = "forms.png";
    public const string CustomItems = "custom_items.png";
    public const string Equipment = "equipment.png";
    public const string SiteEquipment = "site_equipment.png";
    public const string History = "history.png";
    public const string CostsAllocation = "costs_allocation.png";
    public const string Signature = "signature.png";
    public const string Plus = "plus.png";
    public const string Calendar = "calendar.png";
    public const string Trash = "trash.png";
    public const string Clock = "clock.png";
    public const string Camera = "camera.png";
    public const string Photo = "photo.png";
    public const string Documents = "documents.png";
    /// <summary>
    /// Selected and deselected checkbox images are separate files, one constant each.
    /// </summary>
    public const string Checkbox_selected = "checkbox_selected.png";
    public const string Checkbox_deselected = "checkbox_deselected.png";
    public const string Document = "document.png";
    public const string Excel = "excel.png";
    public const string ImagesIcon = "images.png";
    public const string CategoryNote = "category_note.png";
    public const string Export = "export.png";
    /// <summary>
    /// Payment images: a plain icon, a success image and a failure image, the last under the
    /// general name Failed.
    /// </summary>
    public const string Payment = "payment.png";
    public const string PaymentSuccess = "payment_success.png";
    public const string Failed = "failed.png";
    public const string NoNetwork = "no_network.png";
    public const string RemoveCircle = "remove_circle.png";
  }
}
