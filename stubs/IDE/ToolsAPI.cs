// Stand-in for the IDE's Open Tools API: the interfaces the plug-in uses, served by the stand-in IDE's window.
using System;

namespace Borland.Studio.ToolsAPI
{
    public interface IOTAWizard
    {
        string IDString { get; }
        string Name { get; }
        void Execute();
        void Destroyed();
    }

    public interface IOTAMenuWizard : IOTAWizard
    {
        string MenuText { get; }
        bool Enabled { get; }
        bool Checked { get; }
    }

    public interface IOTAWizardService
    {
        void AddWizard(IOTAWizard AWizard);
    }

    public interface IOTAMenuItem
    {
        string Name { get; }
        string Text { get; set; }
        bool Visible { get; set; }
        int ChildCount { get; }
        IOTAMenuItem ChildMenuItem(int Index);
        IOTAMenuItem NextMenuItem { get; }
    }

    public interface IOTAMainMenuService
    {
        IOTAMenuItem GetFirstMenuItem();
        IOTAMenuItem GetMenuItem(string Name);
    }

    public interface IOTASplashScreenService
    {
        void AddPluginBitmap(string Caption, IntPtr Bitmap, bool IsUnregistered, string LicenseStatus, string SKUName);
        void StatusMessage(string Message);
    }

    public static class BorlandIDE
    {
        /// <summary>The IDE's main window, which serves every service.</summary>
        public static IDE.TIDEWindow MainWindow;

        public static object GetService(Type ServiceType)
        {
            // This stub serves only the three interfaces the main window implements, and gives
            // null for any other service type, which the IDE itself would supply.
            return ServiceType.IsInstanceOfType(MainWindow) ? MainWindow : null;
        }
    }
}
