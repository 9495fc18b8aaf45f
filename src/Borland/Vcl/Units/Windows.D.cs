/*
 * Forces the System and Types unit classes to initialize first, then calls the empty Initialize
 * hook, so these units are ready before this class is used.
 */
#pragma warning disable 1634, 1691
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;


namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);

            Initialize();
        } // InitializeUnits

        internal static void Initialize()
        {
        }
    }
}
