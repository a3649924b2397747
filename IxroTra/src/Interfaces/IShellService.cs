/*
 * Contract for the app shell: write-only company and user names, plus a side-menu toggle and its
 * open state.
 */
namespace IxroTra.Interfaces;

public interface IShellService
{
    string CompanyName { set; }
    string CurrentUserName { set; }

    void ToggleSideMenu();

    bool IsSideMenuOpen { get; }
}
