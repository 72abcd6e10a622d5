/*
 * A small modal dialog hosts a CoreBSMFlowControl for editing a flow rate, two solvent names and
 * two percentages. The caller creates it with a remote BSM interface, fills the text properties,
 * then calls ShowSetFlow. That method prepares the control, shows the dialog, and only on an OK
 * result asks the control to build the method. The OK and Cancel buttons, the toolbar and the
 * activation events all route to the control or to the same two click handlers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Talrelor.ACQUITY
{
	[ComVisible(false)]
	public class BSMFlowForm : System.Windows.Forms.Form
	{
	    private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ImageList imageList1;
        private CoreBSMFlowControl c;
        private ParameterToolbar toolBar1;

        /// <summary>
        /// Under COM registration the type is marked safe for scripting through ComHelper, and
        /// unregistration removes that mark.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction( System.Type t )
        {
            ComHelper.RegisterSafeForScripting( t );
        }

        [ComUnregisterFunction]
        public static void UnregisterFunction( System.Type t )
        {
            ComHelper.UnregisterSafeForScripting( t );
        }

		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The Load handler reads this to pick the first focused box, so it must be set before the
        /// dialog is shown.
        /// </summary>
        private BSMFlowForm.Input defaultInput = BSMFlowForm.Input.Flow;
        
		/// <summary>
		/// Constructor.
		/// </summary>
        public BSMFlowForm()
        {
            try
            {
                // Required for Windows Form Designer support.
                //
                InitializeComponent();
            }
            catch(Exception x)
            {
                TraceLog.WriteException(x);
            }
        }

		/// <summary>
		/// Constructor.
		/// </summary>
        public BSMFlowForm( Remote.IRemoteBSM iRemote )
        {
            try
            {            // Required for Windows Form Designer support.
                //
                InitializeComponent();

                // c only exists once InitializeComponent has run, so the remote interface can be
                // handed over only after that call.
                this.c.iRemoteBSM = iRemote;

                ConsoleStyles.ChangeBackground( this, BackgroundStyleType.Dialog );

				// Place window below the mouse pointer.
				//
				int x = MousePosition.X - ( this.Width / 2 ) ;
				// With the pointer at (500, 300) and a form 200 wide, the form goes to (400, 316),
				// centred under the pointer.
				int y = MousePosition.Y + 16;

                System.Drawing.Rectangle r = Screen.PrimaryScreen.WorkingArea;
                // The bounds keep the whole form 10 pixels inside the primary screen's working
                // area; a right edge at 1920 and a width of 200 give right = 1710.
                int left = r.Left + 10;			// allow for border.
                int right = r.Right - this.Width - 10;
                int top = r.Top + 10;
                int bottom = r.Bottom - this.Height - 10;

                // Each axis is clamped on its own, so x = 1800 becomes 1710 while y stays as
                // computed if it is in range.
                if( x < left ) x = left; else if( x > right ) x = right;

                if( y < top ) y = top; else if( y > bottom ) y = bottom;

                this.Location = new System.Drawing.Point( x, y );
            }
            catch ( Exception )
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
                // Only the designer container is released here, and base.Dispose runs whether or
                // not disposing is true.
                if( disposing )
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch ( Exception )
            {
            }
		}
       

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(BSMFlowForm) );
		    this.imageList1 = new System.Windows.Forms.ImageList( components );
		    this.okButton = new System.Windows.Forms.Button();
		    this.cancelButton = new System.Windows.Forms.Button();
		    this.toolBar1 = new Talrelor.ACQUITY.ParameterToolbar();
		    this.c = new Talrelor.ACQUITY.CoreBSMFlowControl();
		    ( (System.ComponentModel.ISupportInitialize)( this.toolBar1 ) ).BeginInit();
		    this.SuspendLayout();
		    // 
		    // imageList1
		    // 
		    this.imageList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList1.ImageStream" ) ) );
		    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		    this.imageList1.Images.SetKeyName( 0, "" );
		    this.imageList1.Images.SetKeyName( 1, "" );
		    this.imageList1.Images.SetKeyName( 2, "" );
		    // 
		    // okButton
		    // 
		    this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
		    resources.ApplyResources( this.okButton, "okButton" );
		    this.okButton.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 255 ) ), ( (System.Byte)( 255 ) ), ( (System.Byte)( 204 ) ) );
		    this.okButton.Name = "okButton";
		    this.okButton.TabStop = false;
		    this.okButton.Click += new System.EventHandler( this.okButton_Click );
		    this.okButton.Paint += new System.Windows.Forms.PaintEventHandler( this.okButton_Paint );
		    // 
		    // cancelButton
		    // 
		    this.cancelButton.CausesValidation = false;
		    this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
		    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    resources.ApplyResources( this.cancelButton, "cancelButton" );
		    this.cancelButton.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 255 ) ), ( (System.Byte)( 255 ) ), ( (System.Byte)( 204 ) ) );
		    this.cancelButton.Name = "cancelButton";
		    this.cancelButton.TabStop = false;
		    this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
		    // 
		    // toolBar1
		    // 
		    resources.ApplyResources( this.toolBar1, "toolBar1" );
		    this.toolBar1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
		    this.toolBar1.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 213 ) ), ( (System.Byte)( 223 ) ), ( (System.Byte)( 238 ) ) );
		    this.toolBar1.CausesValidation = false;
		    this.toolBar1.Name = "toolBar1";
		    this.toolBar1.TabStop = false;
		    this.toolBar1.Click += new System.EventHandler( this.toolBar1_Click );
		    // 
		    // c
		    // 
		    resources.ApplyResources( this.c, "c" );
		    this.c.Name = "c";
		    // 
		    // BSMFlowForm
		    // 
		    resources.ApplyResources( this, "$this" );
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.AcceptButton = this.okButton;
		    this.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 213 ) ), ( (System.Byte)( 223 ) ), ( (System.Byte)( 238 ) ) );
		    this.ControlBox = false;
		    this.Controls.Add( this.c );
		    this.Controls.Add( this.toolBar1 );
		    this.Controls.Add( this.cancelButton );
		    this.Controls.Add( this.okButton );
		    this.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 255 ) ), ( (System.Byte)( 255 ) ), ( (System.Byte)( 192 ) ) );
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "BSMFlowForm";
		    this.ShowInTaskbar = false;
		    this.TopMost = true;
		    this.Deactivate += new System.EventHandler( this.BSMFlowForm_Deactivate );
		    this.Activated += new System.EventHandler( this.BSMFlowForm_Activated );
		    this.Load += new System.EventHandler( this.BSMFlowForm_Load );
		    ( (System.ComponentModel.ISupportInitialize)( this.toolBar1 ) ).EndInit();
		    this.ResumeLayout( false );
		}

        public System.Windows.Forms.Panel FlowPanel()
        {
            return null;
        }
		#endregion

		#region Edit Methods
		
		/// <summary>
		/// OK clicked.
		/// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // A refused entry keeps the dialog open. A blank entry closes it with Cancel, so
            // ShowSetFlow then returns false.
            if ( !c.HasError )
            {
                DialogResult = c.HasBlank? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
        }

		/// <summary>
		/// Cancel clicked.
		/// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
			DialogResult = DialogResult.Cancel;
			Close();
        }

        /// <summary>
        /// Show the Set Flow dialog.
        /// </summary>
        /// <param name="input">input that receives the focus first</param>
        /// <returns>true if the method was created after OK</returns>
        public bool ShowSetFlow( BSMFlowForm.Input input )
        {
            // Load later turns this value into the focused box.
            this.defaultInput = input; // Enter "Flow" column, or other column.

            bool createMethod = false;
            try
            {
                // Establish runs before every showing, ahead of the modal loop.
                c.Establish();

                // Only okButton_Click sets OK, and only when no entry is refused and none is blank.
                if ( ShowDialog() == DialogResult.OK )
                {
                    // The result is whatever OnOk reports, and an exception at any step is logged
                    // and gives false.
                    createMethod = c.OnOk();
                }
            }
            catch ( Exception x )
            {
                TraceLog.WriteException( x );
                createMethod = false;
            }

            return createMethod;
        }

        #endregion

        private void okButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }


        private void BSMFlowForm_Activated(object sender, System.EventArgs e)
        {
            c.OnActivate();
        }

        private void toolBar1_Click(object sender, System.EventArgs e)
        {
            ParameterToolbar toolBar = sender as ParameterToolbar;
            if ( null != toolBar )
            {
                // The toolbar's Tag string picks the action, and a null or unknown tag does
                // nothing. "ok" moves focus to the OK button before taking the normal click path,
                // so the error and blank checks still apply. Both calls pass null event arguments,
                // which the handlers never read.
                switch( toolBar.Tag as string )
                {
                case "ok":
                    this.okButton.Focus();
                    this.okButton_Click( sender, null );
                    break;

                case "cancel":
                    this.cancelButton_Click( sender, null );
                    break;

                case "help":
                    F1HelpFilter.ShowContextHelp();
                    break;
                }
            }
        }

        private void BSMFlowForm_Deactivate(object sender, System.EventArgs e)
        {
            c.OnDeactivate();
        }

        private void BSMFlowForm_Load(object sender, System.EventArgs e)
        {
            // Each of the five Input values maps to one box on the control.
            switch ( this.defaultInput )
            {
            case Input.Flow:
                this.ActiveControl = c.flowBox;
                break;

            case Input.PercentA:
                this.ActiveControl = c.pctBox1;
                break;

            case Input.PercentB:
                this.ActiveControl = c.pctBox2;
                break;

            case Input.SolventA:
                this.ActiveControl = c.solventBoxA;
                break;

            case Input.SolventB:
                this.ActiveControl = c.solventBoxB;
                break;
            }
        }

		public enum Input
		{
			Flow,
			SolventA,
			SolventB,
			PercentA,
			PercentB
		}

		#region Properties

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

		public string Solvent2
		{
            get { return c.solventBoxB.Text; }
            set { c.solventBoxB.Text = value; }
		}

		public string Pct1
		{
			get	{ return c.pctBox1.InvariantText; }
            // Trailing percent signs are trimmed, so "40%" and "40%%" both store "40". A null
            // value throws, because TrimEnd is called on it.
            set { c.pctBox1.InvariantText = value.TrimEnd(new char[] {'%'}); }
		}
		
		public string Pct2
		{
            get { return c.pctBox2.InvariantText; }
            set { c.pctBox2.InvariantText = value.TrimEnd(new char[] {'%'}); }
		}

		public string Flow
		{
			// Unlike the percentages, the flow text is stored and returned through InvariantText
			// without any trimming.
			get { return c.flowBox.InvariantText; }
            set { c.flowBox.InvariantText = value; }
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

		#endregion
	}
}
