/*
 * Declares an empty VCL form class with its metaclass. The metaclass constructor sets the type
 * handle and the parent metaclass. The static constructor keeps one shared instance. Two factory
 * overrides map to the two constructors: one takes only an owner, and one takes the owner plus two
 * extra arguments with defaults.
 */
#pragma warning disable 1634, 1691
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace UfDevCompDlg00
{
    [TUnitName("UfDevCompDlg00")]
	public partial class TfDevCompDlg00 : TForm
	{
        [ComVisible(false)][CLSCompliant(false)] public partial class TfDevCompDlg00Meta : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TfDevCompDlg00Meta() {
                FInstanceTypeHandle = typeof(TfDevCompDlg00).TypeHandle;
                FClassParent = __n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            public static TfDevCompDlg00Meta Instance;

			static TfDevCompDlg00Meta()
			{
				Instance = new TfDevCompDlg00.TfDevCompDlg00Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TfDevCompDlg00).TypeHandle);
			} // Class Constructor

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object Result = new TfDevCompDlg00(AOwner);
				return Result;
			} // Factory

			public override Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] Int32 Dummy, [In][DefaultParameterValue((TCustomForm.__n42ae3995bb5a27f8201ec102)0)] TCustomForm.__n42ae3995bb5a27f8201ec102 e)
			{
				Object Result = new TfDevCompDlg00(AOwner, Dummy, e);
				return Result;
			} // Factory
		} // TfDevCompDlg00.TfDevCompDlg00Meta

        /// <summary>
        /// Both constructors pass straight to the base form and add nothing.
        /// </summary>
        public TfDevCompDlg00(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		} // Create

        [TIdentifier("CreateNew")]public TfDevCompDlg00(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] Int32 Dummy, [In][DefaultParameterValue((TCustomForm.__n42ae3995bb5a27f8201ec102)0)] TCustomForm.__n42ae3995bb5a27f8201ec102 e) : base(AOwner, Dummy, e)
		{
		} // CreateNew

    }
}
