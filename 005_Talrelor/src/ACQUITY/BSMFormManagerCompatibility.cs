/*
 * Runs a startup sequence for one instrument reached through IRemoteBSM, and gives its settings
 * and two UserControls to the startup form framework. RestoreSettings must run first. It creates
 * the CompatBSMStartupSettings object that the default, store and Settings members read, and it
 * pushes the parameters into the prime and equilibration controls. RunStartup starts StartupProc
 * on its own thread, which sends one Startup command, waits for the instrument, stops the pump and
 * then sets the final flow. That thread and its callers share startupStage and startupState: the
 * thread reports Available and polls the stage, AdvanceStartup moves the stage forward, and
 * InterruptStartup or a second RunStartup sets it to Null to end the thread's waits.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.Remote;

using Talrelor.ACQUITY.PlotControl;

namespace Talrelor.ACQUITY {
    public class BSMFormManagerCompatibility: IStartupFormManager {

        /// <summary>
        /// Internally maintain the latest startup state.
        /// </summary>
        private StState startupState;
        /// <summary>
        /// Stages of the startup handshake; Null means no startup is running, or that the running
        /// one should stop.
        /// </summary>
        private enum Stage { Null=0,Priming=1,SettingMethod=2 };
	
		/// <summary>
		/// The InstrumentId that this formmanager object manages
		/// </summary>
		private string instId=null;

		/// <summary>
		/// The remote control interface to the instrument
		/// </summary>
		private IRemoteBSM iRemoteBSM=null;

        /// <summary>
        /// Written both by the startup thread and by callers of AdvanceStartup, InterruptStartup
        /// and RunStartup; every polling loop in StartupProc exits once it reads Null.
        /// </summary>
        private Stage startupStage=Stage.Null;

        /// <summary>
        /// Changed only through Set("StartupWashColumn", ...); when true, the SettingMethod stage
        /// ends without sending a flow.
        /// </summary>
        private bool startupWashColumn=false;

        private MessageLog log=null;
        private CompatBSMStartupSettings bsmStartupSettings=null;

        /// <summary>
        /// Kept so that RunStartup can tell whether an earlier startup is still running.
        /// </summary>
        private Thread startupThread=null;

        protected BSMPrimeControl bsmPrimeControl=null;
        protected CoreBSMFlowControl bsmEquilControl=null;

        private BSMFormManager iFormManager=null;

        private BSMFormManagerCompatibility() {}

		/// <summary>
		/// Creates a compatibility FormManager object to manage a single BSM
		/// </summary>
		/// <param name="id">the Configuration name for the BSM</param>
		/// <param name="iRemoteBSM">The remote control interface to the BSM</param>
        public BSMFormManagerCompatibility(BSMFormManager fm, string id, IRemoteBSM remote)
        {
            iFormManager = fm;
			instId=id;
			iRemoteBSM=remote;
        }

        // Setting defaults for Nano configuration
        public void DefaultNanoSettings()
        {
            Log.Post(this,"Setting nano defaults");
            // Needs RestoreSettings to have run first, since bsmStartupSettings is created there;
            // the casts below rely on PrimeControl and EquilControl returning the types they
            // create.
            bsmStartupSettings.SetNanoDefaults();
            ((BSMPrimeControl)PrimeControl).Apply(bsmStartupSettings.parameters);
            ((CoreBSMFlowControl)EquilControl).Apply(bsmStartupSettings.parameters);
        }

        // Setting Standard defaults
        public void DefaultSettings()
        {
	        Log.Post(this,"Setting defaults");
            bsmStartupSettings.SetDefaults();
            ((BSMPrimeControl)PrimeControl).Apply(bsmStartupSettings.parameters);
            ((CoreBSMFlowControl)EquilControl).Apply(bsmStartupSettings.parameters);
        }

        /// <summary>
        /// Records and logs a change only when the state differs, so repeated calls with the same
        /// state write nothing.
        /// </summary>
        private void SetState(StState newState)
        {
	        if ( startupState != newState )
	        {
                Log.Post(this, string.Format("In Stage {0}, changing state from {1} to {2}"
                    ,startupStage.ToString(),startupState.ToString(),newState.ToString())
                    );
		        startupState=newState;
	        }
        }

        public void InterruptStartup()
        {
            // The Null stage makes StartupProc leave whichever wait it is in, and Idle tells
            // callers that nothing is ready.
            SetState(StState.Idle);
		    StartupStage=(int)Stage.Null;
        }

        public bool LogResult(string functionName, string instrumentName, string context)
        {
            return true;
        }

        // This function uses the last last determined startupState and stage to decide to advance to the next stage.
        // Do not access iRemoteBSM here.
        public bool AdvanceStartup()
        {
            // Moves on only while the startup thread reports Available. From Priming it goes to
            // SettingMethod with state Idle, which releases the thread's second wait. From
            // SettingMethod it clears the stage. In any other case it returns false and changes
            // nothing.
            if ( StartupState == StState.Available )
            { 
                switch ( startupStage )
                {
                    case Stage.Priming:
                        StartupStage=(int)Stage.SettingMethod;
                        SetState(StState.Idle);
                        return true;
                    case Stage.SettingMethod:
                        StartupStage=(int)Stage.Null;
                        return true;
                }
            }
            return false;
        }

        private void StartupProc()
        {
		    // Stage and state are set before any instrument call, so callers see Warmup at once.
		    StartupStage=(int)Stage.Priming;
		    SetState(StState.Warmup);
	
            try
            {
                // With the default parameters the command becomes
                // <Startup><PrimeA1/><PrimeA2/><PrimeB1/><PrimeB2/><PrimeTime>1.00</PrimeTime><PrimeSealWash/><FinalSolventA>1</FinalSolventA><FinalSolventB>1</FinalSolventB></Startup>;
                // prime flags that are off are left out rather than sent as false.
                string cmd="";
                CompatBSMStartupParameters p=bsmStartupSettings.parameters;

                if ( p.primeA1 ) 
                {
                        cmd+="<PrimeA1/>";
                }
                if ( p.primeA2 ) 
                {
		            cmd+="<PrimeA2/>";
                }
                if ( p.primeB1 )
                {
                        cmd+="<PrimeB1/>";
                }
                if ( p.primeB2 )
                {
		            cmd+="<PrimeB2/>";
                }
                // The invariant format writes a dot and two decimals, so a prime time of 1 becomes
                // 1.00 whatever the machine's culture.
                cmd+=string.Format(System.Globalization.NumberFormatInfo.InvariantInfo,
                    @"<PrimeTime>{0:F2}</PrimeTime>",p.primeTime);
                if ( p.primeSealWash )
                {
                        cmd+="<PrimeSealWash/>";
                }
                
                cmd+=string.Format("<FinalSolventA>{0}</FinalSolventA>",p.finalSolventA);
                cmd+=string.Format("<FinalSolventB>{0}</FinalSolventB>",p.finalSolventB);

                if ( cmd.Length > 0 ) iRemoteBSM.DoCommand("<Startup>"+cmd+"</Startup>");
		
			    // Waits 3 s before the first status check, then polls every 2 s until the
			    // instrument is idle, reports an error, or the stage is cleared.
			    Thread.Sleep(3000);

                // Wait for idle or error
		        while ( !iRemoteBSM.IsIdle && !iRemoteBSM.IsError && startupStage!=Stage.Null)
		        {
			        Thread.Sleep(2000);
		        }
                // An error clears the stage and sets Idle, so the Available and flow steps below
                // are skipped; the pump is still stopped.
                if ( iRemoteBSM.IsError )
                {
                    InterruptStartup();
                }
                iRemoteBSM.StopPump();
                
		        Thread.Sleep(1000);
		
		        // Goes on only once the stage is Priming or Null; any other stage waits here.
		        while ( startupStage!=Stage.Priming && startupStage!=Stage.Null)
		        {
			        Thread.Sleep(1000);
		        }

                if ( startupStage==Stage.Priming) 
                {
                    // Available is the signal AdvanceStartup checks for; the thread then polls
                    // every 2 s until AdvanceStartup moves the stage to SettingMethod or the stage
                    // is cleared.
                    SetState(StState.Available);
                    while ( startupStage!=Stage.SettingMethod && startupStage!=Stage.Null )
                    {
                        Thread.Sleep(2000);
                    }
                    
                    if ( startupStage==Stage.SettingMethod ) 
                    {
                        if ( startupWashColumn ) StartupStage=(int)Stage.Null;
                        else
                        {
                            // B gets the rest of the mix, so A at 95 gives B at 5. A solvent value
                            // of 2 selects Solvent2, and any other value selects Solvent1.
                            iRemoteBSM.SetFlow(p.finalFlowRate,p.finalCompositionA,100-p.finalCompositionA,
							    p.finalSolventA==2? Solvents.Solvent2: Solvents.Solvent1,
							    p.finalSolventB==2? Solvents.Solvent2: Solvents.Solvent1);
                        }
                        // Reached with Idle whether or not a flow was sent.
                        SetState(StState.Idle);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception ends the sequence after it is logged; startupState keeps whatever
                // value it last had.
                TraceLog.Write(TraceLevel.Error,"Exception :"+e.Message, "RemoteSM.RunStartup");
            }
            // Always reached, so the stage is Null when the thread exits, whether the sequence
            // finished, was interrupted or threw.
            StartupStage=(int)Stage.Null;
        }

        public bool RunStartup() {
            log.Post(this,"RunStartup() begins");

            // A startup that is still running is told to stop through the Null stage instead of a
            // second thread being started; the caller gets false and can call again once that
            // thread has ended.
            if ( startupThread != null && startupThread.IsAlive) { StartupStage=(int)Stage.Null; return false; }

            try
            {
                startupThread = new Thread(new ThreadStart(StartupProc));
                startupThread.Name=string.Format("Startup Thread - {0}",instId);
                startupThread.Start();
                return true;
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error,"Exception :"+e.Message, "RemoteBSM.RunStartup");
                return false;
            }
        }

        #region IStartupParameter Members

        public string Settings {
            get
            {
                // Same XML format that Set parses, built by CompatBSMStartupSettings.ToString.
                return bsmStartupSettings.ToString();
            }
            set
            {
                bsmStartupSettings.Set(value);
            }
        }

        public XmlDocument doc {
            get
            {
                return new XmlDocument();
            }
        }

        #endregion // IStartupParameter Members

        #region IStartupFormManager Members

        public int StartupStage
        {
            get 
            {
                return (int)startupStage;
            }
            set
            {
			    // Logs only when the stage actually changes.
			    if ( startupStage != (Stage)value) Log.Post(this,string.Format(
				    "Changing stage {0} --> {1}",startupStage.ToString(),((Stage)value).ToString()));
                startupStage=(Stage)value;
            }
        }

        public StState StartupState {
            get {
                return startupState;
            }
        }

        public  UserControl CharacterizeControl {
            get {
                return null;
            }
        }

        public UserControl EquilControl {
            get {
                // Created on first use and reused afterwards, so values applied here and read back
                // in StoreSettings go through the same control instance.
                if ( bsmEquilControl==null)  bsmEquilControl=new CoreBSMFlowControl();
                return bsmEquilControl;
            }
        }

        public string Get(string parameter)
        {
            // StartupWashColumn is the only parameter known here; any other name gives null.
            if ( parameter=="StartupWashColumn" ) return startupWashColumn?"true":"false";
            return null;
        }

        public void LoadSettings() {
        }

        public MessageLog Log {
            set {
                log=value;
            }

            get {
                return log;
            }
        }

        public UserControl PrimeControl {
            get {
                if ( bsmPrimeControl==null) bsmPrimeControl=new BSMPrimeControl();
                return bsmPrimeControl;
            }
        }

        public void Set(string parameter, string value)
        {
            // Only the exact string "true" turns the wash on; any other value, including "True",
            // turns it off.
            if ( parameter=="StartupWashColumn" ) startupWashColumn=(value=="true");
        }

        public void UpdateData(bool readFromForms) {
        }

        public bool Validate(out string msg) {
			msg="";
            return true;
        }

        #endregion // IStartupFormManager Members

        public void RestoreSettings() {
	        // Creates the settings object on the first call; later calls reload into the same
	        // object.
	        if ( bsmStartupSettings==null) bsmStartupSettings=new CompatBSMStartupSettings(instId);
            bsmStartupSettings.Restore();
            ((BSMPrimeControl)PrimeControl).Apply(bsmStartupSettings.parameters);
            ((CoreBSMFlowControl)EquilControl).Apply(bsmStartupSettings.parameters);
        }

        public void StoreSettings() {
            ((BSMPrimeControl)PrimeControl).Retrieve(bsmStartupSettings.parameters);
            ((CoreBSMFlowControl)EquilControl).Retrieve(bsmStartupSettings.parameters);
            bsmStartupSettings.Store();
        }

        #region IFormManager Members


        public Talrelor.ACQUITY.Remote.IInstrumentBase Instrument
        {
            get { return iRemoteBSM; }
        }

        #endregion // IFormManager Members

        #region IFormManager Members


        public string InstrumentId
        {
            get { return instId; }
        }

        #endregion
    }
}
