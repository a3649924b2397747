/*
 * Left navigation button kinds; None is zero, so it is the default.
 */
namespace IxroTra.Models.Enums
{
    public enum NavigationLeftButtonType { None, Menu, Close, Back, Cancel }
}
