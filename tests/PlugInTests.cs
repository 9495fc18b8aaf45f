using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Borland.Studio.ToolsAPI;
using UCustomIDEImp;
using Xunit;
using Unit = UCustomIDEImp.Units.UCustomIDEImp;

public class PlugInTests
{
    /// <summary>
    /// Two spaces of indent make one submenu level, so FileNewFormItem sits two levels deep.
    /// HelpMenu starts with one item, so the plug-in's command becomes its second item.
    /// </summary>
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
            // IDERegister is static and finds its services through BorlandIDE.MainWindow, which
            // the TIDEWindow constructor in Host has just set.
            TCustomIDE_PlugIn.IDERegister();

            IOTAMenuWizard Wizard = (IOTAMenuWizard)Assert.Single(Host.Window.Wizards);
            ToolStripItemCollection Help = Host.TopMenu("HelpMenu").DropDownItems;
            ToolStripMenuItem Command = (ToolStripMenuItem)Help[Help.Count - 1];
            Assert.Equal(Wizard.MenuText, Command.Text);
            Assert.Equal(Wizard.Enabled, Command.Enabled);
            Assert.Equal(Wizard.Checked, Command.Checked);
            // Only the size is compared, because the label holds a new image made from the bitmap
            // handle, not the file's own bitmap.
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
            // With no bitmap in the install folder, registration stops with this exception before
            // any wizard is added. That is why Help still holds only HelpAboutItem.
            Assert.Throws<FileNotFoundException>(() => TCustomIDE_PlugIn.IDERegister());

            Assert.Empty(Host.Window.Wizards);
            Assert.Single(Host.TopMenu("HelpMenu").DropDownItems);
        }
    }

    [Fact]
    public void TimerAppliesCustomMenuCaptionsOnceAfterThreeSeconds()
    {
        // Each line is a case: a top-level and a nested rename; an empty text, which keeps "Open";
        // an unknown name; a line of only '=' characters; StarTeamMenu, which ends up hidden; and
        // two HelpMenu lines, of which "First" is applied.
        string[] CustomMenu =
        {
            "FileMenu=Files", "FileNewFormItem=Form Wizard", "FileOpenItem=", "NoSuchMenu=Nothing",
            "==========", "StarTeamMenu=StarTeam", "HelpMenu=First", "HelpMenu=Second"
        };
        using (Host Host = new Host(Layout, CustomMenu: CustomMenu))
        {
            TCustomIDE_PlugIn.IDERegister();
            // The captions are unchanged at 2.5 s and changed by 3.3 s, so the refresh runs
            // between these two times.
            Host.Pump(2500);
            Assert.Equal("File", Host.TopMenu("FileMenu").Text);

            Host.Pump(800);
            Assert.Equal("Files", Host.TopMenu("FileMenu").Text);
            Assert.Equal("Form Wizard", Host.Window.GetMenuItem("FileNewFormItem").Text);
            Assert.Equal("Open", Host.Window.GetMenuItem("FileOpenItem").Text);
            Assert.False(Host.TopMenu("StarTeamMenu").Available);
            Assert.Equal("First", Host.TopMenu("HelpMenu").Text);
            // The timer is off after its first tick, so the captions are applied only once.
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
            // A direct call with a null sender and no CustomMenu.mnu changes no caption or
            // visibility and leaves the timer off.
            PlugIn.Do_Refresh_MenuItems(null);

            Assert.Equal("File", Host.TopMenu("FileMenu").Text);
            Assert.True(Host.TopMenu("StarTeamMenu").Available);
            Assert.False(PlugIn.MenuRefreshTimer.Enabled);
        }
    }

    /// <summary>
    /// This layout has no StarTeam menu. FileNewFormItem sits two levels deep, and the export below
    /// leaves it out.
    /// </summary>
    private static readonly string[] TwoMenus =
        { "FileMenu=File", "  FileNewItem=New", "    FileNewFormItem=Form", "  FileOpenItem=Open", "HelpMenu=Help", "  HelpAboutItem=About" };

    [Fact]
    public void CommandExportsTheMenuThenOpensTheWinForm()
    {
        using (Host Host = new Host(TwoMenus))
        {
            TCustomIDE_PlugIn.IDERegister();
            // The caption is changed before the click, so the export must show the current text
            // "Files" rather than the layout's "File".
            Host.TopMenu("FileMenu").Text = "Files";
            Form Opened = null;
            // PerformClick does not return while the modal dialog is open. This timer keeps
            // ticking inside the dialog's message loop, skips ticks that come before a modal form
            // exists, and then closes the dialog.
            Timer Closer = new Timer { Interval = 200 };
            Closer.Tick += delegate
            {
                Form Dialog = Application.OpenForms.Cast<Form>().LastOrDefault(F => F.Modal);
                if (Dialog == null)
                    return;
                Opened = Dialog;
                Dialog.Close();
            };
            Closer.Start();
            ToolStripItemCollection Help = Host.TopMenu("HelpMenu").DropDownItems;
            Help[Help.Count - 1].PerformClick();
            Closer.Dispose();

            Assert.IsType<UWinForm.TWinForm>(Opened);
            Assert.Equal("WinForm", Opened.Text);
            Assert.Equal(new Size(442, 311), Opened.ClientSize);
            Rectangle Area = Screen.PrimaryScreen.WorkingArea;
            // The dialog's centre must equal the centre of the primary screen's working area.
            Assert.Equal(new Point(Area.Left + Area.Width / 2, Area.Top + Area.Height / 2), new Point(Opened.Left + Opened.Width / 2, Opened.Top + Opened.Height / 2));
            // The export goes to a fixed path on C:, outside Host's working and install folders.
            string[] Lines = File.ReadAllLines(@"C:\CustomMenu.mnu");
            Assert.Equal(new[] { "FileMenu=Files", "FileNewItem=New", "FileOpenItem=Open" }, Lines.Take(3));
            Assert.Matches("^=+$", Lines[3]);
            // The two Help lines show that the plug-in's own command, the last item in Help, is
            // not exported.
            Assert.Equal(new[] { "HelpMenu=Help", "HelpAboutItem=About" }, Lines.Skip(4));
        }
    }

    [Fact]
    public void ClosingTheIDEDisposesThePlugInOnce()
    {
        using (Host Host = new Host(TwoMenus))
        {
            TCustomIDE_PlugIn.IDERegister();
            TCustomIDE_PlugIn PlugIn = (TCustomIDE_PlugIn)Host.Window.Wizards[0];
            // A live menu item is put into slot 255 of the static Custom_MenuItems, so the test
            // can see that closing the IDE clears it.
            Unit.Custom_MenuItems[255].MenuItem = Unit.Custom_MenuItems[255].ParentItem = Host.Window.GetFirstMenuItem();

            // Closing raises the window's FormClosed handler, which calls Destroyed and then
            // Dispose on each registered wizard.
            Host.Window.Close();

            Assert.Null(PlugIn.MenuRefreshTimer);
            Assert.All(Unit.Custom_MenuItems, Slot => Assert.True(Slot.MenuItem == null && Slot.ParentItem == null));
            // A second Dispose after the close must finish without an exception, or the test
            // fails.
            PlugIn.Dispose();
        }
    }
}
