// Stand-in for the client application, the host program that loads this module and is not
// rebuilt here. It keeps the state the module asks about and changes it as each call says.
namespace Hss.Client.Integration
{
    internal static class Application
    {
        internal static bool Running = true;
        internal static bool MainWindowVisible;
        internal static bool MainWindowMinimized;
        internal static string Page = "";

        internal static bool IsRunning()
        {
            return Running;
        }
        internal static bool IsMainWindowVisible()
        {
            return MainWindowVisible;
        }
        internal static void Activate()
        {
            MainWindowVisible = true;
            MainWindowMinimized = false;
        }
        internal static void HideMainWindow()
        {
            MainWindowVisible = false;
        }
        internal static void MinimizeMainWindow()
        {
            MainWindowMinimized = true;
        }
        internal static void NavigateToSettings()
        {
            Page = "Settings";
        }
        internal static void NavigateToSignIn()
        {
            Page = "SignIn";
        }
        internal static void Quit()
        {
            Running = false;
            MainWindowVisible = false;
        }
    }
}
