/*
 * Runs a degasser health check on a pump reached through IRemoteBSM and shows the pump status, a
 * recommendation and a pass or fail result. The constructor starts a RealtimeThread that polls
 * once a second. realtimeThread_RealTimeThreadEvent fetches the status XML, and
 * realtimeThread_DisplayStatusDataEvent parses it through UpdateStatusVariables into the shared
 * global* fields. The display handler then updates the labels, handles the error and idle states,
 * and passes the XML on to the base class inside a Queue. The Start override either sends the test
 * command at once or resets a pump that is in error; in that case the command goes out later, when
 * an idle status arrives. A group of bool flags tracks each run and is cleared together by
 * ResetControlFlags, while XmlToText turns a result XML into report text using the static alarms
 * table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Talrelor.Controls;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.Remote.Services;


namespace Talrelor.ACQUITY
{
    public class CoreBSMDegasserHealthCheckForm : DiagDialogBaseClass
    {
        /// <summary>
        /// Member variables.
        /// </summary>
        private string filename;
        /// <summary>
        /// Together with filename and chmfilename, this is filled by F1HelpFilter when the form is
        /// activated and handed back on deactivate, so the help context that was active before the
        /// form returns.
        /// </summary>
        private string keyword;
        private string chmfilename;
        /// <summary>
        /// Every instrument call is guarded by a null check on this field, and the parameterless
        /// constructor leaves it null.
        /// </summary>
        private IRemoteBSM iRemoteBSM = null;


        /// <summary>
        /// Becomes true only when PerformDegasserHealthCheckTest reports that execution started.
        /// Most decisions about results and the Start/Stop button depend on it.
        /// </summary>
        private bool hasSentStartDiagnosticCommand = false;
        /// <summary>
        /// Set when Start/Stop is clicked while the button shows StopText. It keeps
        /// SetStartStopButtonValues from enabling the button again, and it lets the display handler
        /// show "result not available" for a run that was stopped early.
        /// </summary>
        private bool hasSentStopDiagnosticCommand = false;
        /// <summary>
        /// Latches true the first time a status shows the running function text after a start was
        /// sent. HandleError uses it to tell a failure during priming from a failure in the test
        /// itself.
        /// </summary>
        private bool hasStartedTheActualTest = false;
        /// <summary>
        /// Blocks HandleError from fetching and showing results a second time for the same run.
        /// </summary>
        private bool wasResultDisplayed = false;
        /// <summary>
        /// True while a reset that Start issued is pending. Each idle status that arrives in this
        /// state calls SendStartCommand.
        /// </summary>
        private bool wasInstrumentInErrorStateOnStartButtonClicked = false;
        /// <summary>
        /// Not cleared by ResetControlFlags. It is set once results are shown and cleared only by a
        /// click on Start/Stop.
        /// </summary>
        private bool shouldShowTestCompletedMessage = false;
        /// <summary>
        /// Prime time in minutes, parsed from minutesEditBox. SendStartCommand forces it to 0 when
        /// neither line is checked.
        /// </summary>
        private float primeDuration = 0;


        /// <summary>
        /// Used for status indication.
        /// </summary>
        private string globalPreviousStatus;
        /// <summary>
        /// Text of the State element in the latest status. It is compared with errorStatusString
        /// and idleStatusString to pick the branch in the display handler.
        /// </summary>
        private string globalStatus;
        private string globalFunctionText;
        private string globalFunctionTextID;
        /// <summary>
        /// Null until the first status has been parsed. If Start runs before that, reading State
        /// throws inside its try block, and Start logs the exception and returns false.
        /// </summary>
        XmlDocument globalStatusXMLDoc;
        /// <summary>
        /// The XML string that is queued for the base class. SendStartCommand can replace it with a
        /// version in which State and Function have been rewritten.
        /// </summary>
        string globalStatusXMLDocAsString;

        /// <summary>
        /// These strings are read once in the constructor so that each status poll can compare them
        /// without further resource lookups.
        /// </summary>
        private string errorStatusString;
        private string idleStatusString;
        private string degasserHealthCheckRunningStatusString;
        private string degasserHealthCheckTestCompletedStatusString;
        private string healthCheckStatus;

        /// <summary>
        /// Polls for status on its own cycle. Each poll raises RealTimeThreadEvent to fetch the
        /// data, and then DisplayStatusDataEvent to show it.
        /// </summary>
        RealtimeThread realtimeThread;

        private System.ComponentModel.IContainer components = null;
        private ComboBox primeLineAPosition;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleLabel recommendation;
        private ConsoleLabel pumpStatus;
        private ConsoleButton startStopButton;
        private ConsoleLabel recommendationLabel;
        private ConsoleLabel optionsLabel;
        private ConsoleLabel result;
        private ConsoleLabel resultText;
        private ConsoleLabel primeSolventLineLabel;
        private ConsoleCheckBox primeB;
        private ConsoleLabel primeLabel;
        private ConsoleCheckBox primeA;
        private ConsoleLabel primeUnitsLabel;
        private ConsoleLabel optionsDetailsLabel;
        private ConsoleLabel healthCheckDurationLabel;
        public ConsoleTextBox minutesEditBox;
        private ConsoleLabel healthCheckDetailsLabel;
        private ConsoleButton cancelButton;
        private ComboBox primeLineBPosition;
        /// <summary>
        /// Static, so every instance of the form shares it. It maps AlarmTypeResult text to a
        /// reason string and is rebuilt by CreateAlarmsList in each remote-bound constructor.
        /// </summary>
        private static Dictionary<string, string> alarms = new Dictionary<string, string>();


        /// <summary>
        /// Only builds the controls. It leaves iRemoteBSM null and creates no RealtimeThread, so
        /// the null-guarded instrument calls do nothing.
        /// </summary>
        public CoreBSMDegasserHealthCheckForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// InitializeComponent must run before any control is touched. Because the whole body sits
        /// in one try block, a failure is logged and leaves the form partly configured.
        /// </summary>
        public CoreBSMDegasserHealthCheckForm(IRemoteBSM iRemote)
        {
            try
            {

                this.iRemoteBSM = iRemote;

                InitializeComponent();

                // Indicates whether will show an error in the "start command received" thread if the about to be started instrument state is not idle
                this.shouldShowErrorOnStartCommandIfStatusIsNotIdle = false;

                // Indicates whether will show an error in the "on init" thread and try to reset the instrument, if the instrument state is in error
                this.shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError = false;

                // Indicates whether the timer thread will be use for enabling or disabling the Start/Stop button
                this.shouldUseStartStopButtonEnableTimer = false;
                
                // Later steps compare FunctionName, case-insensitively, against the status
                // function text to recognise this test.
                this.FunctionName = Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002");
                FunctionNameToLog = this.Text;
                this.InstrIdentifier = iRemoteBSM.PumpName;
                this.StartStopButton = startStopButton;
                
                //We should set run time counter units here because somewhere in the test the runtimeCounter gets reset to default
                this.RuntimeCounter = runtimeCounter;
                // Units are set after RuntimeCounter is assigned, so they apply to the counter
                // that the base class holds.
                this.RuntimeCounter.Units =  Resources.GetString("DegasserHealthCheck_Min");

                this.BackColor = this.healthCheckDetailsLabel.BackColor;
                this.pumpStatus.BackColor = this.healthCheckDetailsLabel.BackColor;
                this.recommendation.BackColor = this.healthCheckDetailsLabel.BackColor;
                this.result.BackColor = this.healthCheckDetailsLabel.BackColor;

                this.recommendationLabel.ForeColor = Color.Navy;
                this.recommendationLabel.Font = new Font(this.recommendationLabel.Font, FontStyle.Bold);

                // SendStartCommand sends SelectedIndex + 1, so the first entry in each combo is
                // sent as line position 1.
                this.primeLineAPosition.SelectedIndex = 0;
                this.primeLineBPosition.SelectedIndex = 0;

                this.primeA.Checked = true;
                this.primeB.Checked = true;
                this.minutesEditBox.Enabled = true;

                this.errorStatusString = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                this.idleStatusString = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                this.degasserHealthCheckRunningStatusString = Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDDegasserTestRunning_340");
                this.degasserHealthCheckTestCompletedStatusString = Resources.GetString("DegasserHealthCheck_TestCompleted");

                // Must run before any result can arrive, because GetReasonFromResult and XmlToText
                // read the alarms table.
                this.CreateAlarmsList();
                this.SetLabelText(false, false, false, this.result, Resources.GetString("DegasserHealthCheck_ResultNotAvailable"));
                this.startStopButton.Enabled = true;

                // A 1000 ms interval means the display updates, and any deferred start is sent, at
                // most about once a second.
                this.realtimeThread = new RealtimeThread(this);
                this.realtimeThread.PollingIntervalMs = 1000;

                // Both handlers are attached before EnableUpdates is switched on, so the first
                // poll already has someone to deliver to.
                this.realtimeThread.DisplayStatusDataEvent += new Talrelor.ACQUITY.RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
                this.realtimeThread.RealTimeThreadEvent += new Talrelor.ACQUITY.RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);

                this.realtimeThread.EnableUpdates = true;
                

            }
            catch(Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        private void CoreBSMDegasserHealthCheckForm_Activated(object sender, EventArgs e)
        {
            // Saves the current help ID into the three fields before this form's own help ID
            // replaces it.
            F1HelpFilter.GetHelpID(ref this.filename, ref this.keyword, ref this.chmfilename);
            F1HelpFilter.SetDriverHelp(Identity.Info(), this, "HelpID_DegasserHealthCheck");
        }
      
        /// <summary>
        /// Resets the run flags and clears the completed message on every click. The only other
        /// thing it records is a stop request; no instrument command is sent from here.
        /// </summary>
        private void startStopButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (iRemoteBSM != null)
                {
                    ResetControlFlags();
                    shouldShowTestCompletedMessage = false;

                    // A stop click is recognised by comparing the button's current caption with
                    // StopText.
                    if (this.startStopButton.Text == StopText)
                    {
                        this.hasSentStopDiagnosticCommand = true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Updates are switched off and both handlers detached before Close, so no status
                // callback reaches the form while it is closing.
                this.realtimeThread.EnableUpdates = false;

                this.realtimeThread.DisplayStatusDataEvent -= 
                    new Talrelor.ACQUITY.RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);

                this.realtimeThread.RealTimeThreadEvent -=
                    new Talrelor.ACQUITY.RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);


                this.Close();

            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                // Unlike the other handlers, this one rethrows after logging, so a failure while
                // closing reaches the caller.
                throw;
            }

        }

        #region Prime Checkboxes handlers
        /// <summary>
        /// The duration box is disabled only when both lines are unchecked, because a run with no
        /// line primes for no time at all.
        /// </summary>
        private void primeA_CheckedChanged(object sender, EventArgs e)
        {
            this.primeLineAPosition.Enabled = this.primeA.Checked;
            if ((!this.primeA.Checked) && (!this.primeB.Checked))
                this.minutesEditBox.Enabled = false;
            else
                this.minutesEditBox.Enabled = true;
        }

        private void primeB_CheckedChanged(object sender, EventArgs e)
        {
            this.primeLineBPosition.Enabled = this.primeB.Checked;
            if ((!this.primeA.Checked) && (!this.primeB.Checked))
                this.minutesEditBox.Enabled = false;
            else
                this.minutesEditBox.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Puts back the help context that was saved in the Activated handler.
        /// </summary>
        private void CoreBSMDegasserHealthCheckForm_Deactivate(object sender, EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(this.filename, this.keyword, this.chmfilename);
        }

        #region Handlers for F1 support
        private void CoreBSMDegasserHealthCheckForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            F1HelpFilter.ShowContextHelp();
        }
        #endregion

        #region Diag Base Class Override Methods
        /// <summary>
        /// Runs in the polling step. Any failure is logged and statusObject stays null.
        /// </summary>
        protected override void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;

            try
            {
                statusObject = InstrumentGlobals<IRemoteBSM>.StatusXml(iRemoteBSM.Name);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Expects oStatusXml to be a string. The handler branches on State (error, idle, or
        /// anything else), then refreshes the recommendation and button state and latches the
        /// running flag. If iRemoteBSM is null or a step throws, the original object goes to the
        /// base class unchanged.
        /// </summary>
        protected override void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    // A malformed document or a missing element throws here, and all the remaining
                    // updates for this poll are skipped.
                    UpdateStatusVariables((string)oStatusXml);

                    if (string.Equals(globalStatus, errorStatusString))
                    {
                        HandleError();
                    }
                    else if (string.Equals(globalStatus, idleStatusString))
                    {
                        // The ready text goes up first. When a test has completed, the success
                        // check below replaces it in the same poll.
                        SetLabelText(false, false, false, this.pumpStatus, Resources.GetString("DegasserHealthCheck_ReadyStatusText"));

                        //If the instrument was in error or aux error and the start and the instrument was reset successfully
                        //After the reset is successful
                        //Because the statuses came really fast then send the start command
                        if (wasInstrumentInErrorStateOnStartButtonClicked)
                            SendStartCommand();

                        // The success ID is matched only once results have been shown. This keeps
                        // a success ID left over from an earlier run from being reported as this
                        // run's result.
                        if (globalFunctionTextID.Equals(Resources.GetICSEnumeration("tFunctionTextID", "FunctionTextIDDegasserTestSuccess_342")) &&
                            shouldShowTestCompletedMessage)
                        {
                            SetLabelText(false, false, false, this.pumpStatus, degasserHealthCheckTestCompletedStatusString);
                        }
                    }
                    else
                    {
                        // In any state other than error or idle, the status label shows the raw
                        // FunctionTextID.
                        SetLabelText(false, false, false, this.pumpStatus, globalFunctionTextID);

                        if (globalFunctionTextID.Equals(degasserHealthCheckRunningStatusString))
                            SetLabelText(false, false, false, this.result, Resources.GetString("DegasserHealthCheck_TestInProgrees"));

                        //If the test was forcebly stopped befor the results are recived 
                        if (!globalFunctionTextID.Equals(degasserHealthCheckRunningStatusString) && this.hasSentStopDiagnosticCommand && !this.wasResultDisplayed)
                        {
                            // Replaces an "in progress" text once the running ID has gone, after a
                            // stop was requested and before any result was shown.
                            SetLabelText(false, false, false, this.result, Resources.GetString("DegasserHealthCheck_ResultNotAvailable"));
                        }
                    }

                    ShowRecommendation();
                    SetStartStopButtonValues();

                    // Once the flag is true it stays true until ResetControlFlags, even after the
                    // running ID disappears.
                    if (!hasStartedTheActualTest)
                        hasStartedTheActualTest = CheckIfTestIsRunning();

                    //Base class implementation
                    Queue statusDataQueue = new Queue();
                    // Queues the cached string rather than the incoming one, so a State or
                    // Function rewritten by SendStartCommand is what the base class sees.
                    statusDataQueue.Enqueue(globalStatusXMLDocAsString);
                    oStatusXml = statusDataQueue;
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex);
                }
            }

            base.realtimeThread_DisplayStatusDataEvent(oStatusXml);
        }

        /// <summary>
        /// Proceeds only with a bound pump and a minutes value that is neither blank nor in error.
        /// For example, the text "5.0" parses to 5. If the pump is in error it is reset and true is
        /// returned, although the test command is only sent later from the idle branch of the
        /// display handler. When parsing fails, false is returned and the button is left disabled.
        /// </summary>
        protected override bool Start()
        {
            bool startCommandSent = false;

            if ((this.iRemoteBSM != null) && (!this.minutesEditBox.HasError) && (!this.minutesEditBox.IsBlank))
            {
                ResetControlFlags();
                primeDuration = 0;
                wasInstrumentInErrorStateOnStartButtonClicked = false;
                // The button stays disabled until SetStartStopButtonValues enables it again from a
                // later status.
                this.startStopButton.Enabled = false;

                if(Single.TryParse(minutesEditBox.Text, out primeDuration))
                {
                    try
                    {
                        // The decision uses the State element of the last polled status, not a
                        // fresh query to the pump.
                        if (String.Equals(globalStatusXMLDoc.DocumentElement["State"].InnerText, errorStatusString))
                        {
                            iRemoteBSM.ResetPump();
                            wasInstrumentInErrorStateOnStartButtonClicked = true;
                            startCommandSent = true;

                            //This is to stop the test from starting if the user turns of both pumpheads during the instrument is resseting
                            EnablePrimeControls(false);
                        }
                        else
                        {
                            startCommandSent = SendStartCommand();
                        }
                    }
                    catch (Exception exception)
                    {
                        TraceLog.WriteException(exception);
                    }
                }
            }
            
            return startCommandSent;
        }

        /// <summary>
        /// Gives the prime options back to the user after a run ends; SendStartCommand had disabled
        /// them.
        /// </summary>
        protected override void OnDiagStopped()
        {
            this.EnablePrimeControls(true);
        }

        /// <summary>
        /// Returns an empty queue when no pump is bound, and null if reading the pump status
        /// throws.
        /// </summary>
        protected override Queue GetStatusAndData()
        {
            try
            {
                Queue statusDataQueue = new Queue();

                if (this.iRemoteBSM != null)
                    statusDataQueue.Enqueue(iRemoteBSM.PumpStatusXml);

                return statusDataQueue;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }

            return null;
        }

        /// <summary>
        /// Aborts first and then resets, so that the pump is brought back from whatever state the
        /// abort left it in.
        /// </summary>
        protected override void InstrumentAbort()
        {
            if (this.iRemoteBSM != null)
            {
                try
                {
                    this.iRemoteBSM.AbortPump();
                    this.iRemoteBSM.ResetPump();
                }
                catch (Exception exception)
                {
                    TraceLog.WriteException(exception);
                }
            }
            
        }

        /// <summary>
        /// When there is no pump, or the call throws, the outputs stay empty and false.
        /// </summary>
        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            resultsXml = string.Empty;
            xmlResults = false;

            if (this.iRemoteBSM != null)
            {
                try
                {
                    xmlResults = this.iRemoteBSM.GetDegasserHealthCheckTestResults(out resultsXml);
                }
                catch (Exception exception)
                {
                    TraceLog.WriteException(exception);
                }
            }
        }

        /// <summary>
        /// Acts only on a run whose start command was recorded. An AlarmTypeResult of "0" shows a
        /// green bold pass; any other value shows a red bold failure. A missing element throws, and
        /// the exception is logged.
        /// </summary>
        protected override void DisplayResults(XmlNode resultsRoot)
        {
            try
            {
                if (resultsRoot != null && this.hasSentStartDiagnosticCommand)
                {
                    string resultsXml = resultsRoot.OuterXml;
                    string alarmType = resultsRoot["AlarmTypeResult"].InnerText;
                    string offendingValue = resultsRoot["OffendingValueResult"].InnerText;

                    if (alarmType == "0")
                    {
                        SetLabelText(false, true, true, this.result, Resources.GetString("DegasserHealthCheck_ResultPassed"));
                    }
                    else
                    {
                        string resultReason = GetReasonFromResult(alarmType);
                        SetLabelText(true, false, true, this.result, Resources.GetString("DegasserHealthCheck_ResultFailed"));
                    }

                    // This flag survives the ResetControlFlags call below. Together with the
                    // success function ID it lets the next idle status show the completed text.
                    shouldShowTestCompletedMessage = true;

                    wasResultDisplayed = true;
                    ResetControlFlags();
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Resets the status label to empty and the result label to "not available" in regular
        /// navy. SendStartCommand calls this when a new run starts.
        /// </summary>
        protected override void ClearResults()
        {
            try
            {
                SetLabelText(false, false, false, this.pumpStatus, string.Empty);
                SetLabelText(false, false, false, this.result, Resources.GetString("DegasserHealthCheck_ResultNotAvailable"));
                
                this.result.ForeColor = Color.Navy;

                this.result.Font = new Font(this.result.Font, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            
        }

        /// <summary>
        /// The pump is told to leave diagnostic mode before the base class finishes closing.
        /// </summary>
        protected override void OnCloseClicked()
        {
            if (this.iRemoteBSM != null)
                this.iRemoteBSM.TellSMToExitDiagnosticMode();

            base.OnCloseClicked();
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// This method updates the class variables
        /// with the values from the latest status XML
        /// </summary>
        /// <param name="statusXml">The latest status xml</param>
        private void UpdateStatusVariables(string statusXml)
        {
            // The raw string is kept so the display handler can pass it on unchanged when no
            // rewrite happens.
            globalStatusXMLDocAsString = statusXml;

            // A new document is built for every poll, so the cached document always reflects the
            // latest status, apart from any rewrite by SendStartCommand.
            globalStatusXMLDoc = new XmlDocument();
            globalStatusXMLDoc.LoadXml(statusXml);

            // The element indexer returns null for a missing child, so a status that lacks State,
            // FunctionText or FunctionTextID throws here.
            globalStatus = globalStatusXMLDoc.DocumentElement["State"].InnerText;
            globalFunctionText = globalStatusXMLDoc.DocumentElement["FunctionText"].InnerText;
            globalFunctionTextID = globalStatusXMLDoc.DocumentElement["FunctionTextID"].InnerText;

            if (globalPreviousStatus != globalStatus)
                globalPreviousStatus = globalStatus;

            // Read last. ShowRecommendation compares it with the DegasserHealthCheckState strings.
            healthCheckStatus = globalStatusXMLDoc.DocumentElement["DegasserHealthCheckStatus"].InnerText;
        }

        /// <summary>
        /// Red takes precedence over green, and navy is used when neither is set. The font is
        /// always replaced with a regular or bold copy of the label's current font.
        /// </summary>
        private void SetLabelText(bool isColorRed, bool isColorGreen, bool isFontBold, Label label, string text)
        {
            label.Text = text;

            if (isColorRed)
                label.ForeColor = Color.Red;
            else if (isColorGreen)
                label.ForeColor = Color.Green;
            else
                label.ForeColor = Color.Navy;

            if (isFontBold)
                label.Font = new Font(label.Font, FontStyle.Bold);
            else
                label.Font = new Font(label.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Called from Start, and again from the display handler on each idle status while a reset
        /// is pending. The hasSentStartDiagnosticCommand guard means the pump receives the command
        /// only once per run.
        /// </summary>
        private bool SendStartCommand()
        {
            bool startHasBeenSent = false;

            this.runtimeCounter.ResetText();
            this.runtimeCounter.Enabled = false;
            this.runtimeCounter.Show();

            #region Fake the health check state to ErrorReset, in order not to miss the end test result
            if(this.wasInstrumentInErrorStateOnStartButtonClicked && !this.hasStartedTheActualTest)
            {
                globalStatusXMLDoc.DocumentElement["State"].InnerText = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                    

                #region Report the health check as the running function, so an aux error raised before the test leaves no warning message
                globalStatusXMLDoc.DocumentElement["Function"].InnerText = FunctionName;
                #endregion

                // The cached string is rebuilt from the edited document so that the display
                // handler queues the rewritten status.
                globalStatusXMLDocAsString = globalStatusXMLDoc.DocumentElement.OuterXml;
            }
            #endregion

            // Once a start has been recorded, repeated calls return false without contacting the
            // pump.
            if (!this.hasSentStartDiagnosticCommand)
            {
                bool executionStarted = false;

                // If both A & B are not set, the pump shall be set to operate for 0 secs!!!
                if (!primeA.Checked && !primeB.Checked)
                {
                    // Overrides the parsed minutes, so a run with no line selected is sent a
                    // duration of 0.
                    primeDuration = 0;
                }

                // A checked line sends its position as SelectedIndex + 1, and an unchecked line
                // sends 0. For example, A checked on its second entry with B unchecked sends 2, 0
                // and the duration.
                executionStarted = this.iRemoteBSM.PerformDegasserHealthCheckTest(
                                                            (primeA.Checked == true ? this.primeLineAPosition.SelectedIndex + 1 : 0),
                                                            (primeB.Checked == true ? this.primeLineBPosition.SelectedIndex + 1 : 0),
                                                            primeDuration);

                // The counter is enabled and the options locked only when the pump accepted the
                // command. On refusal the counter stays reset and disabled.
                if (executionStarted)
                {
                    this.runtimeCounter.Enabled = true;
                    this.runtimeCounter.Show();
                    EnablePrimeControls(false);
                    ClearResults();                    
                }

                // The flag mirrors the pump's answer, so a refused command can be tried again on
                // the next call.
                this.hasSentStartDiagnosticCommand = executionStarted;
                startHasBeenSent = executionStarted;
            }

            return startHasBeenSent;
        }

        /// <summary>
        /// If error is recovered, after handling it,  
        /// handle to raw data, alarm data and log writing
        /// </summary>
        private void HandleError()
        {
            // If a result is available after a start, it is shown and logged. If the error came
            // after a start but before the running text was seen, the run is marked as failed
            // while priming. In both cases the status label then shows the LED alarm type.
            try
            {
                string resultsXml = string.Empty;
                bool xmlResults = false;
                

                // Case that if error occurs after starting health check button
                if (!wasResultDisplayed && hasSentStartDiagnosticCommand)
                {
                    // Results are fetched only for a run that was started and has no result shown
                    // yet, so errors without a run leave resultsXml empty.
                    this.GetResults(out resultsXml, out xmlResults);
                }

                // Parsing needs GetResults to report XML content and a non-empty string.
                if (!wasResultDisplayed && xmlResults && resultsXml != null && resultsXml != string.Empty && hasSentStartDiagnosticCommand)
                {
                    XmlDocument resultsDoc = new XmlDocument();
                    resultsDoc.LoadXml(resultsXml);
                    XmlNode resultsXmlNode = resultsDoc.DocumentElement;

                    this.DisplayResults(resultsXmlNode);

                    // The raw result XML is written to the diagnostic log under the function name
                    // and pump name that the constructor set.
                    LogWriter.LogWriter logWriter = new LogWriter.LogWriter(Globals.Remote.RemoteSystem.GetContext());
                    logWriter.Diagnostic(this.FunctionNameToLog, this.InstrIdentifier, resultsXml);
                }
                else if (!wasResultDisplayed && hasSentStartDiagnosticCommand && !hasStartedTheActualTest)
                {
                    // Both resource strings are joined as "failed; reason" and shown in red bold.
                    SetLabelText(true, false, true, this.result, string.Format("{0}; {1}", Resources.GetString("DegasserHealthCheck_ResultFailed"),Resources.GetString("DegasserHealthCheck_FailedWhilePrimingMessage")));
                    wasResultDisplayed = true;

                    ResetControlFlags();
                }
                

                // This line runs in every error poll. A status without a LedAlarm/Type element
                // throws here and is logged.
                XmlNode ledAlarm = this.globalStatusXMLDoc.DocumentElement.SelectSingleNode("LedAlarm");
                string ledAlarmType = ledAlarm["Type"].InnerText;

                SetLabelText(true, false, true, this.pumpStatus, ledAlarmType);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// True only after a start was sent and the function ID equals the running string. A
        /// running ID with no start recorded does not count.
        /// </summary>
        private bool CheckIfTestIsRunning()
        {
            bool isRunning = false;

            if (this.hasSentStartDiagnosticCommand && string.Equals(this.globalFunctionTextID, degasserHealthCheckRunningStatusString))
            {
                isRunning = true;
            }

            return isRunning;
        }

        /// <summary>
        /// Leaves shouldShowTestCompletedMessage and primeDuration unchanged, and puts the runtime
        /// counter back to its reset, disabled state.
        /// </summary>
        private void ResetControlFlags()
        {
            this.hasSentStartDiagnosticCommand = false;
            this.hasSentStopDiagnosticCommand = false;
            this.hasStartedTheActualTest = false;
            this.wasInstrumentInErrorStateOnStartButtonClicked = false;
            this.wasResultDisplayed = false;

            this.runtimeCounter.ResetText();
            this.runtimeCounter.Enabled = false;
        }

        /// <summary>
        /// A running system gets the busy text. Otherwise the health check state picks the label
        /// text, and any value other than recommended or not-recommended falls back to the
        /// powering-up text.
        /// </summary>
        private void ShowRecommendation()
        {
            string runningStatus = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");

            // In remote session, display the error about the reason why the diag can't be performed
            if (this.globalStatus == runningStatus)
            {
                SetLabelText(false, false, false, this.recommendation, Resources.GetString("DegasserHealthCheck_RecommendationIfIntrumentBussy"));
            }
            else
            {
                string powerUpStatus = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStatePoweringUp_0");
                string notRecommendedStatus = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStateNotRecommended_1");
                string recommendedStatus = Resources.GetICSEnumeration("tDegasserHealthCheckState", "DegasserHealthCheckStateRecommended_2");
               

                // The label shows the enumeration string itself, not a separate message.
                if (this.healthCheckStatus == recommendedStatus)
                    SetLabelText(false, false, false, this.recommendation, recommendedStatus);
               else
                {
                    if (this.healthCheckStatus == notRecommendedStatus)
                        SetLabelText(false, false, false, this.recommendation, notRecommendedStatus);
                    else 
                        SetLabelText(false, false, false, this.recommendation, powerUpStatus);
                }

                this.recommendation.Show();
                this.recommendationLabel.Show();
            }

        }

        /// <summary>
        /// The four rules are applied in order, so the last one can turn off what an earlier one
        /// turned on. For example, an error status with no start sent and no stop requested enables
        /// a disabled button.
        /// </summary>
        private void SetStartStopButtonValues()
        {
            if (string.Equals(this.globalStatus, errorStatusString) && !hasSentStartDiagnosticCommand && !this.startStopButton.Enabled && !this.hasSentStopDiagnosticCommand)
            {
                this.startStopButton.Enabled = true;
            }

            if (hasSentStartDiagnosticCommand && string.Equals(this.globalFunctionTextID, degasserHealthCheckRunningStatusString) && !this.hasSentStopDiagnosticCommand)
            {
                this.startStopButton.Enabled = true;
            }

            // Matches FunctionTextID against FunctionName as a case-insensitive prefix, so it
            // applies to any function ID that begins with the function name.
            if (this.globalFunctionTextID.ToLower().StartsWith(this.FunctionName.ToLower()) 
                && (hasSentStartDiagnosticCommand || this.wasInstrumentInErrorStateOnStartButtonClicked) 
                && !this.startStopButton.Enabled && !this.hasSentStopDiagnosticCommand)
            {
                this.startStopButton.Enabled = true;
            }

            // The same prefix test on FunctionText appears both OR-ed and negated, so this clause
            // can hold only when a start was sent or a reset is pending. Even then, the running ID
            // or a shown result keeps the button enabled.
            if ((((hasSentStartDiagnosticCommand || this.wasInstrumentInErrorStateOnStartButtonClicked) ||
                    this.globalFunctionText.ToLower().StartsWith(this.FunctionName.ToLower())) && startStopButton.Enabled && !wasResultDisplayed &&
                    !this.globalFunctionText.ToLower().StartsWith(this.FunctionName.ToLower()))
                    && !string.Equals(this.globalFunctionTextID, degasserHealthCheckRunningStatusString))
                this.startStopButton.Enabled = false;
        }

        /// <summary>
        /// Locks or unlocks all the prime inputs as a group, including the labels, without looking
        /// at the checkbox states.
        /// </summary>
        private void EnablePrimeControls(bool enable)
        {
            this.primeA.Enabled = enable;
            this.primeB.Enabled = enable;
            this.primeLineAPosition.Enabled = enable;
            this.primeLineBPosition.Enabled = enable;
            this.primeSolventLineLabel.Enabled = enable;
            this.primeLabel.Enabled = enable;
            this.primeUnitsLabel.Enabled = enable;
            this.minutesEditBox.Enabled = enable;
        }

        #region Static methods
        /// <summary>
        /// Formats the XML results of a degasser health check
        /// test and formats them in a format that fits a log 
        /// file (the log file of degasser health check test) 
        /// information.
        /// </summary>
        /// <param name="xml">
        /// The xml with all the results of the degasser health 
        /// check.
        /// </param>
        /// <returns>
        /// The formated test results in a format that fits a log
        /// file (the log file of degasser health check test) 
        /// information.
        /// </returns>
        public static string XmlToText(string xml)
        {
            // Returns an empty string for null input, and for any parse or lookup failure, which
            // is logged. A failed result appends the reason, using it as a format string with
            // OffendingValueResult as {0}. For example, a code of "27" looks up its reason and
            // fills in the offending value, while an unknown code adds an empty reason.
            try
            {
                if (xml != null)
                {
                    StringBuilder result = new StringBuilder();
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);

                    XmlNode root = xmlDoc.DocumentElement;

                    result.Append(Resources.GetString("BSMName"));
                    result.Append(string.Format(":  {0}", Resources.GetString("DegasserTest_ReportDegasserTest")));
                    result.Append("\r\n");

                    if (root["AlarmTypeResult"].InnerText == "0")
                    {
                        result.Append(Resources.GetString("DegasserHealthCheck_ReportResult"));
                        result.Append(Resources.GetString("DegasserHealthCheck_ResultPassed"));
                    }
                    else
                    {
                        result.Append(Resources.GetString("DegasserHealthCheck_ReportResult"));
                        result.Append(Resources.GetString("DegasserHealthCheck_ResultFailed"));
                        result.Append("\r\n");

                        result.Append(Resources.GetString("DegasserHealthCheck_ReportResultReason"));
                        string resultReason = GetReasonFromResult(root["AlarmTypeResult"].InnerText);
                        result.Append(string.Format(resultReason, root["OffendingValueResult"].InnerText));
                    }

                    result.Append("\r\n");

                    return result.ToString();
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }

            return string.Empty;
        }
        
        /// <summary>
        /// TryGetValue sets reason to null for an unknown key, so the null check turns unknown
        /// codes into an empty string.
        /// </summary>
        private static string GetReasonFromResult(string result)
        {
            string reason = string.Empty;
            alarms.TryGetValue(result, out reason);

            if (reason == null)
                return string.Empty;

            return reason;
        }

        /// <summary>
        /// Creates a dictionary for the pump result reasons
        /// </summary>
        private void CreateAlarmsList()
        {
            // The clear is needed because the dictionary is static and Add throws on a duplicate
            // key, so a second instance of the form would otherwise fail here.
            alarms.Clear();
            alarms.Add("26", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserCommError_26"));
            alarms.Add("27", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserVacuumError_27"));
            alarms.Add("28", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserFault_28"));
            alarms.Add("55", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserRange_55"));
            alarms.Add("56", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserNoVaccum_56"));
            alarms.Add("57", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserFailedSetPoint_57"));
            alarms.Add("58", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserHighPressure_58"));
            alarms.Add("59", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserResetLimit_59"));
            alarms.Add("60", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserElectronics_60"));
            alarms.Add("61", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserCommunications_61"));
            alarms.Add("62", Resources.GetICSEnumeration("tAlarmType", "Alarm_DegasserLeak_62"));
        }
        #endregion

        #endregion

        /// <summary>
        /// Disposes only the designer container; the base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The minutes box accepts 0.1 to 60 and defaults to 5. Both prime
        /// checkboxes start checked, and each line combo holds two entries. The Cancel button
        /// returns DialogResult.Cancel and skips validation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreBSMDegasserHealthCheckForm));
            this.primeLineAPosition = new System.Windows.Forms.ComboBox();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.recommendation = new Talrelor.ACQUITY.ConsoleLabel();
            this.pumpStatus = new Talrelor.ACQUITY.ConsoleLabel();
            this.startStopButton = new Talrelor.ACQUITY.ConsoleButton();
            this.recommendationLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.optionsLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.result = new Talrelor.ACQUITY.ConsoleLabel();
            this.resultText = new Talrelor.ACQUITY.ConsoleLabel();
            this.primeSolventLineLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.primeB = new Talrelor.ACQUITY.ConsoleCheckBox();
            this.primeLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.primeA = new Talrelor.ACQUITY.ConsoleCheckBox();
            this.primeUnitsLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.optionsDetailsLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.healthCheckDurationLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.minutesEditBox = new Talrelor.ACQUITY.ConsoleTextBox();
            this.healthCheckDetailsLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.cancelButton = new Talrelor.ACQUITY.ConsoleButton();
            this.primeLineBPosition = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recommendation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recommendationLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeSolventLineLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeUnitsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsDetailsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.healthCheckDurationLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.healthCheckDetailsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // primeLineAPosition
            // 
            this.primeLineAPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primeLineAPosition.FormattingEnabled = true;
            this.primeLineAPosition.Items.AddRange(new object[] {
            resources.GetString("primeLineAPosition.Items"),
            resources.GetString("primeLineAPosition.Items1")});
            resources.ApplyResources(this.primeLineAPosition, "primeLineAPosition");
            this.primeLineAPosition.Name = "primeLineAPosition";
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraLargeBold;
            this.runtimeCounter.CounterHeight = 20;
            this.runtimeCounter.CounterY = 1;
            this.runtimeCounter.DecimalPlaces = 1;
            this.runtimeCounter.EnableThumbDragging = true;
            this.runtimeCounter.EnableWarningPoint = false;
            this.runtimeCounter.Exclusive = false;
            resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
            this.runtimeCounter.ForeColor = System.Drawing.Color.Navy;
            this.runtimeCounter.IsWaste = false;
            this.runtimeCounter.Maximum = 100;
            this.runtimeCounter.Minimum = 0;
            this.runtimeCounter.Name = "runtimeCounter";
            this.runtimeCounter.Offline = false;
            this.runtimeCounter.RoundedShape = false;
            this.runtimeCounter.SetPoint = 100;
            this.runtimeCounter.SetWarningPointColor = System.Drawing.Color.Green;
            this.runtimeCounter.ShowExtents = true;
            this.runtimeCounter.ShowMaximum = true;
            this.runtimeCounter.ShowMinimum = false;
            this.runtimeCounter.ShowSetPointLine = true;
            this.runtimeCounter.ShowTickMarks = false;
            this.runtimeCounter.ShowWarningPointLine = false;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Value = 0;
            this.runtimeCounter.WarningPoint = 90;
            // 
            // recommendation
            // 
            this.recommendation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.recommendation.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Opaque;
            this.recommendation.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.recommendation.DecimalPlaces = -1;
            this.recommendation.Exclusive = false;
            resources.ApplyResources(this.recommendation, "recommendation");
            this.recommendation.ForeColor = System.Drawing.Color.Navy;
            this.recommendation.Name = "recommendation";
            this.recommendation.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.recommendation.Offline = false;
            this.recommendation.WordWrap = false;
            // 
            // pumpStatus
            // 
            this.pumpStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.pumpStatus.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Opaque;
            this.pumpStatus.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.pumpStatus.DecimalPlaces = -1;
            this.pumpStatus.Exclusive = false;
            resources.ApplyResources(this.pumpStatus, "pumpStatus");
            this.pumpStatus.ForeColor = System.Drawing.Color.Navy;
            this.pumpStatus.Name = "pumpStatus";
            this.pumpStatus.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.pumpStatus.Offline = false;
            this.pumpStatus.WordWrap = false;
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Margin;
            this.startStopButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StandardBold;
            this.startStopButton.Exclusive = false;
            resources.ApplyResources(this.startStopButton, "startStopButton");
            this.startStopButton.ForeColor = System.Drawing.Color.Black;
            this.startStopButton.HasError = false;
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Offline = false;
            this.startStopButton.ToolTip = "";
            this.startStopButton.UseVisualStyleBackColor = false;
            this.startStopButton.Click += new System.EventHandler(this.startStopButton_Click);
            // 
            // recommendationLabel
            // 
            this.recommendationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.recommendationLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.recommendationLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.recommendationLabel.DecimalPlaces = -1;
            this.recommendationLabel.Exclusive = false;
            resources.ApplyResources(this.recommendationLabel, "recommendationLabel");
            this.recommendationLabel.ForeColor = System.Drawing.Color.Navy;
            this.recommendationLabel.Name = "recommendationLabel";
            this.recommendationLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.recommendationLabel.Offline = false;
            this.recommendationLabel.WordWrap = false;
            // 
            // optionsLabel
            // 
            this.optionsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.optionsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.optionsLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeBold;
            this.optionsLabel.DecimalPlaces = -1;
            this.optionsLabel.Exclusive = false;
            resources.ApplyResources(this.optionsLabel, "optionsLabel");
            this.optionsLabel.ForeColor = System.Drawing.Color.Navy;
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.optionsLabel.Offline = false;
            this.optionsLabel.WordWrap = false;
            // 
            // result
            // 
            this.result.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.result.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Opaque;
            this.result.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.result.DecimalPlaces = -1;
            this.result.Exclusive = false;
            resources.ApplyResources(this.result, "result");
            this.result.ForeColor = System.Drawing.Color.Navy;
            this.result.Name = "result";
            this.result.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.result.Offline = false;
            this.result.WordWrap = false;
            // 
            // resultText
            // 
            this.resultText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.resultText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeBold;
            this.resultText.DecimalPlaces = -1;
            this.resultText.Exclusive = false;
            resources.ApplyResources(this.resultText, "resultText");
            this.resultText.ForeColor = System.Drawing.Color.Navy;
            this.resultText.Name = "resultText";
            this.resultText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.resultText.Offline = false;
            this.resultText.WordWrap = false;
            // 
            // primeSolventLineLabel
            // 
            this.primeSolventLineLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primeSolventLineLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.primeSolventLineLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.primeSolventLineLabel.DecimalPlaces = -1;
            this.primeSolventLineLabel.Exclusive = false;
            resources.ApplyResources(this.primeSolventLineLabel, "primeSolventLineLabel");
            this.primeSolventLineLabel.ForeColor = System.Drawing.Color.Navy;
            this.primeSolventLineLabel.Name = "primeSolventLineLabel";
            this.primeSolventLineLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.primeSolventLineLabel.Offline = false;
            this.primeSolventLineLabel.WordWrap = false;
            // 
            // primeB
            // 
            this.primeB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primeB.Checked = true;
            this.primeB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primeB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.primeB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.primeB.Exclusive = false;
            resources.ApplyResources(this.primeB, "primeB");
            this.primeB.ForeColor = System.Drawing.Color.Navy;
            this.primeB.HasError = false;
            this.primeB.Name = "primeB";
            this.primeB.Offline = false;
            this.primeB.ToolTip = "";
            this.primeB.UseVisualStyleBackColor = false;
            this.primeB.CheckedChanged += new System.EventHandler(this.primeB_CheckedChanged);
            // 
            // primeLabel
            // 
            this.primeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primeLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.primeLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.primeLabel.DecimalPlaces = -1;
            this.primeLabel.Exclusive = false;
            resources.ApplyResources(this.primeLabel, "primeLabel");
            this.primeLabel.ForeColor = System.Drawing.Color.Navy;
            this.primeLabel.Name = "primeLabel";
            this.primeLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.primeLabel.Offline = false;
            this.primeLabel.WordWrap = false;
            // 
            // primeA
            // 
            this.primeA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primeA.Checked = true;
            this.primeA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primeA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.primeA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.primeA.Exclusive = false;
            resources.ApplyResources(this.primeA, "primeA");
            this.primeA.ForeColor = System.Drawing.Color.Navy;
            this.primeA.HasError = false;
            this.primeA.Name = "primeA";
            this.primeA.Offline = false;
            this.primeA.ToolTip = "";
            this.primeA.UseVisualStyleBackColor = false;
            this.primeA.CheckedChanged += new System.EventHandler(this.primeA_CheckedChanged);
            // 
            // primeUnitsLabel
            // 
            this.primeUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primeUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.primeUnitsLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.primeUnitsLabel.DecimalPlaces = -1;
            this.primeUnitsLabel.Exclusive = false;
            resources.ApplyResources(this.primeUnitsLabel, "primeUnitsLabel");
            this.primeUnitsLabel.ForeColor = System.Drawing.Color.Navy;
            this.primeUnitsLabel.Name = "primeUnitsLabel";
            this.primeUnitsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.primeUnitsLabel.Offline = false;
            this.primeUnitsLabel.WordWrap = false;
            // 
            // optionsDetailsLabel
            // 
            this.optionsDetailsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.optionsDetailsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.optionsDetailsLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.optionsDetailsLabel.DecimalPlaces = -1;
            this.optionsDetailsLabel.Exclusive = false;
            resources.ApplyResources(this.optionsDetailsLabel, "optionsDetailsLabel");
            this.optionsDetailsLabel.ForeColor = System.Drawing.Color.Navy;
            this.optionsDetailsLabel.Name = "optionsDetailsLabel";
            this.optionsDetailsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.optionsDetailsLabel.Offline = false;
            this.optionsDetailsLabel.WordWrap = false;
            // 
            // healthCheckDurationLabel
            // 
            resources.ApplyResources(this.healthCheckDurationLabel, "healthCheckDurationLabel");
            this.healthCheckDurationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.healthCheckDurationLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.healthCheckDurationLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.healthCheckDurationLabel.DecimalPlaces = -1;
            this.healthCheckDurationLabel.Exclusive = false;
            this.healthCheckDurationLabel.ForeColor = System.Drawing.Color.Navy;
            this.healthCheckDurationLabel.Name = "healthCheckDurationLabel";
            this.healthCheckDurationLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.healthCheckDurationLabel.Offline = false;
            this.healthCheckDurationLabel.WordWrap = false;
            // 
            // minutesEditBox
            // 
            this.minutesEditBox.BackColor = System.Drawing.Color.White;
            this.minutesEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.minutesEditBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ReadWrite;
            this.minutesEditBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.minutesEditBox.Exclusive = false;
            resources.ApplyResources(this.minutesEditBox, "minutesEditBox");
            this.minutesEditBox.ForeColor = System.Drawing.Color.Navy;
            this.minutesEditBox.HasError = false;
            this.minutesEditBox.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.Variant;
            this.minutesEditBox.InvariantText = "5.0";
            this.minutesEditBox.Maximum = 60;
            this.minutesEditBox.Minimum = 0.1F;
            this.minutesEditBox.Name = "minutesEditBox";
            this.minutesEditBox.OffIsZero = false;
            this.minutesEditBox.Offline = false;
            this.minutesEditBox.ToolTip = "";
            this.minutesEditBox.ValidationElement = null;
            this.minutesEditBox.ValidationSchema = "";
            this.minutesEditBox.ValidationXPath = "";
            this.minutesEditBox.Value = 5F;
            // 
            // healthCheckDetailsLabel
            // 
            resources.ApplyResources(this.healthCheckDetailsLabel, "healthCheckDetailsLabel");
            this.healthCheckDetailsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.healthCheckDetailsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Solid;
            this.healthCheckDetailsLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Standard;
            this.healthCheckDetailsLabel.DecimalPlaces = -1;
            this.healthCheckDetailsLabel.Exclusive = false;
            this.healthCheckDetailsLabel.ForeColor = System.Drawing.Color.Navy;
            this.healthCheckDetailsLabel.Name = "healthCheckDetailsLabel";
            this.healthCheckDetailsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.NumberText;
            this.healthCheckDetailsLabel.Offline = false;
            this.healthCheckDetailsLabel.WordWrap = false;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
            this.cancelButton.CausesValidation = false;
            this.cancelButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Margin;
            this.cancelButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StandardBold;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Exclusive = false;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.HasError = false;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Offline = false;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // primeLineBPosition
            // 
            this.primeLineBPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primeLineBPosition.FormattingEnabled = true;
            this.primeLineBPosition.Items.AddRange(new object[] {
            resources.GetString("primeLineBPosition.Items"),
            resources.GetString("primeLineBPosition.Items1")});
            resources.ApplyResources(this.primeLineBPosition, "primeLineBPosition");
            this.primeLineBPosition.Name = "primeLineBPosition";
            // 
            // CoreBSMDegasserHealthCheckForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.primeLineBPosition);
            this.Controls.Add(this.primeLineAPosition);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.recommendation);
            this.Controls.Add(this.pumpStatus);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.recommendationLabel);
            this.Controls.Add(this.optionsLabel);
            this.Controls.Add(this.result);
            this.Controls.Add(this.resultText);
            this.Controls.Add(this.primeSolventLineLabel);
            this.Controls.Add(this.primeB);
            this.Controls.Add(this.primeLabel);
            this.Controls.Add(this.primeA);
            this.Controls.Add(this.primeUnitsLabel);
            this.Controls.Add(this.optionsDetailsLabel);
            this.Controls.Add(this.healthCheckDurationLabel);
            this.Controls.Add(this.minutesEditBox);
            this.Controls.Add(this.healthCheckDetailsLabel);
            this.Controls.Add(this.cancelButton);
            this.Name = "CoreBSMDegasserHealthCheckForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CoreBSMDegasserHealthCheckForm_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.CoreBSMDegasserHealthCheckForm_Activated);
            this.Deactivate += new System.EventHandler(this.CoreBSMDegasserHealthCheckForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recommendation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recommendationLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeSolventLineLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeUnitsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsDetailsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.healthCheckDurationLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.healthCheckDetailsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
