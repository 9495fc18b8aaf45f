using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Borland.Studio.ToolsAPI;
using UCustomIDEImp;
using Xunit;

public class PlugInTests
{
    private static readonly string[] Layout =
    {
        "FileMenu=File", "  FileNewItem=New", "    FileNewFormItem=Form", "  FileOpenItem=Open",
        "StarTeamMenu=StarTeam", "  StarTeamCheckInItem=Check In", "HelpMenu=Help", "  HelpAboutItem=About"
    };

    [Fact]
    public void RegisterAddsTheCommandLastInHelpAndShowsTheSplash()
    {
        using (Host Host = new Host(Layout))
        {
            TCustomIDE_PlugIn.IDERegister();

            IOTAMenuWizard Wizard = (IOTAMenuWizard)Assert.Single(Host.Window.Wizards);
            ToolStripItemCollection Help = Host.TopMenu("HelpMenu").DropDownItems;
            ToolStripMenuItem Command = (ToolStripMenuItem)Help[Help.Count - 1];
            Assert.Equal(Wizard.MenuText, Command.Text);
            Assert.Equal(Wizard.Enabled, Command.Enabled);
            Assert.Equal(Wizard.Checked, Command.Checked);
            Assert.Equal(new Bitmap(Host.Bitmap).Size, Host.Window.SplashLabel.Image.Size);
            Assert.NotEmpty(Host.Window.SplashLabel.Text);
            Assert.NotEmpty(Host.Window.StatusLabel.Text);
        }
    }

    [Fact]
    public void WithoutTheBitmapRegisterThrowsAndAddsNoCommand()
    {
        using (Host Host = new Host(Layout, WithBitmap: false))
        {
            Assert.Throws<FileNotFoundException>(() => TCustomIDE_PlugIn.IDERegister());

            Assert.Empty(Host.Window.Wizards);
            Assert.Single(Host.TopMenu("HelpMenu").DropDownItems);
        }
    }

    [Fact]
    public void TimerAppliesCustomMenuCaptionsOnceAfterThreeSeconds()
    {
        string[] CustomMenu =
        {
            "FileMenu=Files", "FileNewFormItem=Form Wizard", "FileOpenItem=", "NoSuchMenu=Nothing",
            "==========", "StarTeamMenu=StarTeam", "HelpMenu=First", "HelpMenu=Second"
        };
        using (Host Host = new Host(Layout, CustomMenu: CustomMenu))
        {
            TCustomIDE_PlugIn.IDERegister();
            Host.Pump(2500);
            Assert.Equal("File", Host.TopMenu("FileMenu").Text);

            Host.Pump(800);
            Assert.Equal("Files", Host.TopMenu("FileMenu").Text);
            Assert.Equal("Form Wizard", Host.Window.GetMenuItem("FileNewFormItem").Text);
            Assert.Equal("Open", Host.Window.GetMenuItem("FileOpenItem").Text);
            Assert.False(Host.TopMenu("StarTeamMenu").Available);
            Assert.Equal("First", Host.TopMenu("HelpMenu").Text);
            Assert.False(((TCustomIDE_PlugIn)Host.Window.Wizards[0]).MenuRefreshTimer.Enabled);
        }
    }

    [Fact]
    public void WithNoCustomMenuFileTheRefreshChangesNothing()
    {
        using (Host Host = new Host(Layout))
        {
            TCustomIDE_PlugIn.IDERegister();
            TCustomIDE_PlugIn PlugIn = (TCustomIDE_PlugIn)Host.Window.Wizards[0];
            PlugIn.Do_Refresh_MenuItems(null);

            Assert.Equal("File", Host.TopMenu("FileMenu").Text);
            Assert.True(Host.TopMenu("StarTeamMenu").Available);
            Assert.False(PlugIn.MenuRefreshTimer.Enabled);
        }
    }
}
