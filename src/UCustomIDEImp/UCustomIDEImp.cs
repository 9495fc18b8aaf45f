/*
 * Implements an IDE menu wizard that rewrites main-menu captions from a name=value text file. The
 * constructor adds a splash bitmap and starts a 3000 ms timer. The timer's first tick reads the
 * file, renames or hides matching menu items by name, and stops the timer, so the refresh runs
 * once. Choosing the wizard's menu entry walks the live menu tree into the shared 256-slot
 * Custom_MenuItems table, writes a name=text listing to disk, and then shows a modal form. Dispose
 * stops and frees the timer and clears the table's item references.
 */
#pragma warning disable 1634, 1691
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Studio.ToolsAPI;

namespace UCustomIDEImp
{
    /// <summary>
    /// One slot of the shared menu table. A top-level item has IsTitleItem set and a null
    /// ParentItem. A second-level item points at its top-level ParentItem. OldText holds the
    /// caption read from the IDE, and CustomText starts as a copy of it.
    /// </summary>
    [TUnitName("UCustomIDEImp")]
    [StructLayout(LayoutKind.Auto)]
	public struct R_Custom_MenuItem
	{
        public bool IsEmpty;
        public bool IsTitleItem;
        public IOTAMenuItem ParentItem;
        public IOTAMenuItem MenuItem;
        public string OldText;
        public string CustomText;
    } // R_Custom_MenuItem

    [TUnitName("UCustomIDEImp")]
	public partial class TCustomIDE_PlugIn : IOTAMenuWizard, IOTAWizard, IDisposable
	{
        [CLSCompliant(false)][ComVisible(false)] public partial class TCustomIDE_PlugInMeta : __na21253d601aa31a4612b438b {
            /// <summary>
            /// Records the plug-in's type handle so the metaclass can identify the class it
            /// creates.
            /// </summary>
            public TCustomIDE_PlugInMeta() {FInstanceTypeHandle = typeof(TCustomIDE_PlugIn).TypeHandle;}
            public static TCustomIDE_PlugInMeta Instance;

			/// <summary>
			/// Creates the single shared metaclass instance, then makes sure the plug-in class's
			/// static state is initialized.
			/// </summary>
			static TCustomIDE_PlugInMeta()
			{
				Instance = new TCustomIDE_PlugIn.TCustomIDE_PlugInMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomIDE_PlugIn).TypeHandle);
			} // Class Constructor

