/*
 * Unit class for the dialog form, with a static field for a form instance. Its static constructor
 * initializes the runtime and the Windows, messaging, utility, variant, class, graphics, control,
 * form and dialog units in that order, then calls the empty Initialize hook.
 */
#pragma warning disable 1634, 1691
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;


namespace UfDevCompDlg00.Units
{
    public sealed class UfDevCompDlg00
    {
        public static TfDevCompDlg00 fDevCompDlg00;
        static UfDevCompDlg00()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);

            // Initialize runs after every listed unit is ready.
            Initialize();
        } // InitializeUnits

        public static void Initialize()
        {
        }

        private sealed class UnitTypes // Do not instantiate
        {
            private TfDevCompDlg00 TfDevCompDlg00;
        }
    }
}
#pragma warning restore 1634, 1691
