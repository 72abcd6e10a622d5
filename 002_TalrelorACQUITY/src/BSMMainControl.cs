using System.Windows.Forms;
using System.ComponentModel;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// BSM user control
	/// </summary>
	public class BSMMainControl : Talrelor.ACQUITY.CoreBSMControl
	{
		private IContainer components;

		public BSMMainControl()
		{
			InitializeComponent();
			this.Initialize();	// Must be after method: InitializeComponent
		}

		/// <summary>
		/// The designer-created components are released only on explicit disposal. The base class
		/// is disposed either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (this.components != null) this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

		}
		#endregion
	}
}
