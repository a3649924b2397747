/*
 * Keys for data saved to restore page state, where CreateEditListSelectedItems holds the singular
 * text CreateEditListSelectedItem.
 */
namespace IxroTra.Commons.Constants
{
  public static class StateRestorationDataKeys
  {
    public const string OrderedAssignmentNodeList = "OrderedAssignmentNodeList";
    public const string CreateEditListSelectedItems = "CreateEditListSelectedItem";
    public const string EditTextData = "EditTextData";
  }
}
