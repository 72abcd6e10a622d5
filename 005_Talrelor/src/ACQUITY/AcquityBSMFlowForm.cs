/*
 * A modal, topmost tool window that hosts one AcquityBSMFlowControl (the field c) for editing
 * flow, percent A/B, solvents, flow ramp and maximum pressure on a remote BSM. A caller builds it
 * with an IRemoteBSM, fills the string properties below, and calls ShowSetFlow, which prepares the
 * control, shows the dialog and applies the values only after an OK result. The Load handler puts
 * focus on the field named by defaultInput. The toolbar's ok, cancel and help tags lead to the
 * same paths as the buttons, and activation changes are passed on to the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using INSTRUMENTIFCLib;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	[ComVisible(false)]
	public class AcquityBSMFlowForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ImageList imageList1;
		private AcquityBSMFlowControl c;
      private ParameterToolbar toolBar1;


        #region ComRegister/UnRegister functions
        /// <summary>
        /// Called when the assembly is registered for COM, and hands the type to ComHelper.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
            ComHelper.RegisterSafeForScripting(t);
        }

        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
            ComHelper.UnregisterSafeForScripting(t);
        }
        #endregion

		// Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by ShowSetFlow or DefaultInput and read only at Load to pick the first focused box.
		/// </summary>
		private BSMFlowForm.Input defaultInput = BSMFlowForm.Input.Flow;

		public AcquityBSMFlowForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
		}

		public AcquityBSMFlowForm(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
                c.iRemoteBSM = iRemote;
                c.ReadOnly = false;
 
                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Default);

                // Centres the form horizontally on the cursor, just below it, then clamps it
                // inside the primary working area with a 10 px margin. For example, with the
                // cursor at (100, 50), a width of 400 and an area starting at 0, X is -100 and is
                // clamped to 10, and Y is 66.
                int X = Cursor.Position.X - this.Width / 2;
                int Y = Cursor.Position.Y + 16; // allow for cursor overlap

                Rectangle dsk = Screen.PrimaryScreen.WorkingArea;

                int minX = dsk.Left + 10;
                int maxX = dsk.Right - this.Width - 10;
                int minY = dsk.Top + 10;
                int maxY = dsk.Bottom - this.Height - 10;

                if (X < minX) X = minX;
                else if (X > maxX) X = maxX;

                if (Y < minY) Y = minY;
                else if (Y > maxY) Y = maxY;

                this.Location = new Point(X, Y);

                // The height shrinks after the position is clamped, so the clamp used the full
                // height.
                if (!Talrelor.ACQUITY.Globals.IsAMTSupported)
                    this.Height -= c.AMTMargin;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception)
			{
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityBSMFlowForm));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.toolBar1 = new Talrelor.ACQUITY.ParameterToolbar();
			this.c = new Talrelor.ACQUITY.AcquityBSMFlowControl();
			((System.ComponentModel.ISupportInitialize)(this.toolBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			// 
			// okButton
			// 
			this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.ForeColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(204)));
			this.okButton.Name = "okButton";
			this.okButton.TabStop = false;
			this.okButton.Paint += new System.Windows.Forms.PaintEventHandler(this.okButton_Paint);
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(204)));
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabStop = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// toolBar1
			// 
			resources.ApplyResources(this.toolBar1, "toolBar1");
			this.toolBar1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
			this.toolBar1.CausesValidation = false;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.TabStop = false;
			this.toolBar1.Click += new System.EventHandler(this.toolBar1_Click);
			// 
			// c
			// 
			this.c.ActiveField = 0;
			resources.ApplyResources(this.c, "c");
			this.c.FlowUnits = "";
			this.c.IsMaster = false;
			this.c.MaxFlow = ((float)(10));
			this.c.Name = "c";
			this.c.Nano = false;
			this.c.ParentMultiPanelForm = null;
			this.c.Remote = null;
			this.c.Use = false;
			// 
			// AcquityBSMFlowForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(223)), ((byte)(238)));
			this.ControlBox = false;
			this.Controls.Add(this.c);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.ForeColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(192)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AcquityBSMFlowForm";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.AcquityBSMFlowForm_Deactivate);
			this.Load += new System.EventHandler(this.AcquityBSMFlowForm_Load);
			this.Activated += new System.EventHandler(this.AcquityBSMFlowForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.toolBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        public Panel FlowPanel()
        {
            return null;
        }

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The dialog stays open while the control reports an error. A blank field closes it as
			// Cancel, so ShowSetFlow returns false and OnOk is not called.
			if(!c.HasError)
            {
            	DialogResult = c.HasBlank ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		public bool ShowSetFlow(BSMFlowForm.Input input)
		{
			defaultInput = input;
			bool rc = false;
			try
			{
				// Establish runs before the dialog opens, and OnOk runs only after an OK result.
				// Any exception is logged and the method returns false.
				c.Establish();
				if (ShowDialog() == DialogResult.OK)
					rc = c.OnOk();
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				rc = false;
			}
			return rc;
		}

		private void okButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

        private void AcquityBSMFlowForm_Activated(object sender, EventArgs e)
        {
            // Activation and deactivation are passed on so the control can react to the dialog
            // gaining or losing focus.
            c.OnActivate();
        }

        private void toolBar1_Click(object sender, EventArgs e)
        {
            // The toolbar's Tag holds the command name, and an unknown tag does nothing.
            ParameterToolbar toolbar = sender as ParameterToolbar;
            if (toolbar != null)
            {
                switch ((String)toolbar.Tag)
                {
                    // Focusing the OK button first takes focus from the edit box, so its
                    // validation runs before c.HasError is read.
                    case "ok": okButton.Focus(); okButton_Click(sender, null); break;
                    case "cancel": cancelButton_Click(sender, null); break;
                    case "help": F1HelpFilter.ShowContextHelp(); break;
                }
            }
        }

		private void AcquityBSMFlowForm_Deactivate(object sender, EventArgs e)
		{
			c.OnDeactivate();
		}

		private void AcquityBSMFlowForm_Load(object sender, EventArgs e)
		{
			// A value with no matching case leaves the form's default focus in place.
			switch (defaultInput)
			{
				case BSMFlowForm.Input.Flow:
					this.ActiveControl = c.flowBox;
					break;
				case BSMFlowForm.Input.PercentA:
					this.ActiveControl = c.pctBox1;
					break;
				case BSMFlowForm.Input.PercentB:
					this.ActiveControl = c.pctBox2;
					break;
				case BSMFlowForm.Input.SolventA:
					this.ActiveControl = c.solventBoxA;
					break;
				case BSMFlowForm.Input.SolventB:
					this.ActiveControl = c.solventBoxB;
					break;
			}
		}

		public string SolventA
		{
			get { return c.solventBoxA.Text; }
			set { c.solventBoxA.Text = value; }
		}

		public string SolventB
		{
			get { return c.solventBoxB.Text; }
			set { c.solventBoxB.Text = value; }
		}

		/// <summary>
		/// Reads and writes the same box as SolventB.
		/// </summary>
		public string Solvent2
		{
			get { return c.solventBoxB.Text; }
			set { c.solventBoxB.Text = value; }
		}

		public string Pct1
		{
			get { return c.pctBox1.InvariantText; }
			// A trailing percent sign is trimmed, so "40%" is stored as "40". The getter returns
			// the invariant text without it.
			set { c.pctBox1.InvariantText = value.TrimEnd('%'); }
		}

		public string Pct2
		{
			get { return c.pctBox2.InvariantText; }
			set { c.pctBox2.InvariantText = value.TrimEnd('%'); }
		}

		public string Flow
		{
			get { return c.flowBox.InvariantText; }
			set { c.flowBox.InvariantText = value; }
		}

		public string FlowRamp
		{
			get { return c.FlowRamp; }
			set { c.FlowRamp = value; }
		}

        public string MaxPressure
        {
            get { return c.MaxPressure; }
            set { c.MaxPressure = value; } 
        }

		public bool Nano
		{
			get { return c.Nano; }
			set { c.Nano = value; }
		}

		public BSMFlowForm.Input DefaultInput
		{
			get { return defaultInput; }
			set { defaultInput = value; }
		}

	}
}
