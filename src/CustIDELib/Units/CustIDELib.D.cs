/*
 * Touching this class runs the static constructors of the runtime, class-library, plug-in, dialog
 * and form units in a fixed order, then calls the empty Initialize hook.
 */
#pragma warning disable 1634, 1691
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CustIDELib.Units;
using UfDevCompDlg00.Units;
using UCustomIDEImp.Units;
using UWinForm.Units;

namespace CustIDELib.Units
{
    public sealed class CustIDELib
    {
        static CustIDELib()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UCustomIDEImp.Units.UCustomIDEImp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UfDevCompDlg00.Units.UfDevCompDlg00).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UWinForm.Units.UWinForm).TypeHandle);

            // Initialize runs last, so any setup added there sees every listed unit already
            // initialized.
            Initialize();
        } // InitializeUnits

        public static void Initialize()
        {
        }

    }
}
#pragma warning restore 1634, 1691
