/*
 * Defines a plain Windows Forms dialog that the plug-in shows modally. The constructor calls
 * InitializeComponent, which sets the form's size, font, caption and centered start position.
 * Dispose releases the components container when disposing and then the base form. A metaclass
 * creates instances on request, and the unit class initializes the runtime unit before its empty
 * Initialize hook.
 */
#pragma warning disable 1634, 1691
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;


namespace UWinForm
{
    [TUnitName("UWinForm")]
	public partial class TWinForm : Form
	{
        [CLSCompliant(false)][ComVisible(false)] public partial class TWinFormMeta : __na21253d601aa31a4612b438b {
            /// <summary>
            /// Stores the form's type handle so the metaclass knows which class it creates.
            /// </summary>
            public TWinFormMeta() {FInstanceTypeHandle = typeof(TWinForm).TypeHandle;}
            public static TWinFormMeta Instance;

			static TWinFormMeta()
			{
				// One shared metaclass instance is created before the form class's static state is
				// initialized.
				Instance = new TWinForm.TWinFormMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TWinForm).TypeHandle);
			} // Class Constructor

			public virtual Object Create()
			{
				Object Result = new TWinForm();
				return Result;
			} // Factory
		} // TWinForm.TWinFormMeta

        private System.ComponentModel.Container Components;

        public TWinForm()
        {
            InitializeComponent();
        }

    }
}
#pragma warning disable 1634, 1691
namespace UWinForm
{
    partial class TWinForm
    {

        #region 設計器代入程式方法 - 請勿修改方法內容．
 
		/// <summary> 
		/// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new Size(7, 18);
            this.ClientSize = new Size(442, 311);
            this.Font = new System.Drawing.Font(@"Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TWinForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WinForm";
        }
      
	  	#endregion

    }

}
#pragma warning restore 1634, 1691

namespace UWinForm
{
    partial class TWinForm
    {
        #region 清除任何使用中的資源。
        /// <summary>
        /// Disposes the container only when Disposing is true; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if(Components != null)                                               // C: Free Components
                    Components.Dispose();
            }

            base.Dispose(Disposing);
        }
        #endregion

    } // Class UWinForm.TWinForm
}
#pragma warning restore 1634, 1691

#pragma warning restore 1634, 1691
namespace UWinForm.Units
{
    public sealed class UWinForm
    {
        static UWinForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

            Initialize();
        } // InitializeUnits

        public static void Initialize()
        {
        }

        /// <summary>
        /// Lists the form type for the unit and is never instantiated.
        /// </summary>
        private sealed class UnitTypes // Do not instantiate
        {
           private TWinForm TWinForm;
        }
    }
}
