/*
 * A WinForms user control for editing a binary solvent manager's flow rate, its A and B
 * composition percentages and its A and B solvent choices. The constructor builds and styles the
 * child controls and fills the two solvent dropdowns. Assigning Remote stores the pump interface
 * and calls Establish, which loads the current values from the pump's status XML. The Validating
 * handlers keep the two percentage boxes summing to 100. OnOk sends the values to the pump through
 * SetFlow, Xml renders them as a SetFlowParameters element, and Apply and Retrieve copy them to
 * and from startup-parameter objects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Xml;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Summary description for BSMFlowControl.
	/// </summary>
	public class CoreBSMFlowControl : System.Windows.Forms.UserControl, IParameterControl, IParameterMultiForm2, IParameterMultiForm
	{
		#region Procedure File (F1) Help Shared Data
		/// <summary>
		/// OnActivate saves the help ID that was active before this control took over into filename
		/// and keyword, and OnDeactivate restores it from them.
		/// </summary>
		private string filename = null;
		private string keyword = null;
		#endregion // Procedure File (F1) Help Shared Data

		/// <summary>
		/// Set through Use, but Use also reports true whenever Nano is true, even if this flag is
		/// false.
		/// </summary>
		private bool multiFormMode = false;

		/// <summary>
		/// Assigned by the Remote setter with an as cast, so an object that does not implement
		/// IRemoteBSM leaves this null; SetFlow and Xml dereference it without a check.
		/// </summary>
		public Talrelor.ACQUITY.Remote.IRemoteBSM iRemoteBSM = null;
		/// <summary>
		/// Read only by OnActivate to inspect the system state XML.
		/// </summary>
		private Talrelor.ACQUITY.Remote.IInstrumentBase iRemoteSM = null;
		/// <summary>
		/// Written both by Establish, from the pump, and by the Nano setter.
		/// </summary>
		private bool isNano = false;
		private MultiPanelForm parentForm = null;
		private System.ComponentModel.IContainer components = null;
		#region constants

		#endregion // constants
		#region IParameterControl Members


		#endregion

		#region Construction and Destruction
		public CoreBSMFlowControl()
		{
			try
			{
				// iRemoteSM stays null when no remote system is present. Any failure during setup
				// is swallowed.
				if (Globals.Remote != null && Globals.Remote.RemoteSystem != null)
					iRemoteSM = Globals.Remote.RemoteSystem.Autosampler(0);

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ConsoleStyles.ChangeBackground((Control) this, BackgroundStyleType.ConsoleWindow);

				SetTooltips();
				// Must run after InitializeComponent because it adds items to the dropdowns
				// created there.
				PopulateSolventLists();
			}
			catch (Exception) {}
		}
		protected virtual void SetTooltips()
		{
			pctBox1.ToolTip = Resources.GetString("Tooltip_PercentA");
			pctBox2.ToolTip = Resources.GetString("Tooltip_PercentB");
		}
		/// <summary>
		/// Item order sets the solvent numbers: Establish, SetFlow, Xml, Apply and Retrieve convert
		/// between a solvent number and a dropdown index by adding or subtracting one, so the first
		/// item is solvent 1.
		/// </summary>
		protected virtual void PopulateSolventLists()
		{
			solventBoxA.Items.Add(Resources.GetString("BSMFlowForm_A1"));
			solventBoxA.Items.Add(Resources.GetString("BSMFlowForm_A2"));
			solventBoxB.Items.Add(Resources.GetString("BSMFlowForm_B1"));
			solventBoxB.Items.Add(Resources.GetString("BSMFlowForm_B2"));
		}
		#endregion // Construction and Destruction

		#region Overrides

		/// <summary>
		/// A blank field counts as an error, through HasBlank.
		/// </summary>
		public bool HasError
		{
			get
			{
				return (HasBlank || flowBox.HasError || pctBox1.HasError || pctBox2.HasError);
			}
		}

		public bool HasBlank
		{
			get
			{
				return (flowBox.IsBlank || pctBox1.IsBlank || pctBox2.IsBlank);
			}
		}

		/// <summary>
		/// Assigning this property immediately reloads the controls from the pump through
		/// Establish.
		/// </summary>
		public Talrelor.ACQUITY.Remote.IInstrumentBase2 Remote
		{
			get
			{ 
				return iRemoteBSM;
			}

			set
			{
				iRemoteBSM = value as Talrelor.ACQUITY.Remote.IRemoteBSM;
				this.Establish();
			}
		}

		/// <summary>
		/// Maps the focused input to a BSMFlowForm.Input value and falls back to Flow when nothing
		/// here has focus; the setter ignores values outside the five cases.
		/// </summary>
		public int ActiveField
		{
			get
			{
				if(flowBox.Focused)
					return (int) BSMFlowForm.Input.Flow;
				else if(pctBox1.Focused)
					return (int) BSMFlowForm.Input.PercentA;
				else if (pctBox2.Focused)
					return (int) BSMFlowForm.Input.PercentB;
				else if (solventBoxA.Focused)
					return (int) BSMFlowForm.Input.SolventA;
				else if (solventBoxB.Focused)
					return (int) BSMFlowForm.Input.SolventB;

				return (int) BSMFlowForm.Input.Flow;
			}
			set
			{
				switch((BSMFlowForm.Input)value)
				{
					case BSMFlowForm.Input.Flow:
						ActiveControl = flowBox;
						break;
					case BSMFlowForm.Input.PercentA:
						ActiveControl = pctBox1;
						break;
					case BSMFlowForm.Input.PercentB:
						ActiveControl = pctBox2;
						break;
					case BSMFlowForm.Input.SolventA:
						ActiveControl = solventBoxA;
						break;
					case BSMFlowForm.Input.SolventB:
						ActiveControl = solventBoxB;
						break;
				}
			}
		}
		/// <summary>
		/// Updates isNano directly instead of going through the Nano setter, so the units label and
		/// maximum flow stay unchanged. It returns without touching the controls when there is no
		/// pump or the status XML is null or empty.
		/// </summary>
		public virtual void Establish()
		{
			isNano = (iRemoteBSM != null && iRemoteBSM.IsNanoPump);
			string statusStr = (iRemoteBSM != null) ? iRemoteBSM.PumpStatusXml : null;
			if (String.IsNullOrEmpty(statusStr)) return;

			XmlDocument xdoc = new XmlDocument();
			xdoc.LoadXml(statusStr);
			XmlNode root = xdoc.DocumentElement;

			//Establish Controls
			flowBox.InvariantText = root["Flow"].InnerText;
			pctBox1.InvariantText = root["CompositionA"].InnerText;
			pctBox2.InvariantText = root["CompositionB"].InnerText;

			//Establish Solvents
			int Asolv = Int32.Parse(root["SolventSelectA"].InnerText);
			// With two items, a SolventSelectA of 2 selects index 1, while 0 or 3 falls back to
			// index 0.
			if( (Asolv - 1) < 0 || (Asolv - 1) > solventBoxA.Items.Count - 1)
				solventBoxA.SelectedIndex = 0;
			else
				solventBoxA.SelectedIndex = Asolv-1;
			int Bsolv = Int32.Parse(root["SolventSelectB"].InnerText);
			if( (Bsolv - 1) < 0  || (Bsolv - 1) > solventBoxB.Items.Count- 1)
				solventBoxB.SelectedIndex = 0;
			else
				solventBoxB.SelectedIndex = Bsolv-1;
		}

		/// <summary>
		/// Restores the help ID that OnActivate captured.
		/// </summary>
		public void OnDeactivate()
		{
			// Procedure File (F1) Help Support
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}
		public void OnActivate()
		{			
			// Each activation starts with the flow field focused and its text selected, so typing
			// replaces the value.
			flowBox.SelectAll();
			flowBox.Focus();

			bool isSystemStateError = false;
			if (iRemoteSM != null)
			{
				XmlDocument xdoc = new XmlDocument();
				string statusXml = iRemoteSM.StatusXml;
				if (statusXml != null)
				{
					xdoc.LoadXml(statusXml);
					XmlNode root = xdoc.DocumentElement;
					isSystemStateError = root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
				}
			}

			// Procedure File (F1) Help Support
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
            F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, "Preparing_the_binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");

		}

		public void OnCancel()
		{
		}

		/// <summary>
		/// A stored "Always" returns true. Any other non-empty value except "Ask" returns false. An
		/// empty or "Ask" setting shows a Yes/No question taken from the resource named
		/// propertyName. If the user ticks don't-ask, Always or Never is stored; with allowNever
		/// false, a No is still stored as Always, though this call returns false. Otherwise "Ask"
		/// is stored again.
		/// </summary>
		private bool CheckUserPreference(string propertyName, bool allowNever)
		{
			bool result = true;
			string setting = AutomationSettings.LoadSystemSetting("Dialog", propertyName);
			if(string.IsNullOrEmpty(setting) || setting == "Ask")
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				AssemblyName myAssemblyName = new AssemblyName(myAssembly.FullName);
				ResourceManager rm = new ResourceManager(myAssemblyName.Name, myAssembly);

				DialogResult answer = 
					AcquityMessageBox.Show(AcquityResources.GetString(propertyName, myAssemblyName.Name, myAssembly, ref rm),
										   this.ParentForm.Text,MessageBoxButtons.YesNo,
										   AcquityMessageBox.MessageType.Question, true);
				if(answer != DialogResult.Yes)
					result = false;

				string rememberSetting= "Ask";
				if(AcquityMessageBox.LastDontAsk)
				{
					rememberSetting = result ? "Always" : "Never";
					if(!allowNever) // never is not allowed
						rememberSetting = "Always";
				}
				AutomationSettings.StoreSystemSetting("Dialog", propertyName, rememberSetting);
				
			}
			else
				result = (setting == "Always");

			return result;
		}


		public virtual float MaxFlow
		{
			set
			{
				flowBox.Maximum = value;
			}
			get
			{
				return (float) flowBox.Maximum;
			}
		}

		public virtual string FlowUnits
		{
			set
			{
				flowUnitsLabel.Text = value;
			}
			get
			{
				return flowUnitsLabel.Text;
			}
		}

		/// <summary>
		/// An unselected dropdown (-1) becomes solvent 0; otherwise the index plus one is used, so
		/// index 1 becomes 2 before the cast to Solvents. The numbers are parsed from InvariantText
		/// with invariant culture, and text that is not a number throws.
		/// </summary>
		protected virtual void SetFlow()
		{
			int a = (solventBoxA.SelectedIndex ==  -1) ? 0 : solventBoxA.SelectedIndex + 1;
			int b = (solventBoxB.SelectedIndex == -1) ? 0 : solventBoxB.SelectedIndex + 1;

			float flowRate = Convert.ToSingle(flowBox.InvariantText, NumberFormatInfo.InvariantInfo);
			float cA = Convert.ToSingle(pctBox1.InvariantText, NumberFormatInfo.InvariantInfo);
			float cB = Convert.ToSingle(pctBox2.InvariantText, NumberFormatInfo.InvariantInfo);
			Talrelor.ACQUITY.Remote.Solvents solvA = (Talrelor.ACQUITY.Remote.Solvents)a; 
			Talrelor.ACQUITY.Remote.Solvents solvB = (Talrelor.ACQUITY.Remote.Solvents)b;
			iRemoteBSM.SetFlow(flowRate, cA, cB, solvA, solvB);
		}

		/// <summary>
		/// Always returns true; an exception from SetFlow passes to the caller.
		/// </summary>
		public bool OnOk()
		{
			SetFlow();
			return true;
		}

		/// <summary>
		/// True switches to the nano units and BSMGlobals.MaxNanoFlowRate; false restores the
		/// standard units and a maximum of 2, which matches the designer default.
		/// </summary>
		public virtual bool Nano
		{
			set
			{
				isNano = value;
				if (isNano)
				{
					FlowUnits = Resources.GetString("BSMFlowForm_NanoFlowUnits");
					MaxFlow = BSMGlobals.MaxNanoFlowRate;
				}
				else
				{
					flowUnitsLabel.Text = Resources.GetString("BSMFlowForm_FlowUnits");
					flowBox.Maximum = 2;
				}
			}

			get
			{
				return isNano;
			}
		}

		/// <summary>
		/// Runs only if validation is not already cancelled. Entering 30 in A writes 70 into B. A
		/// blank entry skips the calculation and clears the error. A parse failure cancels
		/// validation, which keeps focus here, and shows the exception message.
		/// </summary>
		private void pctBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!e.Cancel)
			{
				string errorMessage = "";
				string valueString = this.pctBox1.InvariantText;
				if(valueString != "")
				{
					try
					{
						// Get composition A value and calculate B
						float valueA = Convert.ToSingle(valueString, NumberFormatInfo.InvariantInfo);
						float valueB = 100 - valueA;
						
						pctBox2.InvariantText = valueB.ToString(NumberFormatInfo.InvariantInfo);
					}
					catch (Exception ex)
					{
						e.Cancel = true;
						errorMessage = ex.Message;
						TraceLog.WriteException(ex);
					}
				}
				// Passing an empty message clears any earlier error on the box.
				this.pctBox1.errorProvider.SetError(sender as Control, errorMessage);
			}
		}

		/// <summary>
		/// Mirrors the pctBox1 handler: entering 25 in B writes 75 into A.
		/// </summary>
		private void pctBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!e.Cancel)
			{
				string errorMessage = "";
				string valueString = this.pctBox2.InvariantText;
				if(valueString != "")
				{
					try
					{
						// Get composition B value and calculate A
						float valueB = Convert.ToSingle(valueString, NumberFormatInfo.InvariantInfo);
						float valueA = 100 - valueB;
					
						pctBox1.InvariantText = valueA.ToString(NumberFormatInfo.InvariantInfo);
					}
					catch (Exception ex)
					{
						e.Cancel = true;
						errorMessage = ex.Message;
						TraceLog.WriteException(ex);
					}
				}
				this.pctBox2.errorProvider.SetError(sender as Control, errorMessage);
			}
		}

		#endregion // Overrides

        #region IParameterMultiForm Members
		/// <summary>
		/// Reports true in multi-form mode or when the pump is nano.
		/// </summary>
		public bool Use
		{
			set
			{
				multiFormMode = value;
			}
			get
			{
				return multiFormMode || Nano;
			}
		}

		public MultiPanelForm ParentMultiPanelForm
		{
			set
			{
				parentForm = value;
			}
			get
			{
				return parentForm;
			}
		}

		/// <summary>
		/// This control never acts as master; the setter discards its value.
		/// </summary>
		public bool IsMaster
		{
			set
			{
			}
			get
			{
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Return xml for MethodPrep
		/// </summary>
		/// <returns></returns>
		public virtual string Xml
		{
			// Each solvent number is the dropdown index plus one, so an unselected box gives 0.
			// With flow 0.5, A 60, B 40 and solvents 1 and 2, the result is <SetFlowParameters
			// role="..."><FlowRate>0.5</FlowRate><CompositionA>60</CompositionA><CompositionB>40</CompositionB><SolventA>1</SolventA><SolventB>2</SolventB></SetFlowParameters>.
			get
			{
				int a = solventBoxA.SelectedIndex + 1;
				int b = solventBoxB.SelectedIndex + 1;
				float flowRate = Convert.ToSingle(flowBox.InvariantText, NumberFormatInfo.InvariantInfo);
				float valueA = Convert.ToSingle(pctBox1.InvariantText, NumberFormatInfo.InvariantInfo);
				float valueB = Convert.ToSingle(pctBox2.InvariantText, NumberFormatInfo.InvariantInfo);

				return @"<SetFlowParameters role=""" + this.iRemoteBSM.RoleID + @"""><FlowRate>" + flowRate.ToString(NumberFormatInfo.InvariantInfo) + @"</FlowRate>" +
					@"<CompositionA>" + valueA.ToString(NumberFormatInfo.InvariantInfo) + @"</CompositionA>" +
					@"<CompositionB>" + valueB.ToString(NumberFormatInfo.InvariantInfo) + @"</CompositionB>" +
					@"<SolventA>" + a + @"</SolventA>" +
					@"<SolventB>" + b + @"</SolventB></SetFlowParameters>";
			}
		}

		/// <summary>
		/// Writes display Text with AcquityResources.NumericFormat, flow to 3 decimals and
		/// percentages to 2, and derives B as 100 minus A, so an A of 35 shows "35.00" and "65.00".
		/// Solvent number n selects index n-1.
		/// </summary>
		public void Apply(BSMStartupParameters settings)
		{
			float valueB = (100 - settings.finalCompositionA);

			this.flowBox.Text = settings.finalFlowRate.ToString("F3", AcquityResources.NumericFormat);
			this.pctBox1.Text = settings.finalCompositionA.ToString("F2", AcquityResources.NumericFormat);
			this.pctBox2.Text = valueB.ToString("F2", AcquityResources.NumericFormat);

			this.solventBoxA.SelectedIndex = settings.finalSolventA - 1;
			this.solventBoxB.SelectedIndex = settings.finalSolventB - 1;
		}

		/// <summary>
		/// Same conversion as the BSMStartupParameters overload, applied to the compatible
		/// parameter type.
		/// </summary>
		public void Apply(CompatBSMStartupParameters settings)
		{
			float valueB = (100 - settings.finalCompositionA);

			this.flowBox.Text = settings.finalFlowRate.ToString("F3", AcquityResources.NumericFormat);
			this.pctBox1.Text = settings.finalCompositionA.ToString("F2", AcquityResources.NumericFormat);
			this.pctBox2.Text = valueB.ToString("F2", AcquityResources.NumericFormat);

			this.solventBoxA.SelectedIndex = settings.finalSolventA - 1;
			this.solventBoxB.SelectedIndex = settings.finalSolventB - 1;
		}

		/// <summary>
		/// Parses Text with the same NumericFormat that Apply writes with. B is not stored because
		/// Apply rebuilds it from A. An unselected dropdown yields solvent 0.
		/// </summary>
		public void Retrieve(BSMStartupParameters settings)
		{
			settings.finalFlowRate = Convert.ToSingle(this.flowBox.Text, AcquityResources.NumericFormat);
			settings.finalCompositionA = Convert.ToSingle(this.pctBox1.Text, AcquityResources.NumericFormat);
			settings.finalSolventA = this.solventBoxA.SelectedIndex + 1;
			settings.finalSolventB = this.solventBoxB.SelectedIndex + 1;

		}

		/// <summary>
		/// Same conversion as the BSMStartupParameters overload, for the compatible parameter type.
		/// </summary>
		public void Retrieve(CompatBSMStartupParameters settings)
		{
			settings.finalFlowRate = Convert.ToSingle(this.flowBox.Text, AcquityResources.NumericFormat);
			settings.finalCompositionA = Convert.ToSingle(this.pctBox1.Text, AcquityResources.NumericFormat);
			settings.finalSolventA = this.solventBoxA.SelectedIndex + 1;
			settings.finalSolventB = this.solventBoxB.SelectedIndex + 1;

		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the components container only on explicit disposal; the child controls are
			// released through the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Sets the designer defaults: A at 100, B at 0, and flow at 1.000 with a maximum of 2. It
		/// also wires the two Validating handlers that keep A and B summing to 100.
		/// </summary>
		private void InitializeComponent()
		{
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreBSMFlowControl));
		    this.panel1 = new Talrelor.ACQUITY.ConsolePanel();
		    this.solventBoxB = new Talrelor.ACQUITY.ConsoleDropdown();
		    this.pctBox2 = new Talrelor.ACQUITY.ConsoleTextBox();
		    this.pctBox1 = new Talrelor.ACQUITY.ConsoleTextBox();
		    this.flowBox = new Talrelor.ACQUITY.ConsoleTextBox();
		    this.flowUnitsLabel = new Talrelor.ACQUITY.ConsoleLabel();
		    this.label5 = new Talrelor.ACQUITY.ConsoleLabel();
		    this.solventALabel = new Talrelor.ACQUITY.ConsoleLabel();
		    this.label4 = new Talrelor.ACQUITY.ConsoleLabel();
		    this.solventBLabel = new Talrelor.ACQUITY.ConsoleLabel();
		    this.label3 = new Talrelor.ACQUITY.ConsoleLabel();
		    this.solventBoxA = new Talrelor.ACQUITY.ConsoleDropdown();
		    ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
		    this.panel1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBoxB)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventALabel)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBLabel)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBoxA)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // panel1
		    // 
		    this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.panel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.panel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ApplicationItem;
		    this.panel1.Controls.Add(this.solventBoxB);
		    this.panel1.Controls.Add(this.pctBox2);
		    this.panel1.Controls.Add(this.pctBox1);
		    this.panel1.Controls.Add(this.flowBox);
		    this.panel1.Controls.Add(this.flowUnitsLabel);
		    this.panel1.Controls.Add(this.label5);
		    this.panel1.Controls.Add(this.solventALabel);
		    this.panel1.Controls.Add(this.label4);
		    this.panel1.Controls.Add(this.solventBLabel);
		    this.panel1.Controls.Add(this.label3);
		    this.panel1.Controls.Add(this.solventBoxA);
		    resources.ApplyResources(this.panel1, "panel1");
		    this.panel1.Exclusive = false;
		    this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		    this.panel1.Name = "panel1";
		    this.panel1.Offline = false;
		    this.panel1.RoundedCorners = false;
		    // 
		    // solventBoxB
		    // 
		    this.solventBoxB.BackColor = System.Drawing.Color.White;
		    this.solventBoxB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.DataInput;
		    this.solventBoxB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.solventBoxB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.solventBoxB.Exclusive = false;
		    resources.ApplyResources(this.solventBoxB, "solventBoxB");
		    this.solventBoxB.ForeColor = System.Drawing.Color.Navy;
		    this.solventBoxB.HasError = false;
		    this.solventBoxB.Images = null;
		    this.solventBoxB.Name = "solventBoxB";
		    this.solventBoxB.Offline = false;
		    this.solventBoxB.ToolTip = "";
		    // 
		    // pctBox2
		    // 
		    this.pctBox2.BackColor = System.Drawing.Color.White;
		    this.pctBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.pctBox2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.DataInput;
		    this.pctBox2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.pctBox2.Exclusive = false;
		    resources.ApplyResources(this.pctBox2, "pctBox2");
		    this.pctBox2.ForeColor = System.Drawing.Color.Navy;
		    this.pctBox2.HasError = false;
		    this.pctBox2.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.Manual;
		    this.pctBox2.InvariantText = "0.0";
		    this.pctBox2.Maximum = ((float)(100));
		    this.pctBox2.Minimum = ((float)(0));
		    this.pctBox2.Name = "pctBox2";
		    this.pctBox2.OffIsZero = false;
		    this.pctBox2.Offline = false;
		    this.pctBox2.ToolTip = "";
		    this.pctBox2.ValidationElement = null;
		    this.pctBox2.ValidationSchema = "";
		    this.pctBox2.ValidationXPath = "";
		    this.pctBox2.Value = ((float)(0));
		    this.pctBox2.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox2_Validating);
		    // 
		    // pctBox1
		    // 
		    this.pctBox1.BackColor = System.Drawing.Color.White;
		    this.pctBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.pctBox1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.DataInput;
		    this.pctBox1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.pctBox1.Exclusive = false;
		    resources.ApplyResources(this.pctBox1, "pctBox1");
		    this.pctBox1.ForeColor = System.Drawing.Color.Navy;
		    this.pctBox1.HasError = false;
		    this.pctBox1.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.Manual;
		    this.pctBox1.InvariantText = "100.0";
		    this.pctBox1.Maximum = ((float)(100));
		    this.pctBox1.Minimum = ((float)(0));
		    this.pctBox1.Name = "pctBox1";
		    this.pctBox1.OffIsZero = false;
		    this.pctBox1.Offline = false;
		    this.pctBox1.ToolTip = "";
		    this.pctBox1.ValidationElement = null;
		    this.pctBox1.ValidationSchema = "";
		    this.pctBox1.ValidationXPath = "";
		    this.pctBox1.Value = ((float)(100));
		    this.pctBox1.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox1_Validating);
		    // 
		    // flowBox
		    // 
		    this.flowBox.BackColor = System.Drawing.Color.White;
		    this.flowBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.DataInput;
		    this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.flowBox.DecimalPlaces = ((uint)(3));
		    this.flowBox.Exclusive = false;
		    resources.ApplyResources(this.flowBox, "flowBox");
		    this.flowBox.ForeColor = System.Drawing.Color.Navy;
		    this.flowBox.HasError = false;
		    this.flowBox.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.Manual;
		    this.flowBox.InvariantText = "1.000";
		    this.flowBox.Maximum = ((float)(2));
		    this.flowBox.Minimum = ((float)(0));
		    this.flowBox.Name = "flowBox";
		    this.flowBox.OffIsZero = false;
		    this.flowBox.Offline = false;
		    this.flowBox.ToolTip = "";
		    this.flowBox.ValidationElement = null;
		    this.flowBox.ValidationSchema = "";
		    this.flowBox.ValidationXPath = "";
		    this.flowBox.Value = ((float)(1));
		    // 
		    // flowUnitsLabel
		    // 
		    this.flowUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.flowUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.flowUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.flowUnitsLabel.DecimalPlaces = -1;
		    this.flowUnitsLabel.Exclusive = false;
		    resources.ApplyResources(this.flowUnitsLabel, "flowUnitsLabel");
		    this.flowUnitsLabel.ForeColor = System.Drawing.Color.Navy;
		    this.flowUnitsLabel.Name = "flowUnitsLabel";
		    this.flowUnitsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.flowUnitsLabel.Offline = false;
		    this.flowUnitsLabel.WordWrap = false;
		    // 
		    // label5
		    // 
		    this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.label5.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.label5.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BoldApplicationItem;
		    this.label5.DecimalPlaces = -1;
		    this.label5.Exclusive = false;
		    resources.ApplyResources(this.label5, "label5");
		    this.label5.ForeColor = System.Drawing.Color.Navy;
		    this.label5.Name = "label5";
		    this.label5.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.label5.Offline = false;
		    this.label5.WordWrap = false;
		    // 
		    // solventALabel
		    // 
		    this.solventALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.solventALabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.solventALabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BoldApplicationItem;
		    this.solventALabel.DecimalPlaces = -1;
		    this.solventALabel.Exclusive = false;
		    resources.ApplyResources(this.solventALabel, "solventALabel");
		    this.solventALabel.ForeColor = System.Drawing.Color.Navy;
		    this.solventALabel.Name = "solventALabel";
		    this.solventALabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.solventALabel.Offline = false;
		    this.solventALabel.WordWrap = false;
		    // 
		    // label4
		    // 
		    this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.label4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.label4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.label4.DecimalPlaces = -1;
		    this.label4.Exclusive = false;
		    resources.ApplyResources(this.label4, "label4");
		    this.label4.ForeColor = System.Drawing.Color.Navy;
		    this.label4.Name = "label4";
		    this.label4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.label4.Offline = false;
		    this.label4.WordWrap = false;
		    // 
		    // solventBLabel
		    // 
		    this.solventBLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.solventBLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.solventBLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BoldApplicationItem;
		    this.solventBLabel.DecimalPlaces = -1;
		    this.solventBLabel.Exclusive = false;
		    resources.ApplyResources(this.solventBLabel, "solventBLabel");
		    this.solventBLabel.ForeColor = System.Drawing.Color.Navy;
		    this.solventBLabel.Name = "solventBLabel";
		    this.solventBLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.solventBLabel.Offline = false;
		    this.solventBLabel.WordWrap = false;
		    // 
		    // label3
		    // 
		    this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
		    this.label3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ConsoleWindow;
		    this.label3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.label3.DecimalPlaces = -1;
		    this.label3.Exclusive = false;
		    resources.ApplyResources(this.label3, "label3");
		    this.label3.ForeColor = System.Drawing.Color.Navy;
		    this.label3.Name = "label3";
		    this.label3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Fixed;
		    this.label3.Offline = false;
		    this.label3.WordWrap = false;
		    // 
		    // solventBoxA
		    // 
		    this.solventBoxA.BackColor = System.Drawing.Color.White;
		    this.solventBoxA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.DataInput;
		    this.solventBoxA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Data;
		    this.solventBoxA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.solventBoxA.Exclusive = false;
		    resources.ApplyResources(this.solventBoxA, "solventBoxA");
		    this.solventBoxA.ForeColor = System.Drawing.Color.Navy;
		    this.solventBoxA.HasError = false;
		    this.solventBoxA.Images = null;
		    this.solventBoxA.Name = "solventBoxA";
		    this.solventBoxA.Offline = false;
		    this.solventBoxA.ToolTip = "";
		    // 
		    // CoreBSMFlowControl
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.panel1);
		    this.Name = "CoreBSMFlowControl";
		    ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
		    this.panel1.ResumeLayout(false);
		    this.panel1.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBoxB)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventALabel)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBLabel)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.solventBoxA)).EndInit();
		    this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hosts every input and label; it is the only control added directly to this UserControl.
		/// </summary>
		public ConsolePanel panel1;
        #endregion
        public ConsoleDropdown solventBoxB;
        public ConsoleTextBox pctBox2;
        public ConsoleTextBox pctBox1;
        public ConsoleTextBox flowBox;
        public ConsoleLabel flowUnitsLabel;
        public ConsoleLabel label5;
        public ConsoleLabel solventALabel;
        public ConsoleLabel label4;
        public ConsoleLabel solventBLabel;
        public ConsoleLabel label3;
        public ConsoleDropdown solventBoxA;
    }
}
