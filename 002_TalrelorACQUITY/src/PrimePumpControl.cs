/*
 * Lets a user choose which of lines A and B to prime, which of each line's two selections to use,
 * and for how long, then sends that as one PrimePump request when changes are applied. The check
 * boxes gate the selectors through their CheckStateChanged handlers, and ApplyChanges turns the
 * current widget text into the request arguments before passing control to the base class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// BSM Prime Control
	/// </summary>
	public class PrimePumpControl : Talrelor.ACQUITY.CompactUtilities.ActionPageControl
	{
		private IContainer components;
        private Talrelor.ACQUITY.ControllerLabel cl_LinesToPrime;
        private Talrelor.ACQUITY.ControllerCheckBox ccb_A;
        private Talrelor.ACQUITY.ControllerCheckBox ccb_B;
        private Talrelor.ACQUITY.ControllerSelectorLabel csl_SelectionA;
        private Talrelor.ACQUITY.ControllerSelectorLabel csl_SelectionB;
        private Talrelor.ACQUITY.ControllerLabel cl_Time;
        private Talrelor.ACQUITY.ControllerLabel cl_TimeUnits;
        private Talrelor.ACQUITY.ControllerWritableLabel cwl_Time;
        private Talrelor.ACQUITY.ControllerLabel cl_Title;


		public PrimePumpControl()
		{
			InitializeComponent();
			this.Initialize();	// Must be after method: InitializeComponent
		}

		public override void ApplyChanges()
		{
            int lineSelectA;
            // The line number is the last character of the selector text, so "A2" gives 2; an
            // unchecked box sends 0 instead.
            if (ccb_A.Checked) lineSelectA = int.Parse(csl_SelectionA.Text.Substring(csl_SelectionA.Text.Length-1));
            else lineSelectA = 0;
            int lineSelectB;
            if (ccb_B.Checked) lineSelectB = int.Parse(csl_SelectionB.Text.Substring(csl_SelectionB.Text.Length - 1));
            else lineSelectB = 0;
            // The duration is parsed from the writable label's text, "1.0" by default, so it is
            // 1.0 unless edited.
            Talrelor.ACQUITY.CoreBSMInterface.InstrumentControl.PrimePump(SystemName, float.Parse(cwl_Time.Text),lineSelectA,lineSelectB);
			base.ApplyChanges();
		}

        private void ccb_A_CheckStateChanged(object sender, EventArgs e)
        {
            // Keeps the selector usable only while its line is checked, matching ApplyChanges
            // sending 0 for an unchecked line.
            csl_SelectionA.Enabled = ccb_A.Checked;
        }

        private void ccb_B_CheckStateChanged(object sender, EventArgs e)
        {
            csl_SelectionB.Enabled = ccb_B.Checked;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimePumpControl));
            this.cl_LinesToPrime = new Talrelor.ACQUITY.ControllerLabel(this.components);
            this.ccb_A = new Talrelor.ACQUITY.ControllerCheckBox(this.components);
            this.ccb_B = new Talrelor.ACQUITY.ControllerCheckBox(this.components);
            this.csl_SelectionA = new Talrelor.ACQUITY.ControllerSelectorLabel(this.components);
            this.csl_SelectionB = new Talrelor.ACQUITY.ControllerSelectorLabel(this.components);
            this.cl_Time = new Talrelor.ACQUITY.ControllerLabel(this.components);
            this.cl_TimeUnits = new Talrelor.ACQUITY.ControllerLabel(this.components);
            this.cwl_Time = new Talrelor.ACQUITY.ControllerWritableLabel();
            this.cl_Title = new Talrelor.ACQUITY.ControllerLabel(this.components);
            this.SuspendLayout();
            // 
            // cl_LinesToPrime
            // 
            this.cl_LinesToPrime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_LinesToPrime.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            resources.ApplyResources(this.cl_LinesToPrime, "cl_LinesToPrime");
            this.cl_LinesToPrime.FontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.cl_LinesToPrime.Name = "cl_LinesToPrime";
            // 
            // ccb_A
            // 
            this.ccb_A.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ccb_A.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            this.ccb_A.Checked = true;
            this.ccb_A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_A.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.ccb_A.Editing = false;
            resources.ApplyResources(this.ccb_A, "ccb_A");
            this.ccb_A.FontStyle = Talrelor.ACQUITY.FontStyleType.Italic;
            this.ccb_A.Name = "ccb_A";
            this.ccb_A.Value = "true";
            this.ccb_A.CheckStateChanged += new System.EventHandler(this.ccb_A_CheckStateChanged);
            // 
            // ccb_B
            // 
            this.ccb_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ccb_B.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            this.ccb_B.Checked = true;
            this.ccb_B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_B.ControlTabIndex = new System.Drawing.Point(0, 1);
            this.ccb_B.Editing = false;
            resources.ApplyResources(this.ccb_B, "ccb_B");
            this.ccb_B.FontStyle = Talrelor.ACQUITY.FontStyleType.Italic;
            this.ccb_B.Name = "ccb_B";
            this.ccb_B.Value = "true";
            this.ccb_B.CheckStateChanged += new System.EventHandler(this.ccb_B_CheckStateChanged);
            // 
            // csl_SelectionA
            // 
            this.csl_SelectionA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.csl_SelectionA.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            this.csl_SelectionA.ControlTabIndex = new System.Drawing.Point(1, 0);
            this.csl_SelectionA.Editing = false;
            this.csl_SelectionA.Exclusive = false;
            resources.ApplyResources(this.csl_SelectionA, "csl_SelectionA");
            this.csl_SelectionA.FontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.csl_SelectionA.Items.Add("A1");
            this.csl_SelectionA.Items.Add("A2");
            this.csl_SelectionA.Name = "csl_SelectionA";
            this.csl_SelectionA.Offline = false;
            this.csl_SelectionA.Selection = 0;
            this.csl_SelectionA.UpdateText = true;
            this.csl_SelectionA.Value = "0";
            // 
            // csl_SelectionB
            // 
            this.csl_SelectionB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.csl_SelectionB.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            this.csl_SelectionB.ControlTabIndex = new System.Drawing.Point(1, 1);
            this.csl_SelectionB.Editing = false;
            this.csl_SelectionB.Exclusive = false;
            resources.ApplyResources(this.csl_SelectionB, "csl_SelectionB");
            this.csl_SelectionB.FontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.csl_SelectionB.Items.Add("B1");
            this.csl_SelectionB.Items.Add("B2");
            this.csl_SelectionB.Name = "csl_SelectionB";
            this.csl_SelectionB.Offline = false;
            this.csl_SelectionB.Selection = 0;
            this.csl_SelectionB.UpdateText = true;
            this.csl_SelectionB.Value = "0";
            // 
            // cl_Time
            // 
            this.cl_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Time.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            resources.ApplyResources(this.cl_Time, "cl_Time");
            this.cl_Time.FontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.cl_Time.Name = "cl_Time";
            // 
            // cl_TimeUnits
            // 
            this.cl_TimeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_TimeUnits.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            resources.ApplyResources(this.cl_TimeUnits, "cl_TimeUnits");
            this.cl_TimeUnits.FontStyle = Talrelor.ACQUITY.FontStyleType.Italic;
            this.cl_TimeUnits.Name = "cl_TimeUnits";
            // 
            // cwl_Time
            // 
            this.cwl_Time.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            this.cwl_Time.ControlTabIndex = new System.Drawing.Point(0, 2);
            this.cwl_Time.Editing = false;
            this.cwl_Time.Exclusive = false;
            resources.ApplyResources(this.cwl_Time, "cwl_Time");
            this.cwl_Time.FontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.cwl_Time.Maximum = 2147483647D;
            this.cwl_Time.Minimum = -2147483648D;
            this.cwl_Time.Name = "cwl_Time";
            this.cwl_Time.Offline = false;
            this.cwl_Time.Precision = 1;
            this.cwl_Time.RangeExceptionValue = double.NaN;
            this.cwl_Time.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_Time.UpdateText = true;
            this.cwl_Time.Value = "1.0";
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Title.BackStyle = Talrelor.ACQUITY.BackgroundStyleType.Translucent;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = Talrelor.ACQUITY.FontStyleType.BoldItalic;
            this.cl_Title.Name = "cl_Title";
            // 
            // PrimePumpControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cl_Title);
            this.Controls.Add(this.cwl_Time);
            this.Controls.Add(this.cl_TimeUnits);
            this.Controls.Add(this.cl_Time);
            this.Controls.Add(this.csl_SelectionB);
            this.Controls.Add(this.csl_SelectionA);
            this.Controls.Add(this.ccb_B);
            this.Controls.Add(this.ccb_A);
            this.Controls.Add(this.cl_LinesToPrime);
            this.Name = "PrimePumpControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
		#endregion
	}
}
