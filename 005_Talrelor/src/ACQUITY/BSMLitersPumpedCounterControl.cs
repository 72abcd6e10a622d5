/*
 * Shows a solvent manager's pumped-volume counter with its threshold, and lets the user change the
 * threshold by clicking the counter. Setting RemoteBSM stores the remote object and rewrites the
 * caption. InstrumentID takes its name from that object, and UpdateControl uses that ID to fetch
 * status XML and copy the LitersPumped and LitersPumpedThreshold values into the counter. A click
 * opens a dialog bounded from 0 to 100000 and, on OK, sends the chosen threshold to the remote
 * object, so RemoteBSM must be set before the click for the send to succeed.
 */
using System;
using System.Xml;
using System.Globalization;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    ///<summary>User control to display the liters pumped counter, in a form suitable for using on BSM Service Are heroscreens.</summary>
    public class BSMLitersPumpedCounterControl : PMIUserControl
    {
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private IRemoteBSM iRemoteBSM;
		
        /// <summary> Constructor for BSMLitersPumpedCounterControl </summary>
        public BSMLitersPumpedCounterControl()
		{		
			// Initialize the new Counter component
			counter.DecimalPlaces = 3;
            // This default caption has no prefix; the RemoteBSM setter replaces it with a
            // role-prefixed caption.
            caption.Text = Resources.GetString( "LitersPumpedCounter_Caption" );
            this.counter.Units = Resources.GetString( "LitersPumpedCounter_Units" );
            counter.Click += new EventHandler( litersPumpedCounter_Click );
		}

        #region Overrides and Internal Functions

        /// <summary>Overridden to refresh the control display by reading values from the module.</summary>
        public override void UpdateControl()
        {
            // Any failure, such as unparsable XML or a missing element (the XmlNode indexer then
            // returns null), is swallowed, so the counter keeps its previous value and threshold.
            try
            {               
                string statusXml = InstrumentGlobals<IRemoteBSM>.StatusXml(InstrumentID);
                var xDoc = new XmlDocument();
                xDoc.LoadXml(statusXml);
                XmlNode statusNode = xDoc.DocumentElement;
                // The invariant format makes "12.345" parse as 12.345 whatever the UI culture is.
                this.counter.Value = Convert.ToDouble(statusNode["LitersPumped"].InnerText, NumberFormatInfo.InvariantInfo);
                var threshold = Convert.ToDouble(statusNode["LitersPumpedThreshold"].InnerText, NumberFormatInfo.InvariantInfo);
                this.counter.Threshold = threshold;        
            }
            catch (Exception)
            {
            }
        }


        ///<summary>
        /// Name of the remote instrument.
        ///</summary>
        public string InstrumentID
        {
            get
            {
                try
                {                    
                    // The name is fetched only while the cached value is empty, so after the first
                    // non-empty read, assigning a different RemoteBSM does not change it.
                    if (String.IsNullOrEmpty(instrumentID))
                    {
                        if (iRemoteBSM != null)
                            instrumentID = iRemoteBSM.Name;
                    }
                }
                catch
                {
                    // swallow errors, return empty string
                }
                return instrumentID; ;
            }
        }
        private string instrumentID = ""; // remote name


        private void litersPumpedCounter_Click( object sender, EventArgs e )
		{
			try
			{
                SetMaintenanceLevelForm slf = new SetMaintenanceLevelForm(Resources.GetString("ASMTopForm_PumpedVolume"), this.counter, BSMGlobals.HelpFile, "Preparing_the_Binary_Solvent_Manager/configuring_the_pumped_fluid_volume_threshold.htm");
				slf.Title = Resources.GetString("ASMTopForm_PumpedVolumeCaption");
				slf.Minimum = 0.0f;
				slf.Maximum = 100000.0f;
							
				slf.Minimum = 0.0f;
				slf.Maximum = 100000.0f;

				// Only OK sends the setting; Cancel leaves the remote threshold untouched.
				if(slf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					iRemoteBSM.SetLitersPumpedThreshold((float)slf.Setting);
			}
			catch(Exception ex)
			{
				// Failures, including a null remote object, are logged instead of being shown to
				// the user.
				TraceLog.WriteException(ex);
			}
        }
        #endregion

        /// <summary> Remote object for which to display volume pumped. </summary>
        public IRemoteBSM RemoteBSM		
        {
            get { return iRemoteBSM;  }
            set 
            { 
                iRemoteBSM = value;
                if (iRemoteBSM != null)
                {
                    // With more than one role, the caption is prefixed with RoleID; otherwise it
                    // is prefixed with RoleRoot, giving "<prefix> <localized caption>".
                    if (iRemoteBSM.RoleCount > 1)
                        caption.Text = string.Format("{0} {1}", iRemoteBSM.RoleID, Resources.GetString("LitersPumpedCounter_Caption"));
                    else
                        caption.Text = string.Format("{0} {1}", iRemoteBSM.RoleRoot, Resources.GetString("LitersPumpedCounter_Caption"));
                }
            }
	    }	

        #region Windows Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.caption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BSMLitersPumpedCounterControl
            // 
            this.Name = "BSMLitersPumpedCounterControl";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.ComponentModel.ISupportInitialize)(this.caption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
