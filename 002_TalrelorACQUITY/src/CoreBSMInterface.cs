using System;
using System.Text;
using System.Windows.Forms;

using Talrelor.ACQUITY.CompactUtilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Page interface for the pump. It builds the main menu and its items, and sends the chosen
    /// commands to the instrument web service.
    /// </summary>
    public class CoreBSMInterface : Talrelor.ACQUITY.CompactUtilities.InstrumentPageInterface
    {

        #region Variables



        /// <summary>
        /// The "Edit Flows..." menu item.
        /// </summary>
        private BaseMenuItem mi_Edit;

        /// <summary>
        /// The "Reset" menu item.
        /// </summary>
        private BaseMenuItem mi_ResetInstrument;

        /// <summary>
        /// The "Prime Pump" menu item.
        /// </summary>
        private BaseMenuItem mi_PrimePump;

        /// <summary>
        /// The "Prime Seal Wash" menu item.
        /// </summary>
        private BaseMenuItem mi_PrimeSealWash;

        /// <summary>
        /// The "Stop Flow" menu item.
        /// </summary>
        private BaseMenuItem mi_StopFlow;

        #endregion

        /// <summary>
        /// A web service used to communicate with the instrument.  This is a convenience
        /// object, and is initialized from the generic instrument control of the base class.
        /// </summary>
        public static CoreBSMService InstrumentControl;

        #region Constructors

        /// <summary>
        /// This constructor uses the default ip address.
        /// </summary>
        public CoreBSMInterface()
            : this("192.168.0.1")
        {
        }

        /// <summary>
        /// This constructor should be called by controls that use components at
        /// ip addresses that are unique from what is defined in the project or solution.
        /// This is an infrequent occurrence.
        /// </summary>
        /// <param name="ipaddress">Unique ip address of the instrument.</param>
        public CoreBSMInterface(string ipaddress)
            : base(ipaddress)
        {
            // InstrumentControl, set next from the base class's service, is static. The most
            // recently constructed interface therefore decides which service every page and
            // handler uses.
            StatusPriority = 0x2; // This will take precedence over the message status panel.

            // The following line is required by all code that uses a web service.
            InstrumentControl = (CoreBSMService)GenericInstrumentControl;

            #region Menu Item Initialization

            // Selecting the main item shows the page control, and MainMenuItem_Click casts it to
            // CoreBSMControl.
            this.MainMenuItem.MainControl = PageControlInstance;

            this.MainMenuItem.Text = Resources.GetString("DefaultShortName");
            this.MainMenuItem.MenuInfo = Resources.GetString("DefaultLongName");
            // Refreshes the seal wash and prime item texts from the page's last status each time
            // the main item is clicked.
            this.MainMenuItem.Click += new BaseMenuItem.ClickEventHandler(MainMenuItem_Click);

            // The Edit Menu Item
            this.mi_Edit = new BaseMenuItem();
            this.mi_Edit.Text = StandardResources.GetString("MenuItem_ParamEntry");
            this.mi_Edit.ReferenceText = "Edit";
            this.mi_Edit.IsBaseMenu = true;
            this.mi_Edit.Select += new BaseMenuItem.SelectEventHandler(mi_Edit_Click);

            this.mi_Edit.MenuDisplay = new AcknowledgeMenuPanel(StandardResources.GetString("AckMenu_Accept"),
                                                                StandardResources.GetString("AckMenu_Cancel"));

            this.mi_Edit.MainControl = PageControlInstance;
            this.mi_Edit.Editing = true;
            this.mi_Edit.SetupMenuDisplay();

            this.MainMenuItem.MenuItems.Add(mi_Edit);

            // The Prime Pump Menu Item
            this.mi_PrimePump = new BaseMenuItem();
            this.mi_PrimePump.Text = Resources.GetString("MenuItem_PrimeABSolvents");
            this.mi_PrimePump.IsBaseMenu = true;
            this.mi_PrimePump.Select += new BaseMenuItem.SelectEventHandler(this.mi_PrimePump_Select);

            this.mi_PrimePump.MenuDisplay = new AcknowledgeMenuPanel(StandardResources.GetString("AckMenu_Start"),
                                                                     StandardResources.GetString("AckMenu_Cancel"));

            // Priming uses its own control, so its settings are edited apart from the page's flow
            // fields.
            this.mi_PrimePump.MainControl = new PrimePumpControl();
            this.mi_PrimePump.Editing = true;

            this.MainMenuItem.MenuItems.Add(this.mi_PrimePump);

            // The Prime Seal Wash Menu Item
            this.mi_PrimeSealWash = new BaseMenuItem();
            this.mi_PrimeSealWash.Text = Resources.GetString("MenuItem_PrimeSealWash");
            // No confirmation panel is set here. The handler asks for confirmation itself, and
            // only when starting.
            this.mi_PrimeSealWash.Select += new BaseMenuItem.SelectEventHandler(this.mi_PrimeSealWash_Select);

            this.MainMenuItem.MenuItems.Add(this.mi_PrimeSealWash);

            // Stop Flow Menu Item

            this.mi_StopFlow = new BaseMenuItem();
            this.mi_StopFlow.ExclusiveEnabled = true;
            this.mi_StopFlow.Text = Resources.GetString("MenuItem_StopFlow");
            // Stop flow acts at once, with no confirmation.
            this.mi_StopFlow.Select += new BaseMenuItem.SelectEventHandler(this.mi_StopFlow_Select);

            this.MainMenuItem.MenuItems.Add(this.mi_StopFlow);

            // The Reset Menu Item
            this.mi_ResetInstrument = new BaseMenuItem();
            this.mi_ResetInstrument.OfflineEnabled = true;
            this.mi_ResetInstrument.Text = StandardResources.GetString("MenuItem_ResetInstrument");
            this.mi_ResetInstrument.Select += new BaseMenuItem.SelectEventHandler(this.mi_ResetInstrument_Click);

            this.MainMenuItem.MenuItems.Add(this.mi_ResetInstrument);

            // Prime Pump initialization
            string defaults = InstrumentControl.GetPageControlDefaultsXml(UpdatingPageControl.SystemName,
                                                                          "PrimePumpControl");

            // The prime control gets its defaults only here, once. A failing service call throws
            // out of the constructor.
            mi_PrimePump.MainControl.UpdateUserControls(defaults);
            #endregion

        }

        #endregion Constructors

        #region Event Handling

        #region Main Control


        /// <summary>
        /// If someone clicks on the main menu item, the seal wash menu text is set
        /// according to whether the seal wash is active, and the "Prime Pump" menu
        /// item is disabled while the instrument is already priming.
        /// </summary>
        private void MainMenuItem_Click(object sender, EventArgs e)
        {
            // Throws InvalidCastException if the page control is not a CoreBSMControl.
            CoreBSMControl control = (CoreBSMControl)this.PageControlInstance;

            // Change the menu text depending on whether seal wash prime is active
            if (control.IsSealWashActive)
            {
                // The text follows the flags from the last parsed status, which may lag behind the
                // instrument.
                this.mi_PrimeSealWash.Text = Resources.GetString("MenuItem_PrimeSealWashStop");
            }
            else
            {
                this.mi_PrimeSealWash.Text = Resources.GetString("MenuItem_PrimeSealWash");
            }

            // Change the menu text depending on whether the pump is priming
            if (control.IsPriming)
            {
                this.mi_PrimePump.Text = Resources.GetString("MenuItem_Priming");
                // Blocks a second prime while one is running. The block is cleared on the next
                // click after IsPriming turns false.
                this.mi_PrimePump.ForceDisabled = true;
            }
            else
            {
                this.mi_PrimePump.Text = Resources.GetString("MenuItem_PrimeABSolvents");
                this.mi_PrimePump.ForceDisabled = false;
            }
        }

        #endregion Main Control

        #region Menu Item Selected Event Handlers

        /// <summary>
        /// This method tells the pump to stop.
        /// </summary>
        /// <remarks>
        /// This is an example of the simplest menu selection.
        /// </remarks>
        private void mi_StopFlow_Select(object sender, EventArgs e)
        {
            CoreBSMInterface.InstrumentControl.StopPump(UpdatingPageControl.SystemName);
        }

        /// <summary>
        /// This method sends the seal wash prime command, asking for
        /// confirmation first when the seal wash is not active.
        /// </summary>
        private void mi_PrimeSealWash_Select(object sender, EventArgs e)
        {
            CoreBSMControl control = (CoreBSMControl)this.PageControlInstance;

            // Starting the seal wash needs confirmation
            if (!control.IsSealWashActive)
            {
                // Only starting asks for confirmation. While the seal wash is active, the same
                // PrimeSealWash call is sent unprompted, under the stop text set in
                // MainMenuItem_Click.
                if (ControllerMessageBox.Show(Resources.GetString("MsgBox_StartPrimeSeal"),
                                              ControllerMessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    CoreBSMInterface.InstrumentControl.PrimeSealWash(UpdatingPageControl.SystemName);
                }
            }
            else
            {
                // The seal wash is already active, send the command without asking
                CoreBSMInterface.InstrumentControl.PrimeSealWash(UpdatingPageControl.SystemName);
            }
        }

        /// <summary>
        /// This method handles the "Prime Pump" menu item for events. 
        /// It is called when "Prime Pump" is selected by the user.
        /// </summary>
        private void mi_PrimePump_Select(object sender, EventArgs e)
        {
            // The prime control is shown first, then put in edit mode and focused. The menu
            // selection is cleared with -1.
            OnControlChange(this, this.mi_PrimePump.MainControl);
            this.mi_PrimePump.MainControl.Editing = true;
            this.mi_PrimePump.Selection = -1;
            this.mi_PrimePump.MainControl.Focused = true;
        }

        /// <summary>
        /// This method handles the "Edit" menu item for events. 
        /// It is called when "Edit" is selected by the user. 
        /// </summary>
        /// <remarks>
        /// If the instrument controlled by the InstrumentPageInterface allows editing
        /// then this method is necessary to set up the control of the instrument.
        /// </remarks>
        private void mi_Edit_Click(object sender, EventArgs e)
        {
            // Puts the page into edit mode and gives it focus. The edit item's selection is
            // cleared with -1.
            this.PageControlInstance.Editing = true;
            this.mi_Edit.Selection = -1;
            this.PageControlInstance.Focused = true;
        }
        
        /// <summary>
        /// This method handles the "Reset" menu item for events. 
        /// It is called when "Reset" is selected by the user. 
        /// </summary>
        /// <remarks>
        /// This is a common part of all InstrumentPageInterface s. If some action needs to occur
        /// when someone wants to recover a control from a non-ready state, this is the place.
        /// </remarks>
        private void mi_ResetInstrument_Click(object sender, EventArgs e)
        {
            // Sent with no confirmation.
            InstrumentControl.ResetInstrument(UpdatingPageControl.SystemName);
        }

        #endregion Menu Item Selected Event Handlers

        #endregion Event Handling

    }
}
