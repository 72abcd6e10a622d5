/*
 * Draws a binary solvent manager as an animated flow diagram and keeps it in step with automation
 * status. Reading FlowModule the first time builds the whole diagram from an embedded XML layout:
 * one instrument node, four bottle nodes (A1, A2, B1, B2) linked to its two inlet ports, an outlet
 * and a waste port, and six value labels. Status XML pushed into AutomationStatusXml is parsed for
 * flow rate, composition, solvent selection and vent state, and passed to ShowFlow. ShowFlow fills
 * the labels and packs the active paths into a bit mask for the FlowPath setter. That setter
 * clears all flow, lights the chosen paths, and restarts animation when the mask changes.
 * FlowModule must be built before ShowFlow or FlowPath run, since both use flowModule and the
 * labels directly. SolventMultiPortNode gives each bottle a tooltip with its solvent name from a
 * catalog.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Globalization;
using System.Text;
using System.Xml;
using System.IO;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.PlotControl;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.LogWriter;
using Talrelor.ACQUITY.SolventLibrary;
using Talrelor.ACQUITY.AutomationUtilities;

using Northwoods.Go;

namespace Talrelor.ACQUITY
{
    //////////////////////////////////////////////////////////////////////////////
    //
    // representation of a BSM
    //
    // version of BSMFormManager that supports AMT
    //
    public class BSMFormManagerAMT : BSMFormManager, IAMTInstrument, IAMTFlowModule
    {
        /// <summary>
        /// Values 1 to 4 match the order in which FlowModule fills FlowPaths (A1, A2, B1, B2), so
        /// ShowFlow finds a path at index value-1.
        /// </summary>
        public enum BSMFlowPath
        {
            Off       = 0,
            A1        = 1,  // solvent A ssv position 1
            A2        = 2,  // solvent A ssv position 2
            B1        = 3,  // etc.
            B2        = 4,
            Waste     = 5,  // to waste
            System    = 6,  // to column/instrument
            /// <summary>
            /// One past the highest path value, so it is 7.
            /// </summary>
            LastFlowPath = System + 1 // always the last one
        };
        /// <summary>
        /// Bits of the mask built by ShowFlow and decoded by the FlowPath setter. The low two bits
        /// hold selection A (1 or 2) and the next two hold selection B (1 or 2). 0x10 lights waste
        /// and 0x20 lights the outlet.
        /// </summary>
        public enum BSMFlowBits
        {
            A1      = 0x0001,
            A2      = 0x0002,
            B1      = 0x0004,
            B2      = 0x0008,
            Waste   = 0x0010,
            System  = 0x0020
        };
        // properties and attributes
        private AMTLabel        ventValveLabel = null;  // shows name of valve position
        private AMTLabel        flowRateLabel = null; // shows reading for Flow Rate
        private AMTLabel        percentALabel = null; // shows reading for % solvent A flow
        private AMTLabel        percentBLabel = null; // shows reading for % solvent B flow
        private AMTLabel        ssvALabel = null; // shows reading for solvent A selection
        private AMTLabel        ssvBLabel = null; // shows reading for solvent B selection

        /// <summary>
        /// Builds a new array on each call, always in the same six-entry order. Entries stay null
        /// until FlowModule creates the labels.
        /// </summary>
        public AMTLabel[] Labels
        {
            get
            {
                AMTLabel[] labels = new AMTLabel[6];
                int        j  = 0;

                labels[j++] = ventValveLabel;
                labels[j++] = flowRateLabel;
                labels[j++] = percentALabel;
                labels[j++] = percentBLabel;
                labels[j++] = ssvALabel;
                labels[j++] = ssvBLabel;

                return labels;
            }
        }

        public  BSMFormManagerAMT() {
        }

        /// <summary>
        /// Set by ShowFlow: true only when the rate is above zero and the vent valve points to the
        /// system.
        /// </summary>
        private bool    hasFlow = false;  // possibly=modeled attributes

        private MultiPortNode       instrumentNode = null;  // nodal representation of the frame
        /// <summary>
        /// Filled by FlowModule in A1, A2, B1, B2 order. The AutomationStatusXml setter walks these
        /// slots with a running count in that same order.
        /// </summary>
        private MultiPortNode[]     bottles = new MultiPortNode[4];
        private string              layoutConfig = null;
        /// <summary>
        /// Indexed as 2*group+selection-1, so A1 is goldenrod, A2 blue, B1 firebrick and B2 green.
        /// The instrument's inlet ports take the A1 and B1 colours.
        /// </summary>
        private System.Drawing.Color[] solventColor = new System.Drawing.Color[4] { Color.Goldenrod,Color.Blue,Color.Firebrick,Color.Green };
        /// <summary>
        /// Last mask given to the FlowPath setter. 0 means nothing flows.
        /// </summary>
        private int                 flowPath = 0;
        private AMTFlowModule       flowModule = null;
        /// <summary>
        /// Node and link entries from the embedded diagram XML. tNode and tLink restore saved
        /// attributes from them, so they must be loaded before any node or link is made.
        /// </summary>
        private XmlNodeList         nodes = null;
        private XmlNodeList         links = null;
        private TransformMultiPortNode tNode = new TransformMultiPortNode();
        private TransformLink       tLink = new TransformLink();
        /// <summary>
        /// Because this is true, FlowModule makes every diagram object selectable, movable,
        /// resizable and deletable.
        /// </summary>
        private bool                developmentMode = true;

        public MultiPortNodeList AMTNodes
        {
            get
            {
                return flowModule.Nodes;
            }
        }

        // show the flow of a path, or reset all flow
        private void    ShowFlow(BSMFlowPath path)
        {
            // Off resets every path, link and port, plus the waste and outlet links. The loop
            // stops at the first empty FlowPaths slot.
            if (path == BSMFlowPath.Off)        // reset all flow
            {
                foreach (AMTFlowPath p in flowModule.FlowPaths) {
                    if (p == null) break;
                    p.Flowing = false;
                    foreach (AMTLink l in p) {
                        l.Flowing = false;
                        if (l.FromPort is MultiPortNodePort) ((MultiPortNodePort)l.FromPort).Flowing = false;
                        if (l.ToPort is MultiPortNodePort)   ((MultiPortNodePort)l.ToPort).Flowing = false;
                    }
                }
                SetWasteFlow(false);
                SetOutletFlow(false);
            }
            else
            {
                // A path value maps to slot value-1. For example, A2 (2) picks FlowPaths[1], which
                // FlowModule named "A2".
                AMTFlowPath p = flowModule.FlowPaths[(int)path-1];
                p.Flowing = true;
                foreach (AMTLink l in p) {
                    l.Flowing = true;
                    if (l.FromPort is MultiPortNodePort) ((MultiPortNodePort)l.FromPort).Flowing = true;
                    if (l.ToPort is MultiPortNodePort)   ((MultiPortNodePort)l.ToPort).Flowing = true;
                }
            }
        }

        public int      FlowPath  {
            get {
                return flowPath;
            }
            set {
                int previousFlowPath;

                // Clears the flowing state of every link and port on each path, and of the waste
                // and outlet links, so only the bits in the new mask stay lit.
                foreach (AMTFlowPath p in flowModule.FlowPaths) {
                    if (p == null) break;
                    foreach (AMTLink l in p) {
                        l.Flowing = false;
                        if (l.FromPort is MultiPortNodePort) ((MultiPortNodePort)l.FromPort).Flowing = false;
                        if (l.ToPort is MultiPortNodePort)   ((MultiPortNodePort)l.ToPort).Flowing = false;
                    }
                }
                SetWasteFlow(false);
                SetOutletFlow(false);

                // The old mask is kept so the animation restarts only on a real change.
                previousFlowPath = flowPath;
                flowPath = value;
                if (value > 0) {
                    uint selectionA, selectionB;
                    // A value of 3 in either two-bit field counts as no selection. For example,
                    // mask 0x21 gives selectionA=1 and selectionB=0, so only A1 flows and the
                    // outlet is lit.
                    selectionA = (uint)value & 0x03; if (selectionA > 2) selectionA = 0;   // a1,a2
                    selectionB = ((uint)value & 0x0C) >> 2; if (selectionB > 2) selectionB = 0;   // b1,b2
                    if (selectionA > 0 || selectionB > 0) {   // if solvents are selected
                        // Maps selection 1 or 2 onto BSMFlowPath A1/A2 (and B1/B2 below). For
                        // example, value 0x16 gives selectionA=2 and selectionB=1, so A2 and B1
                        // flow and waste is lit.
                        if (selectionA > 0) ShowFlow((BSMFlowPath)((int)BSMFlowPath.A1 + selectionA - 1));
                        if (selectionB > 0) ShowFlow((BSMFlowPath)((int)BSMFlowPath.B1 + selectionB - 1));
                    }
                    // The waste and system bits are tested on their own. ShowFlow sets only one of
                    // them, but a caller could set both.
                    if ((value & (int)BSMFlowBits.Waste) != 0) SetWasteFlow(true);    // and waste
                    if ((value & (int)BSMFlowBits.System) != 0) SetOutletFlow(true);   // or outlet
                }
                else {
                    SetWasteFlow(false);
                    SetOutletFlow(false);
                }

                // Repeated status updates that give the same mask do not restart the animation.
                if (previousFlowPath != flowPath)
                    RestartAnimation();
            }
        }

        /// <summary>
        /// Restarts the animation on the first IAMTFormManager found among the top-level forms,
        /// then stops looking.
        /// </summary>
        private void RestartAnimation()
        {
            foreach (object obj in Globals.TopFormList.Values)
                if (obj is IAMTFormManager) { ((IAMTFormManager)obj).RestartAnimation(); break; }
        }

        public ConnectionList AMTConnections { get { return flowModule.Connections; } }

        public MultiPortNode InstrumentNode   { get { return instrumentNode; } }
        /// <summary>
        /// Builds the instrument node with its icon at 30% opacity and adds four ports. Ports 0 and
        /// 1 are the inlets for groups A and B, at the bottom a quarter and three quarters across.
        /// Ports 2 and 3 are the outlet and waste, on the right side at 2/5 and 3/5 of the height.
        /// Saved XML attributes are applied last.
        /// </summary>
        private MultiPortNode MakeInstrumentNode()
        {
            MultiPortNode  node = new MultiPortNode(this, "instrument");
            MultiPortNodePort port;         // a reusable handle
            int            indx = 0;
            node.Initialize(null, null, Identity.Info().Family);
            var s = GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BSM.jpg");
            node.Icon = new GoImage();
            Image img = Bitmap.FromStream(s);
            ((GoImage)node.Icon).Image = node.SetOpacity(img,30);
            node.Label.SetSpotLocation(GoObject.BottomLeft, node.Icon, GoObject.TopLeft);
            node.Label.Movable = false;
            node.Label.Visible = false;
            node.SetWidth(204);

            // add the ports
            float x = node.Image.Width;
            // Port offsets follow the image size. For example, a 200-pixel-wide image puts the
            // inlet ports at x=50 and x=150, and 8 pixels below the image.
            float y = node.Image.Height;
            float dy = 8;

            port = (MultiPortNodePort)node.AddPort(indx++, new SizeF(x/4,y+dy),GoObject.BottomCenter);
            port.BrushColor = solventColor[0];
            port = (MultiPortNodePort)node.AddPort(indx++, new SizeF(3*x/4,y+dy),GoObject.BottomCenter);
            port.BrushColor = solventColor[2];
            // The outlet and waste ports are kept in fields for the Outlet and Waste properties.
            port = outletPort = (MultiPortNodePort)node.AddPort(indx++, new SizeF(x+dy,2*y/5),GoObject.MiddleRight);
            port.BrushColor = Color.Blue;
            port = wastePort = (MultiPortNodePort)node.AddPort(indx++, new SizeF(x+dy,3*y/5),GoObject.MiddleRight);
            port.BrushColor = Color.Blue;

            node.offset = node.Position;
            tNode.Restore(node, nodes);
            return node;
        }

        /// <summary>
        /// Four bottle images are loaded once, on the first BottleNode call, and shared by later
        /// bottles. The AutomationStatusXml setter swaps in the ghost image for a missing bottle.
        /// </summary>
        private Image[]   bottleImg = new Image[4];
        private Image     bottleGhostImg = null;
        /// <summary>
        /// Names the bottle by group letter plus selection, so group 1 with valvePos 2 gives "B2"
        /// and ssvIndex 1. Image and colour use 2*index+valvePos-1, so that bottle uses slot 3
        /// (green). FlowModule always passes valvePos 1 or 2 here, because both groups have two
        /// selections.
        /// </summary>
        private MultiPortNode BottleNode(int index, int valvePos)
        {
            string sname = ((char)('A'+index)).ToString();
            if (valvePos > 0) sname += valvePos.ToString();
            MultiPortNode  node = new SolventMultiPortNode(this, sname,index,valvePos-1);
            node.Initialize(null, null, sname);
            if (bottleImg[0] == null) {
                var s =  GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BottleYellow.gif");
                bottleImg[0] = Bitmap.FromStream(s);
                s =  GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BottleBlue.gif");
                bottleImg[1] = Bitmap.FromStream(s);
                s =  GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BottleRed.gif");
                bottleImg[2] = Bitmap.FromStream(s);
                s =  GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BottleGreen.gif");
                bottleImg[3] = Bitmap.FromStream(s);
                s = GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Images.BottleGhost.gif");
                bottleGhostImg = Bitmap.FromStream(s);
            }
            node.Icon = new GoImage();
            ((GoImage)node.Icon).Image = bottleImg[2*index+valvePos-1];
            node.Label.Movable = false;
            node.SetHeight(60);
            node.Icon.AutoRescales = false;
            node.Label.SetSpotLocation(GoObject.TopCenter, node.Icon, GoObject.BottomCenter);

            // add the ports
            MultiPortNodePort port;         // a reusable handle
            int           indx = 0;
            float         x = node.Image.Width;
            float         y = node.Image.Height;
            int           d = 6;
            // One port, 6 pixels above the icon's top centre. FlowModule uses it as the source of
            // the bottle's link.
            port = (MultiPortNodePort)node.AddPort(indx++, new SizeF(x/2,-d),GoObject.TopCenter);
            port.BrushColor = solventColor[2*index+valvePos-1];

            tNode.Restore(node, nodes);
            return node;
        }

        public bool HasFlow     { get { return hasFlow; }
                                  set { hasFlow = value; }
                                }
        public AMTFlowModule FlowModule {
            get {
                // Builds the diagram only on the first read. The setter drops the module, so the
                // next read rebuilds everything, including new labels and nodes.
                if (flowModule == null) {               // must ensure multiple calls
                    flowModule = new AMTFlowModule(this,Identity.Info().Family);
                    ventValveLabel = new AMTLabel("ventValve",flowModule,60,256);
                    flowRateLabel = new AMTLabel("flowRate",flowModule,100,256);
                    percentALabel = new AMTLabel("percentA",flowModule,60,1);
                    percentBLabel = new AMTLabel("percentB",flowModule,60,1);
                    ssvALabel = new AMTLabel("ssvA",flowModule,30,1);	    // solvent A ssv selection
                    ssvBLabel = new AMTLabel("ssvB",flowModule,30,1);	    // solvent B ssv selection
                    // Read only after all six labels exist, so the array holds no nulls.
                    flowModule.Labels = Labels;
                    // The vent valve label is read-only and gets no click handler. The other five
                    // open the flow form through SetFlow.
                    ventValveLabel.Writable = false;
                    flowRateLabel.Writable = true;
                    percentALabel.Writable = true;
                    percentBLabel.Writable = true;
                    ssvALabel.Writable = true;
                    ssvBLabel.Writable = true;

                    // must capture click even on these labels to display the SetFlow form
                    flowRateLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
                    percentALabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
                    percentBLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
                    ssvALabel.OnClicked     = new AMTLabel.LabelClickHandler(SetFlow);
                    ssvBLabel.OnClicked     = new AMTLabel.LabelClickHandler(SetFlow);

                    // get all nodal attributes
                    Stream st = GetType().Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Core.AMTDiagram.xml");
                    XmlDocument diagram = new XmlDocument();
                    diagram.Load(st);
                    nodes = diagram.DocumentElement.SelectNodes("//diagram/node");
                    links = diagram.DocumentElement.SelectNodes("//diagram/link");

                    //////////////////////////////////////////////////////////////
                    //
                    // Baseline links for the topology
                    //
                    instrumentNode = MakeInstrumentNode();
                    flowModule.Add(instrumentNode);
                    int groupIndex = 0;
                    // Two groups (A and B) with two selections each. This yields four bottles,
                    // four links and FlowPaths[0..3] named A1, A2, B1, B2.
                    int[] selectionsPerGroup = new int[] { 2,2};
                    int ndx = 0;
                    int bottlendx = 0;

                    // Pairs instrument port 0 with group A and port 1 with group B. The break
                    // after the second group keeps the outlet and waste ports from getting
                    // bottles.
                    foreach (GoPort iport in instrumentNode.Ports) {
                        for (int j=0; j < selectionsPerGroup[groupIndex]; j++) {
                            bool selMode = (selectionsPerGroup[groupIndex] > 1);
                            MultiPortNode bottle = BottleNode(groupIndex,selMode?(j+1):0);
                            bottles[bottlendx++] = bottle;
                            flowModule.Add(bottle);

                            string lname = string.Format("link{0}",ndx);
                            AMTLink link = new AMTLink(this,lname);
                            // Links start as hidden arcs. Restore then applies any attributes
                            // saved for that link name.
                            link.SetLinkStyle(AMTLink.LinkStyle.HiddenArc);
                            link.FromPort = bottle.Ports.First;
                            link.ToPort = iport;
                            tLink.Restore(link, links);
                            flowModule.Add(link);
                            // The path name matches the bottle name, for example "B1" for group 1,
                            // j=0.
                            string p = ((char)('A'+groupIndex)).ToString();
                            if (selectionsPerGroup[groupIndex] > 1) p += (j+1).ToString();

                            flowModule.FlowPaths[ndx] = new AMTFlowPath(p);
                            ((AMTFlowPath)flowModule.FlowPaths[ndx]).Add(link);

                            ndx++;
                        }
                        if (++groupIndex >= selectionsPerGroup.Length) break;
                    }

                    // set the modal attributes of all the nodes
                    foreach (GoObject obj in flowModule) {
                        obj.Selectable = developmentMode;
                        obj.Resizable = developmentMode;
                        if (obj is MultiPortNode)   // never let users reshape anything other than the MultiPort node
                            obj.Reshapable = false;
                        else
                            obj.Reshapable = developmentMode;
                        obj.Movable = developmentMode;
                        obj.Deletable = developmentMode;
                        obj.DragsNode = !developmentMode;
                    }
                    // Marked initialized only after every node, link and path exists.
                    flowModule.initialized = true;
                }
                return flowModule;
            }
            set { flowModule = null;}
        }

        /// <summary>
        /// Maps the clicked label to the field the flow form should focus: percent labels to their
        /// solvent, and flow and selection labels to Flow. Nothing happens unless the form manager
        /// found for this instrument type is a BSMFormManager.
        /// </summary>
        private void    SetFlow(AMTLabel sender)
        {
           BSMFlowForm.Input inp = BSMFlowForm.Input.Flow;

             if (sender.Equals(percentALabel)) inp = BSMFlowForm.Input.PercentA;
             else if (sender.Equals(percentBLabel)) inp = BSMFlowForm.Input.PercentB;
             else if (sender.Equals(flowRateLabel)) inp = BSMFlowForm.Input.Flow;
             else if (sender.Equals(ssvALabel)) inp = BSMFlowForm.Input.Flow;
             else if (sender.Equals(ssvBLabel)) inp = BSMFlowForm.Input.Flow;
             BSMFormManager mgr = Globals.GetFormManager(Identity.Info().InstrumentType) as BSMFormManager;
             if (mgr != null)
                 mgr.ShowSetFlow(inp);
         }

        public Talrelor.ACQUITY.Remote.IInstrumentBase iRemote
        {
            get { return this.iRemoteBSM; }
        }

        public bool IsInitializing
        {
            get
            {
                // Asks the compatibility object registered under the remote instrument's name.
                return BSMGlobals.Compat(this.iRemoteBSM.Name).IsInitializing;
            }
        }
        public bool ReadOnly
        {
            // Reading or writing this builds the flow module if it does not exist yet.
            get { return this.FlowModule.Exclusive; }
            set { this.FlowModule.Exclusive = value; }
        }

        public string AutomationStatusXml
        {
            get
            {
                // Unlike the setter, the getter does not force the module to be built, so it
                // returns null before the first build.
                if (this.flowModule != null)
                    return this.flowModule.automationStatusXml;
                return null;
            }
            set
            {
                // update labels and flowing component here
                this.FlowModule.automationStatusXml = value;
                XmlDocument statusDoc = new XmlDocument();
                statusDoc.XmlResolver = null;
                statusDoc.LoadXml(this.FlowModule.automationStatusXml);
                XmlNode root = statusDoc.DocumentElement;

                // show missing solvent bottles as ghosts
                IAutomationBase ibase = this.iRemoteBSM as IAutomationBase;
                if (ibase != null)
                {
                    int cnt = 0;
                    for (int v = 0; v < ibase.Solvents.Length; v++)
                    {
                        for (int s = 0; s < ibase.Solvents[v].Selections; s++)
                        {
                            GoImage img = (GoImage)this.bottles[cnt].Icon;

                            // Location and size are saved before the swap and restored after it,
                            // so the new image keeps the bottle's place and size.
                            PointF loc = img.Location;
                            SizeF size = img.Size;
                            if (ibase.Solvents[v].Present(s)) img.Image = this.bottleImg[cnt];
                            else img.Image = this.bottleGhostImg;
                            img.Size = size;
                            img.Location = loc;
                            cnt++;
                        }
                    }
                }

                // Rate stays 0 without a Flow element. Parsing with the invariant culture reads
                // "0.50" the same in every locale.
                XmlNode xnode = root["Flow"];
                float rate = 0;
                if (xnode != null)
                    rate = Convert.ToSingle(xnode.InnerText, NumberFormatInfo.InvariantInfo);

                // Composition and selection stay 0 for a solvent with no Composition element. If
                // Composition is present but SolventSelect is missing, the selection becomes 255,
                // and ShowFlow treats that as no bottle.
                float[] comp = new float[2];
                int[] ssv = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    XmlNode cnode = root[string.Format("Composition{0}", (char)('A' + i))];
                    if (cnode != null)
                    {
                        comp[i] = Convert.ToSingle(cnode.InnerText, NumberFormatInfo.InvariantInfo);
                        XmlNode snode = root[string.Format("SolventSelect{0}", (char)('A' + i))];
                        if (snode != null)
                            ssv[i] = Convert.ToInt32(snode.InnerText, NumberFormatInfo.InvariantInfo);
                        else
                            ssv[i] = 255;
                    }
                }

                // The outlet counts as the target only when the vent text equals the resource
                // string for the system position. Any other text sends flow to waste.
                xnode = root["VentState"];
                bool system = false;
                string valve = null;
                if (xnode != null)
                {
                    valve = xnode.InnerText;
                    system = valve == Resources.GetICSEnumeration("tVentValve", "VentValveSystem_2");
                }

                // Without a VentState element the rate passed is 0, so nothing flows and the vent
                // label is blank.
                ShowFlow(valve == null ? 0 : rate, comp, ssv, system);
                ventValveLabel.Text = valve == null ? "" : valve;
            }
        }

        public MultiPortNode[]  Bottles     { get { return bottles; } }
        public MultiPortNode[]  Columns     { get { return null; } }
        /// <summary>
        /// Creates a new BSMPrimeControl on each read and returns its ColorCode list.
        /// </summary>
        public System.Windows.Forms.ImageList ColumnImageList
        {
            get
            {
                BSMPrimeControl pc = new BSMPrimeControl();
                return pc.ColorCode;
            }
        }
        public string           LayoutConfig
        {
            // Falls back to "BSM" until a value is set.
            get { if (layoutConfig == null) return "BSM"; else return layoutConfig; }
            set { layoutConfig = value; }
        }


        private MultiPortNodePort outletPort = null;
        private MultiPortNodePort wastePort = null;
        /// <summary>
        /// This module has no inlet. Outlet and Waste stay null until MakeInstrumentNode runs.
        /// </summary>
        public  MultiPortNodePort       Inlet     { get { return null; } }
        public  MultiPortNodePort       Outlet    { get { return outletPort; } }
        public  MultiPortNodePort       Waste     { get { return wastePort; } }

        /// <summary>
        /// These links are stored on the flow module, which must exist. WasteLink and OutletLink
        /// can be null, and SetWasteFlow and SetOutletFlow check for that.
        /// </summary>
        public AMTLink          WasteLink { get { return flowModule.wasteLink; } set { flowModule.wasteLink = value; } }
        public AMTLink          OutletLink { get { return flowModule.outletLink; } set { flowModule.outletLink = value; } }
        public AMTLink          InletLink { get { return flowModule.inletLink; } set { flowModule.inletLink = value; } }

        /// <summary>
        /// Does nothing without a waste link. Otherwise sets the link and both end ports to the
        /// same state.
        /// </summary>
        private void             SetWasteFlow(bool onoff)
        {
            if (flowModule.wasteLink != null) {
                flowModule.wasteLink.Flowing = onoff;
                if (flowModule.wasteLink.FromPort is MultiPortNodePort) 
                    ((MultiPortNodePort)flowModule.wasteLink.FromPort).Flowing = onoff;
                if (flowModule.wasteLink.ToPort is MultiPortNodePort)
                    ((MultiPortNodePort)flowModule.wasteLink.ToPort).Flowing = onoff;
            }
        }
        private void             SetOutletFlow(bool onoff)
        {
            if (flowModule.outletLink != null) {
                flowModule.outletLink.Flowing = onoff;
                MultiPortNodePort f = null;
                if (flowModule.outletLink.FromPort is MultiPortNodePort) 
                    f = (MultiPortNodePort)flowModule.outletLink.FromPort;
                MultiPortNodePort t = null;
                if (flowModule.outletLink.ToPort is MultiPortNodePort)
                    t = (MultiPortNodePort)flowModule.outletLink.ToPort;
                if (f != null) f.Flowing = onoff;
                if (t != null) t.Flowing = onoff;
            }
        }

        /// <summary>
        /// Writes the five reading labels, then builds the mask. For example, rate 0.5, comp
        /// {60,40}, ssv {1,2}, toSystem true gives A1 (1) + B2 (8) + System (0x20) = 0x29. The
        /// FlowPath setter then lights A1, B2 and the outlet. A rate of 0 gives mask 0 and clears
        /// all flow.
        /// </summary>
        public void     ShowFlow(float rate, float[] comp, int[] ssv, bool toSystem)
        {
            flowRateLabel.Text = string.Format("{0:F2}{1}", rate, Resources.GetString("BSMSchematic_FlowUnits"));
            percentALabel.Text = string.Format("{0:F1} %", comp[0]);
            percentBLabel.Text = string.Format("{0:F1} %", comp[1]);
            ssvALabel.Text = string.Format("A{0}", ssv[0]);
            ssvBLabel.Text = string.Format("B{0}", ssv[1]);

            int flowBits = 0;
            // A solvent counts only if its composition is above zero and its selection is 1 or 2.
            // A selection of 255 adds nothing.
            if (rate > 0) {
                if (comp[0] > 0) {
                    if      (ssv[0]==1) flowBits += (int)BSMFlowBits.A1;
                    else if (ssv[0]==2) flowBits += (int)BSMFlowBits.A2;
                }
                if (comp[1] > 0) {
                    if      (ssv[1]==1) flowBits += (int)BSMFlowBits.B1;
                    else if (ssv[1]==2) flowBits += (int)BSMFlowBits.B2;
                }
                this.HasFlow = toSystem;
                if (toSystem) flowBits += (int)BSMFlowBits.System;
                else          flowBits += (int)BSMFlowBits.Waste;
            }
            else this.HasFlow = false;

            FlowPath = flowBits;
        }

        /// <summary>
        /// Mask 1 lights only A1. The explicit calls come after the setter, which clears waste and
        /// outlet, so waste ends up on and the outlet off.
        /// </summary>
        public bool SweepSSV()
        {
            this.FlowPath = (int)BSMFlowPath.A1;
            this.SetWasteFlow(true);
            this.SetOutletFlow(false);
            return true;
        }

        public bool ColumnStore()
        {
            // BSMFlowPath.Waste is 5, which decodes as selectionA=1 and selectionB=1. A1 and B1
            // flow, the waste bit is not set, and the outlet is then turned on.
            this.FlowPath = (int)BSMFlowPath.Waste;
            this.SetWasteFlow(false);
            this.SetOutletFlow(true);
            return true;
        }

        public bool ColumnReactivate()
        {
            // Mask 8 decodes as selectionA=0 and selectionB=2, so only B2 flows. The outlet is
            // then turned on.
            this.FlowPath = (int)BSMFlowBits.B2;
            this.SetWasteFlow(false);
            this.SetOutletFlow(true);
            return true;
        }

        public bool ColumnEquil()
        {
            // Mask 2 decodes as selectionA=2, so only A2 flows. The outlet is then turned on.
            this.FlowPath = (int)BSMFlowPath.A2;
            this.SetWasteFlow(false);
            this.SetOutletFlow(true);
            return true;
        }

        public bool WantsDetector
        {
            // Always false. The setter ignores its value.
            get { return false; }
            set { }
        }
    }
    //////////////////////////////////////////////////////////////////////////////
    //
    // Special AMT extension to MultiPort node to show tooltip
    //
    public class SolventMultiPortNode : MultiPortNode
    {
        /// <summary>
        /// Solvent group index (0 for A, 1 for B) and zero-based selection (valvePos-1) of this
        /// bottle.
        /// </summary>
        int     solvent = 0;
        int     ssv = 0;
        SolventCatalog cat = new SolventCatalog();
        /// <summary>
        /// Settings key used by OnEnterLeave to find the liquid assigned to this bottle.
        /// </summary>
        string  label = "";
        /// <summary>
        /// Builds the settings key from the instrument id and the solvent's label. If the remote
        /// interface or its solvent list is missing, two placeholder solvents "A" and "B" with two
        /// selections are used. The selection number is appended only when the solvent has a
        /// selection valve with more than one choice, so solvent label A with ssvIndex 1 gives a
        /// key ending in "_A2".
        /// </summary>
        public SolventMultiPortNode(IAMTInstrument i, string s,int solventIndex, int ssvIndex) : base(i,s)
        {
            solvent = solventIndex;
            ssv = ssvIndex;

            // load the standard, liquid lib
            cat.Load(false);

            // get the instrument id, based on the instrument type
            AMTUserInfo uinfo = (AMTUserInfo)this.UserObject;
            BSMFormManager bsm = (BSMFormManager)uinfo.Instrument;
            string iId = bsm.InstrumentId;

            // get the node label to try to match the liquid name with the label (i.e., profile definition)
            IRemoteBSM irem = (IRemoteBSM)Globals.s_IRemote.GetRemoteInterface(iId);
            AutomationSolvent[] auto = null;;
            if (irem != null)
                auto = ((IAutomationBase)irem).Solvents;
            if (auto == null)
            {
                // create some dummy information
                auto = new AutomationSolvent[2];
                for (int i1 = 0; i1 < 2; i1++)
                {
                    string slabel = string.Format("{0}", (char)('A'+i1));
                    auto[i1] = new AutomationSolvent(slabel, iId, 2);
                }
            }
            if (auto[solvent].HasSSV && auto[solvent].Selections > 1)
                label = iId + "_" + auto[solvent].Label + (ssv + 1).ToString();
            else
                label = iId + "_" + auto[solvent].Label;
        }
        /// <summary>
        /// When the pointer enters a solvent node, reads the stored solvent id under this node's
        /// key and shows its catalog name as the tooltip. Base handling always runs afterward.
        /// </summary>
        public override bool OnEnterLeave(GoObject from, GoObject to, GoView view)
        {
            if (to is SolventMultiPortNode) {
                string s = "";                          // empty string for empty node
                if (solvent >= 0) {
                    string liq = AutomationSettings.LoadSystemSetting("Solvents", label);
                    s = cat.GetSolventNameById(liq);
                }
                (to as MultiPortNode).ToolTipText = s;
            }

            return base.OnEnterLeave(from, to, view);
        }
    }
}
