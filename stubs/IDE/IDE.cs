// Stand-in for the IDE that hosts the plug-in: a main window whose MenuStrip is the main menu, a status
// strip for the splash, and the main-menu, splash and wizard services working on them. Not the real IDE.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Borland.Studio.ToolsAPI;

namespace IDE
{
    public class TIDEWindow : Form, IOTAMainMenuService, IOTASplashScreenService, IOTAWizardService
    {
        public readonly MenuStrip MainMenu = new MenuStrip();
        public readonly ToolStripStatusLabel SplashLabel = new ToolStripStatusLabel();
        public readonly ToolStripStatusLabel StatusLabel = new ToolStripStatusLabel();
        public readonly List<IOTAWizard> Wizards = new List<IOTAWizard>();

        /// <summary>Builds the main menu from Name=Text lines, two spaces of indent a level.</summary>
        public TIDEWindow(string[] Layout)
        {
            List<ToolStripItemCollection> Levels = new List<ToolStripItemCollection> { MainMenu.Items };
            foreach (string Line in Layout)
            {
                string[] NameText = Line.Trim().Split(new[] { '=' }, 2);
                if (NameText.Length < 2)
                    continue;
                int Level = (Line.Length - Line.TrimStart(' ').Length) / 2;
                ToolStripMenuItem Item = new ToolStripMenuItem(NameText[1]) { Name = NameText[0] };
                Levels[Level].Add(Item);
                Levels.RemoveRange(Level + 1, Levels.Count - Level - 1);
                Levels.Add(Item.DropDownItems);
            }
            StatusStrip Status = new StatusStrip();
            Status.Items.AddRange(new ToolStripItem[] { SplashLabel, StatusLabel });
            Controls.Add(Status);
            Controls.Add(MainMenu);
            MainMenuStrip = MainMenu;
            Text = "IDE";
            Size = new Size(800, 500);
            FormClosed += delegate
            {
                foreach (IOTAWizard Wizard in Wizards)
                {
                    Wizard.Destroyed();
                    IDisposable Disposable = Wizard as IDisposable;
                    if (Disposable != null)
                        Disposable.Dispose();
                }
            };
            BorlandIDE.MainWindow = this;
        }

        public IOTAMenuItem GetFirstMenuItem()
        {
            return MainMenu.Items.Count > 0 ? new TMenuItem(MainMenu.Items[0]) : null;
        }

        /// <summary>Looks through every level itself: under Mono, Find(name, true) skips submenus.</summary>
        public IOTAMenuItem GetMenuItem(string Name)
        {
            return FindItem(MainMenu.Items, Name);
        }

        private static IOTAMenuItem FindItem(ToolStripItemCollection Items, string Name)
        {
            foreach (ToolStripMenuItem Item in Items)
            {
                IOTAMenuItem Result = Item.Name == Name ? new TMenuItem(Item) : FindItem(Item.DropDownItems, Name);
                if (Result != null)
                    return Result;
            }
            return null;
        }

        public void AddPluginBitmap(string Caption, IntPtr Bitmap, bool IsUnregistered, string LicenseStatus, string SKUName)
        {
            SplashLabel.Image = Image.FromHbitmap(Bitmap);
            SplashLabel.Text = Caption;
            SplashLabel.ToolTipText = LicenseStatus;
        }

        public void StatusMessage(string Message)
        {
            StatusLabel.Text = Message;
        }

        /// <summary>A menu wizard's MenuText becomes the last item of HelpMenu; a click runs Execute.</summary>
        public void AddWizard(IOTAWizard AWizard)
        {
            Wizards.Add(AWizard);
            IOTAMenuWizard MenuWizard = AWizard as IOTAMenuWizard;
            if (MenuWizard == null)
                return;
            ToolStripMenuItem Item = new ToolStripMenuItem(MenuWizard.MenuText) { Name = AWizard.IDString };
            Item.Enabled = MenuWizard.Enabled;
            Item.Checked = MenuWizard.Checked;
            Item.Click += delegate { AWizard.Execute(); };
            ((ToolStripMenuItem)MainMenu.Items["HelpMenu"]).DropDownItems.Add(Item);
        }

        /// <summary>Loads each plug-in assembly named, calls its types' IDERegister, and runs the window.</summary>
        [STAThread]
        public static void Main(string[] Args)
        {
            TIDEWindow Window = new TIDEWindow(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainMenu.txt")));
            foreach (string PlugIn in Args)
                foreach (Type PlugInType in Assembly.LoadFrom(PlugIn).GetTypes())
                {
                    MethodInfo Register = PlugInType.GetMethod("IDERegister", BindingFlags.Public | BindingFlags.Static);
                    if (Register != null)
                        Register.Invoke(null, null);
                }
            Application.Run(Window);
        }
    }

    public class TMenuItem : IOTAMenuItem
    {
        private readonly ToolStripMenuItem Item;

        public TMenuItem(ToolStripItem AItem) { Item = (ToolStripMenuItem)AItem; }

        public string Name { get { return Item.Name; } }
        public string Text { get { return Item.Text; } set { Item.Text = value; } }
        public bool Visible { get { return Item.Available; } set { Item.Available = value; } }
        public int ChildCount { get { return Item.DropDownItems.Count; } }

        public IOTAMenuItem ChildMenuItem(int Index)
        {
            return new TMenuItem(Item.DropDownItems[Index]);
        }

        public IOTAMenuItem NextMenuItem
        {
            get
            {
                ToolStripItemCollection Siblings = Item.Owner.Items;
                int Index = Siblings.IndexOf(Item) + 1;
                return Index < Siblings.Count ? new TMenuItem(Siblings[Index]) : null;
            }
        }
    }
}
