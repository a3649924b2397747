/*
 * Exits demo mode from the side menu and checks that the app is left on the intro page alone, with
 * no technician code, demo mode off, and no assignments stored.
 */
using IxroTra.Commons.Interface;
using IxroTra.Intro.Views;
using IxroTra.Strings;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>Signing out from the side menu clears the user and their data and shows the intro page.</summary>
[Collection(nameof(AppStartCollection))]
public class SignOutTests
{
    [RetryFact]
    public async Task Sign_out_clears_the_user_and_the_data_and_shows_the_intro_page()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var settings = jobs.Resolve<IAppSettingService>();
            var assignments = jobs.Resolve<IAssignmentService>();
            // Assignments must exist first, so the zero after sign-out shows the data was cleared
            // and not simply never loaded.
            Assert.True(assignments.GetAssignmentsCount() > 0);

            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_ExitDemoMode);

            await jobs.PageAsync<IntroPage>();
            Assert.Equal("IntroPage", jobs.App.DescribeStack());
            Assert.True(string.IsNullOrEmpty(settings.LoggedInTechnicianCode));
            Assert.False(settings.AppInDemoMode);
            Assert.Equal(0, assignments.GetAssignmentsCount());
        }
        finally
        {
            jobs.Close();
        }
    }
}
