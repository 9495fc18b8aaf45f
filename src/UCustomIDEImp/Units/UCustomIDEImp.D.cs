/*
 * Holds the unit-level state shared by the plug-in: the 256-slot menu table and a parser for
 * menu-file lines. The static constructor initializes the runtime, class-library, control, form
 * and dialog units before the empty Initialize hook.
 */
#pragma warning disable 1634, 1691
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using UfDevCompDlg00.Units;
using UWinForm.Units;

namespace UCustomIDEImp.Units
{
    public sealed class UCustomIDEImp
    {
        /// <summary>
        /// Fixed at 256 slots. ReGenerateMenuList fills it from slot 0, and Dispose clears the
        /// references in all 256 slots.
        /// </summary>
        public static R_Custom_MenuItem[] Custom_MenuItems = new R_Custom_MenuItem[256];
        static UCustomIDEImp()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UfDevCompDlg00.Units.UfDevCompDlg00).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UWinForm.Units.UWinForm).TypeHandle);

            Initialize();
        } // InitializeUnits

        /// <summary>
        /// Returns the characters before the first '='. It returns an empty string when the line is
        /// empty, has no '=', or starts with '='. For example, "FileMenu=File" gives "FileMenu",
        /// and a separator line of '=' characters gives "".
        /// </summary>
        internal static string GetMenuItemName(string inText)
        {
            int idx;
            string Result = "";
            if (inText.Length > 0)
            {
                string tmpA = "";
                for (idx = 0; idx < inText.Length; idx++)
                {
                    if (inText[idx] != '=')
                        tmpA = tmpA + inText[idx];
                    else
                    {
                        Result = tmpA;
                        break;
                    }
                }
            }

            return Result;
        } // GetMenuItemName
        public static void Initialize()
        {
        }

        private sealed class UnitTypes // Do not instantiate
        {
            private R_Custom_MenuItem R_Custom_MenuItem;
            private TCustomIDE_PlugIn TCustomIDE_PlugIn;
        }
    }
}