			/// <summary>
			/// Builds a new plug-in, which also runs the constructor's splash and timer setup.
			/// </summary>
			public virtual Object Create()
			{
				Object Result = new TCustomIDE_PlugIn();
				return Result;
			} // Factory
		} // TCustomIDE_PlugIn.TCustomIDE_PlugInMeta

        /// <summary>
        /// Delays the menu refresh until after creation. Do_Refresh_MenuItems disables it after its
        /// first tick, and Dispose frees it.
        /// </summary>
        internal TTimer MenuRefreshTimer;
        /// <summary>
        /// Guards Dispose so the timer is freed and the table cleared only once.
        /// </summary>
        protected internal bool Disposed_;

        #region 自動顯示 Splash Bitmap

        internal void CreateSplashImage()
		{
            // 動態創造 Splash Bitmap
            IOTASplashScreenService service = (IOTASplashScreenService)BorlandIDE.GetService(typeof(IOTASplashScreenService));
            Bitmap Splash_Bitmap;
            Image Splash_Image;

            Splash_Image = Image.FromFile("C:\\Program Files\\PelneFen_Ltd\\CustomizeIDEPlugIns\\ProdMarkPic.bmp");
            Splash_Bitmap = new Bitmap(Splash_Image);
            Splash_Image.Free();

            service.AddPluginBitmap("PelneFen DevPlatform V2.0 for CodeGear RAD Studio",
                                   Splash_Bitmap.GetHbitmap(), false,
                                   "(c)Copyright 2006-2007 創御科技有限公司", "");
            // The service keeps the HBITMAP; the Bitmap it was copied from is no longer needed.
            Splash_Bitmap.Free();
            service.StatusMessage("(c)2006,2007創御科技 V2.0");
        }

        #endregion

        #region 生成.MNU檔案

        /// <summary>
        /// Walks the top-level menu chain and each item's direct children, filling Custom_MenuItems
        /// consecutively and collecting Name=Text lines, then saves them. For example, two
        /// top-level items with 3 and 2 children fill slots 0–3 and 4–6 and leave TempMenuIndex at
        /// 7, with a separator line written before the second group. Only two menu levels are read.
        /// </summary>
        protected internal void ReGenerateMenuList()
        {
            TStringList CustomMenuFile = new TStringList();
            CustomMenuFile.Clear();

            int TempMenuIndex;
            int idx;
            // Constant false here, so every DebugMode branch below takes the writing path:
            // CustomText is filled and the file is saved.
            bool DebugMode = false;

            IOTAMainMenuService MainMenuService = (IOTAMainMenuService)BorlandIDE.GetService(typeof(IOTAMainMenuService));
            TempMenuIndex = 0;
            IOTAMenuItem TopMenuItem = MainMenuService.GetFirstMenuItem();

            // The null check is inside the do-while, so if GetFirstMenuItem returns null the
            // single pass does nothing and the loop ends.
            do
            {
                if (TopMenuItem != null)
                {
                    // Do_Refresh_MenuItems skips separator lines, because a line starting with '='
                    // yields an empty name.
                    if (TempMenuIndex > 0 && DebugMode == false)
                        CustomMenuFile.Add("=========================================================");
                    Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].IsEmpty = false;
                    Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].IsTitleItem = true;
                    Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].ParentItem = null;
                    Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem = TopMenuItem;
                    Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].OldText = TopMenuItem.Text;
                    if (DebugMode == false)
                    {
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].CustomText = Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].OldText;
                        CustomMenuFile.Add(Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem.Name + "=" + Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem.Text);
                    }
                    //~~~~~~~~~~~~~~~~~~~~~~~~~~ Level 2 Menu Items ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
                    for (idx = 0; idx < TopMenuItem.ChildCount; idx++)
                    {
                        ++TempMenuIndex;
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].IsEmpty = false;
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].IsTitleItem = false;
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].ParentItem = TopMenuItem;
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem = TopMenuItem.ChildMenuItem(idx);
                        Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].OldText = TopMenuItem.ChildMenuItem(idx).Text;
                        if (DebugMode == false)
                        {
                            Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].CustomText = Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].OldText;
                            // Leaves the wizard's own entry out of the file by comparing its
                            // caption with the same text MenuText returns.
                            if (Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem.Text.CompareTo("zenvetro-客製化選單設定") != 0)
                                CustomMenuFile.Add(Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem.Name + "=" + Units.UCustomIDEImp.Custom_MenuItems[TempMenuIndex].MenuItem.Text);
                        }
                    }
                    // TempMenuIndex advances again so the next top-level item takes the slot after
                    // the last child.
                    TopMenuItem = TopMenuItem.NextMenuItem;
                    ++TempMenuIndex;
                }
            } while (TopMenuItem != null);
            // Save Custom Menu Text File
            if (CustomMenuFile != null)
            {
                if (DebugMode == false)
                    CustomMenuFile.SaveToFile("C:\\CustomMenu.mnu");
                CustomMenuFile.Clear();
                CustomMenuFile.Free();
                CustomMenuFile = null;
            }
        }

        /// <summary>
        /// Timer handler. If the menu file exists, it takes each line's name before the first '=',
        /// its value from the list, and the IDE menu item with that name. A found item gets the
        /// value as its new caption, except one specific menu name, which is hidden instead. Lines
        /// with no name, names the IDE does not know, and empty values are skipped. The timer is
        /// disabled at the end whether or not the file was found.
        /// </summary>
        protected internal void Do_Refresh_MenuItems(object Sender)
        {
            // Refresh Custom Menu
            bool InitCustomIDE = true;
            TStringList CustomMenuFile = new TStringList();
            CustomMenuFile.Clear();

            IOTAMainMenuService MainMenuService = (IOTAMainMenuService)BorlandIDE.GetService(typeof(IOTAMainMenuService));
            // Comparing Exists with InitCustomIDE, which is true, only tests that the file exists.
            if (System.IO.File.Exists("C:\\Program Files\\PelneFen_Ltd\\CustomizeIDEPlugIns\\CustomMenu.mnu") == InitCustomIDE)
            {
                CustomMenuFile.LoadFromFile("C:\\Program Files\\PelneFen_Ltd\\CustomizeIDEPlugIns\\CustomMenu.mnu");
                if (CustomMenuFile.Count > 0)
                {
                    int idx;
                    string TemN, TemV;
                    // 執行更新選單
                    for (idx = 0; idx < CustomMenuFile.Count; idx++)
                    {
                        TemN = "";
                        TemN = Units.UCustomIDEImp.GetMenuItemName(CustomMenuFile.get_Strings(idx));
                        if (TemN.Length > 0)
                        {
                            TemV = "";
                            // get_Values returns the text after '=' of the first line with a
                            // matching name, so a duplicated name applies the first line's value
                            // each time.
                            TemV = CustomMenuFile.get_Values(TemN);
                            IOTAMenuItem MenuItem;
                            MenuItem = MainMenuService.GetMenuItem(TemN);
                            if (MenuItem != null)
                            {
                                if (TemN.CompareTo("StarTeamMenu") == 0)  // 連原廠的 StarTeam 選單也把他隱藏起來
                                    MenuItem.Visible = false;
                                else
                                {
                                    if (TemV.Length > 0)
                                        MenuItem.Text = TemV;
                                }
                            }
                            // if menu item is found ...
                        }
                        // if confirm menu item-name
                    } // for refresh menu text and caption
                }
            } // if Custom-Menu file is exists then ...
            if (CustomMenuFile != null)
            {
                CustomMenuFile.Clear();
                CustomMenuFile.Free();
                CustomMenuFile = null;
            }
            MenuRefreshTimer.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Fixed identifier reported to the IDE for this wizard.
        /// </summary>
        string IOTAWizard.IDString
        {
            get
            {
                string Result = "_PelneFen Customize IDE Ota Plugin";
                return Result;
            }
        } // GetIDString

        string IOTAWizard.Name
        {
            get
            {
                string Result = "zenvetro Customize IDE (OTA) Plug-In";
                return Result;
            }
        } // GetName

        /// <summary>
        /// Stops the timer before freeing it, because the timer was created without an owner. It
        /// then nulls ParentItem and MenuItem in all 256 slots, so the shared table no longer
        /// refers to IDE menu objects. The text fields are kept.
        /// </summary>
        public virtual void Dispose()
		{
			if (!Disposed_)
			{
                MenuRefreshTimer.Enabled = false;
                MenuRefreshTimer.Free();
                MenuRefreshTimer = null;

                int idx;
                idx = 0;
                // The do-while runs idx from 0 through 255, matching the table's length.
                do
                {
                    Units.UCustomIDEImp.Custom_MenuItems[idx].ParentItem = null;
                    Units.UCustomIDEImp.Custom_MenuItems[idx].MenuItem = null;
                    ++idx;
                } while (idx != 256);

                Disposed_ = true;
            }
        } // Dispose

        #region required: Create plugin

        public static void IDERegister()
        {
            // The IDE's wizard service keeps the instance; its constructor starts the splash and the timer.
            IOTAWizardService WizardService = (IOTAWizardService)BorlandIDE.GetService(typeof(IOTAWizardService));
            WizardService.AddWizard(new TCustomIDE_PlugIn());
        } // IDERegister

        #endregion required: Create plugin

        #region required: Create methods

        /// <summary>
        /// Empty, so nothing happens when the IDE reports the wizard destroyed.
        /// </summary>
        public void Destroyed()
        {
        } // Destroyed

        /// <summary>
        /// Runs when the wizard's menu entry is chosen. It first rebuilds the table and file from
        /// the current menus, then opens the form modally and returns only after the form closes.
        /// </summary>
        public void Execute()
        {
            ReGenerateMenuList();
            AddNewCompEventProc(this, EventArgs.Empty);
        } //Execute

        /// <summary>
        /// Creates a new form on each call and blocks on ShowDialog. Sender and e are not used.
        /// </summary>
        public void AddNewCompEventProc(object Sender, EventArgs e)
        {
            UWinForm.TWinForm PFrm;
            PFrm = new UWinForm.TWinForm();
            PFrm.ShowDialog();
        } // AddNewCompEventProc

        #endregion required: Create methods

        /// <summary>
        /// Caption of the wizard's own menu entry.
        /// </summary>
        string IOTAMenuWizard.MenuText{
            get {
                string Result = "zenvetro-客製化選單設定";
                return Result;
            }
        }

        /// <summary>
        /// The entry is always enabled and, per Checked below, never shown checked.
        /// </summary>
        bool IOTAMenuWizard.Enabled{
            get {
                bool Result = true;
                return Result;
            }
        } // IOTAMenuWizard.GetEnabled

        bool IOTAMenuWizard.Checked{
            get {
                bool Result = false;
                return Result;
            }
        }


        #region required: Create TPanelIDE-Plugin Wizard Service

        /// <summary>
        /// Wires the timer to Do_Refresh_MenuItems and adds the splash bitmap. It then sets a 3000
        /// ms interval and enables the timer last, so the first refresh comes about three seconds
        /// after creation.
        /// </summary>
        public TCustomIDE_PlugIn()
		{
		    MenuRefreshTimer = new TTimer(null);			// 客製化創建 TTimer 的方法
		    MenuRefreshTimer.OnTimer = new TNotifyEvent( Do_Refresh_MenuItems);

            // 创造splash
            CreateSplashImage();

            // "客製化選單設定..." 使用 TTimer 對 IDE 初始化
            MenuRefreshTimer.Interval = 3000;
            MenuRefreshTimer.Enabled = true;
        } // Create
        #endregion required: Create TPanelIDE-Plugin Wizard Service

    } // TCustomIDE_PlugIn

}
