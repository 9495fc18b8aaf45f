// Stub: a small replacement of the Delphi for .NET runtime and VCL members that the plug-in calls.
// Not the real runtime: TStringList keeps lines of text, TTimer hands on to System.Windows.Forms.Timer,
// and TCustomForm is a plain WinForms form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Borland.Delphi;

namespace Borland.Delphi
{
    public class TUnitNameAttribute : Attribute
    {
        public TUnitNameAttribute(string UnitName) {}
    }

    public class TIdentifierAttribute : Attribute
    {
        public TIdentifierAttribute(string Identifier) {}
    }

    /// <summary>Base of every class reference: the type it creates and its parent's reference.</summary>
    public class __na21253d601aa31a4612b438b
    {
        public RuntimeTypeHandle FInstanceTypeHandle;
        public __na21253d601aa31a4612b438b FClassParent;
    }

    public static class TObjectHelper
    {
        /// <summary>Frees any object: what is IDisposable is disposed.</summary>
        public static void Free(this object Self)
        {
            IDisposable Disposable = Self as IDisposable;
            if (Disposable != null)
                Disposable.Dispose();
        }
    }
}

namespace Borland.Delphi.Units
{
    public sealed class System {}
}

namespace Borland.Vcl.Units
{
    public sealed class Types {}
    public sealed class SysUtils {}
    public sealed class Classes {}
    public sealed class ExtCtrls {}
    public sealed class ComCtrls {}
    public sealed class Forms {}
    public sealed class Messages {}
    public sealed class Variants {}
    public sealed class Graphics {}
    public sealed class Controls {}
    public sealed class Dialogs {}
}

namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);

    public class TStringList
    {
        private readonly List<string> FStrings = new List<string>();

        public int Count { get { return FStrings.Count; } }

        public void Add(string S) { FStrings.Add(S); }

        public void Clear() { FStrings.Clear(); }

        public string get_Strings(int Index) { return FStrings[Index]; }

        /// <summary>The text after the first '=' of the first line named Name; empty when none is.</summary>
        public string get_Values(string Name)
        {
            foreach (string S in FStrings)
            {
                int P = S.IndexOf('=');
                if (P >= 0 && S.Substring(0, P) == Name)
                    return S.Substring(P + 1);
            }
            return "";
        }

        public void LoadFromFile(string FileName) { FStrings.Clear(); FStrings.AddRange(File.ReadAllLines(FileName)); }

        public void SaveToFile(string FileName) { File.WriteAllLines(FileName, FStrings); }
    }

    /// <summary>Fires OnTimer every Interval ms on the creating thread's message loop while Enabled.</summary>
    public class TTimer : System.Windows.Forms.Timer
    {
        public TNotifyEvent OnTimer;

        public TTimer(Component AOwner)
        {
            Tick += delegate { if (OnTimer != null) OnTimer(this); };
        }
    }

    public class TCustomForm : System.Windows.Forms.Form
    {
        public enum __n42ae3995bb5a27f8201ec102 {}
    }

    public class TForm : TCustomForm
    {
        /// <summary>TForm's class reference: creates TForm through its virtual factories.</summary>
        public class __n5b1e0a34e8ae09a62a0eb5a3 : __na21253d601aa31a4612b438b
        {
            public static __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();

            public __n5b1e0a34e8ae09a62a0eb5a3() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }

            public virtual Object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TForm(AOwner);
            }

            public virtual Object __n031d950c2947446590b0e203(Component AOwner, Int32 Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 e)
            {
                return new TForm(AOwner, Dummy, e);
            }
        }

        public TForm(Component AOwner) {}

        public TForm(Component AOwner, Int32 Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 e) {}
    }
}
