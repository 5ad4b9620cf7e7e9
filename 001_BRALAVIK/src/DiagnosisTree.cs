/*
 * Hosts a tree of device diagnosis categories that can be shown as a read-only overview, as a
 * simulation tree with check boxes, or as one of two output masks. Initialize builds a fixed set
 * of category nodes and then attaches child nodes read from an XML diagnosis file, each tagged
 * with a DiagNodeProperties object. The view plumbing supplies the item set (objDtgItems) through
 * SetAppletItemManagRef, and that must happen before Initialize, which reads from it. Check-box
 * edits mark nodes as modified; CommitChanges or the IRegUnregister commit and discard calls then
 * write the enable states back through objDtgItems. A ten-second timer refreshes the overview
 * nodes while the connection item reports online.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using DTGResourceServerLib;
using Telerik.WinControls.UI;
using System.Globalization;
using System.Timers;
using System.IO;

namespace BRALAVIK
{
    /// <summary>
    /// User control that implements the view, resource and register/unregister contracts of the
    /// host, keeping tree state, connection state and the refresh timer in the fields below.
    /// </summary>
    public sealed class DiagnosisTree : UserControl, IView, IResource, IRegUnregister
    {
        /// <summary>
        /// Multiplied by 100 in EnableTimer to give the timer interval in milliseconds: 100 * 100 =
        /// 10000 ms.
        /// </summary>
        private const int USR_REFRESH_DIAG = 100;
        private const string COMPONENT_NAME = "Diagnosis Tree";
        /// <summary>
        /// Set to false while Initialize builds the tree, so check changes made during construction
        /// are not recorded as user edits; set to true once building finishes.
        /// </summary>
        internal bool blnAllowPencil = false;
        /// <summary>
        /// LCID 1033 is en-US; its number format is used for every numeric conversion here, so
        /// parsing does not depend on the machine's culture.
        /// </summary>
        private CultureInfo objCurrentCulture = new CultureInfo(1033);
        /// <summary>
        /// Starts true and is updated only by NotifyChanged when the connect item reports online or
        /// disconnected; the refresh timer does nothing while it is false.
        /// </summary>
        private bool blnConnected = true;
        /// <summary>
        /// Item set created in SetAppletItemManagRef and shared with every DiagNodeProperties built
        /// here; most methods assume it is already set.
        /// </summary>
        private DTGSVItems objDtgItems;
        private IAlwaysView objAlwaysView = null;
        /// <summary>
        /// Raised through diagProperties_RadTreeNodeDataHandler whenever a node built from the XML
        /// file reports new data.
        /// </summary>
        internal event EventHandler<CustomDiagnosisInfo> UpdateDiagRecordingEventHandler;
        internal DiagnosisControlType controlType;
        /// <summary>
        /// Returned to the host by ControlDataChanged; Initialize and SetDataSetStatus reset it to
        /// up to date, and a user check change sets it to modified.
        /// </summary>
        internal DataState dataStateValue;
        private string strConfigFileName;
        /// <summary>
        /// Created on demand by EnableTimer and released by EnableTimer(false) or CleanUp.
        /// </summary>
        System.Timers.Timer tmrDiagTree = null;
        /// <summary>
        /// Scratch list reused by RefreshIndividualNodes to copy a node's children before recursing
        /// into them.
        /// </summary>
        List<RadTreeNode> col;
        private IResourceServer objResourseServer;
        /// <summary>
        /// The single top-level node ("nodeHealth") added by Initialize; every fixed category node
        /// hangs directly beneath it.
        /// </summary>
        private RadTreeNode rootNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxDiagTree;
        private System.Windows.Forms.ImageList imglstIcons;
        internal Telerik.WinControls.UI.RadTreeView tvwDiagnosisSettings;

        public string ConfigFileName
        {
            get { return strConfigFileName; }
            set { strConfigFileName = value; }
        }

        #region Constructor

        /// <summary>
        /// Removing the handler before adding it keeps NodeCheckedChanged from being wired twice.
        /// The resource server is fixed to en-US and supplies the icons that FillImageList loads.
        /// </summary>
        public DiagnosisTree()
        {
            InitializeComponent();
            this.tvwDiagnosisSettings.NodeCheckedChanged -= new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.tvwDiagnosisSetting_NodeCheckedChanged);
            this.tvwDiagnosisSettings.NodeCheckedChanged += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.tvwDiagnosisSetting_NodeCheckedChanged);
            this.objResourseServer = new ResourceServer();
            this.objResourseServer.SetCulture("en-US");
        }
        #endregion

        #region Load Reqd. Images

        /// <summary>
        /// Rebuilds the image list in a fixed order, so with every icon present the indices are 0
        /// blank, 1 changed by user, 2 ok, 3 maintenance required, 4 off specification, 5 under
        /// test and 6 failure. The rest of the class sets ImageIndex values against this order. An
        /// icon that returns null is skipped, which shifts every later index down by one.
        /// </summary>
        private void FillImageList()
        {
            // Clearing first replaces the images loaded by InitializeComponent, so the order above
            // takes over from the designer's key order.
            if (imglstIcons.Images.Count > 0)
            {
                imglstIcons.Images.Clear();
            }

            System.Drawing.Icon objIcon = objResourseServer.GetIcon("Blank");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("value_is_changed_by_user");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("device_ok");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("device_maintenance_required");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("device_off_specification");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("device_under_test");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

            objIcon = objResourseServer.GetIcon("device_failure");
            if (objIcon != null)
            {
                imglstIcons.Images.Add(objIcon);
            }

        }

        #region DiagnosisTreeResizing

        /// <summary>
        /// Holds the control at no less than 546 x 288, the size given in InitializeComponent;
        /// growing beyond that is allowed.
        /// </summary>
        private void DiagnosisTree_Resize(object sender, EventArgs e)
        {
            if (this.Width < 546)
            {
                this.Width = 546;
            }
            if (this.Height < 288)
            {
                this.Height = 288;
            }
        }

        #endregion

        #endregion

        #region InitializeTreeView

        /// <summary>
        /// Sets check-box visibility and the group box caption for the current controlType, and
        /// must be called after objAlwaysView is assigned. Only Overview hides check boxes, since
        /// nothing there is edited; any other controlType value leaves the designer settings
        /// unchanged.
        /// </summary>
        internal void SetTreeViewStyle()
        {
            if (controlType == DiagnosisControlType.Overview)
            {
                tvwDiagnosisSettings.CheckBoxes = false;
                gbxDiagTree.Text = objAlwaysView.LoadResString("DIAGNOSISMONITORING");
                this.tvwDiagnosisSettings.ShowItemToolTips = false;
            }
            else if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                tvwDiagnosisSettings.CheckBoxes = true;
                gbxDiagTree.Text = objAlwaysView.LoadResString("DIAGNOSISMONITORING");
                this.tvwDiagnosisSettings.ShowItemToolTips = false;
            }
            else if (controlType == DiagnosisControlType.DiagOutput1)
            {
                tvwDiagnosisSettings.CheckBoxes = true;
                gbxDiagTree.Text = objAlwaysView.LoadResString("MASK_OUTPUT1");
                this.tvwDiagnosisSettings.ShowItemToolTips = false;
            }
            else if (controlType == DiagnosisControlType.DiagOutput2)
            {
                tvwDiagnosisSettings.CheckBoxes = true;
                gbxDiagTree.Text = objAlwaysView.LoadResString("MASK_OUTPUT2");
                this.tvwDiagnosisSettings.ShowItemToolTips = false;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search below parent for a node whose Name equals key. It returns
        /// the first match, so with duplicate names the one met earliest in tree order wins; it
        /// returns null when nothing matches, and parent itself is never compared.
        /// </summary>
        RadTreeNode GetNodeByKey(RadTreeNode parent, string key)
        {
            foreach (RadTreeNode node in parent.Nodes)
            {
                if (node.Name == key)
                {
                    return node;
                }
                else if (node.Nodes.Count > 0)
                {
                    RadTreeNode foundNode = GetNodeByKey(node, key);
                    if (foundNode != null)
                    {
                        return foundNode;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Fills the root with the fixed category nodes that the XML nodes are attached to by name.
        /// Overview and OverviewSimulation get six categories, while DiagOutput1 and DiagOutput2
        /// leave out nodeProcess and nodeOthers. The root icon and text depend on controlType: the
        /// simulation view shows "under test" (index 5), the overview shows OK (index 2), and the
        /// output masks show blank (index 0).
        /// </summary>
        private void SetDiagpropForFixedNodes()
        {
            RadTreeNode childNode = null;
            RadTreeNode tempnode = null;            

            rootNode.Text = objAlwaysView.LoadResString("DIAG_DEV_NAME");
            if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                rootNode.ImageIndex = 5;
                rootNode.SelectedImageIndex = 5;//Image for 'Device Under Test' is set at index 5                    
                rootNode.Text = objAlwaysView.LoadResString("DIAG_DEV_NAME") + " : " + objAlwaysView.LoadResString("DEV_UNDER_TEST");
            }
            else if (controlType == DiagnosisControlType.Overview)
            {
                rootNode.ImageIndex = 2;
                rootNode.SelectedImageIndex = 2;
                rootNode.Text = objAlwaysView.LoadResString("DIAG_DEV_NAME") + " : " + objAlwaysView.LoadResString("NAMUR_OK");
            }
            else
            {
                rootNode.ImageIndex = 0;
                rootNode.SelectedImageIndex = 0;
            }

            // Every fixed node is added under the root; the RadTreeNode constructor argument and
            // Name both hold the key that the XML ParentName values are matched against in
            // GetNodeByKey.
            tempnode = rootNode;

            childNode = new RadTreeNode("nodeElectronics");
            childNode.Name = "nodeElectronics";
            tempnode.Nodes.Add(childNode);
            // The fixed nodes get a DiagNodeProperties tag but do not subscribe to
            // RadTreeNodeDataHandler, so only nodes built from the XML file raise
            // UpdateDiagRecordingEventHandler.
            DiagNodeProperties diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            childNode.Tag = diagProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_ELECTRONICS");

            childNode = new RadTreeNode("nodeSensor");
            childNode.Name = "nodeSensor";
            tempnode.Nodes.Add(childNode);
            diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            childNode.Tag = diagProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_SENSOR_ACT");

            childNode = new RadTreeNode("nodeInstallation");
            childNode.Name = "nodeInstallation";
            tempnode.Nodes.Add(childNode);
            diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            childNode.Tag = diagProperties;
            // nodeInstallation is the only fixed node whose properties call InitSVdObjects here.
            diagProperties.InitSVdObjects();
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_INSTAL_STARTUP");

            if (controlType != DiagnosisControlType.DiagOutput1 && controlType != DiagnosisControlType.DiagOutput2)
            {
                childNode = new RadTreeNode("nodeProcess");
                childNode.Name = "nodeProcess";
                tempnode.Nodes.Add(childNode);
                diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
                childNode.Tag = diagProperties;
                childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_PROCESS");
            }

            childNode = new RadTreeNode("nodeOperatingConditions");
            childNode.Name = "nodeOperatingConditions";           
            tempnode.Nodes.Add(childNode);
            diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            childNode.Tag = diagProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_OPER_COND");
            
            if (controlType != DiagnosisControlType.DiagOutput1 && controlType != DiagnosisControlType.DiagOutput2)
            {
                childNode = new RadTreeNode("nodeOthers");
                childNode.Name = "nodeOthers";   
                tempnode.Nodes.Add(childNode);
                diagProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
                childNode.Tag = diagProperties;
                childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_OTHERS");
            }

            // Nodes[0] is the root added by Initialize, so this sets the default icon of each
            // fixed category: blank for output masks, OK (index 2) for the overview types.
            if (controlType == DiagnosisControlType.DiagOutput1 || controlType == DiagnosisControlType.DiagOutput2)
            {
                foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
                {
                    node.SelectedImageIndex = 0;
                    node.ImageIndex = 0;
                }
            }
            else
            {
                foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
                {
                    node.SelectedImageIndex = 2;
                    node.ImageIndex = 2;
                }
            }

            tempnode.Expand();            
        }

        /// <summary>
        /// Builds the whole tree for one controlType. It requires objDtgItems from
        /// SetAppletItemManagRef and a ConfigFileName. The XML file is looked up in the folder of
        /// the help file, which is resolved against the installation root. Only a
        /// NullReferenceException is caught and logged; other exceptions, such as a missing file or
        /// malformed XML, propagate to the caller, and blnAllowPencil then stays false.
        /// </summary>
        internal void Initialize(IAlwaysView objAlwaysView, DiagnosisControlType controlType)
        {
            dataStateValue = DataState.DataUpToDate;
            blnAllowPencil = false;
            this.objAlwaysView = objAlwaysView;
            this.controlType = controlType;
            FillImageList();
            SetTreeViewStyle();

            try
            {
                // Nodes.Add creates the root and returns it. Calling Initialize twice without
                // ClearNodes adds a second root, while Nodes[0], used throughout the class, still
                // refers to the first.
                rootNode = tvwDiagnosisSettings.Nodes.Add("nodeHealth");
                if (rootNode.Nodes.Count > 0)
                {
                    rootNode.Nodes.Clear();
                }
                SetDiagpropForFixedNodes();

                string sfilename = string.Empty;
                sfilename = objDtgItems.FetchHelpFileName();
                
                IDlg objDlg = Dlg.GetInstance;
                sfilename = Path.Combine(objDlg.GetInstallationRoot, sfilename);
                // Example: a help file resolving to <root>\Help\x.chm with ConfigFileName
                // "diag.xml" gives <root>\Help\diag.xml.
                sfilename = Path.Combine(Path.GetDirectoryName(sfilename), strConfigFileName);
                
                XmlDocument xmlDocObject = new XmlDocument();
                xmlDocObject.Load(sfilename);

                // Each DiagNode element under Diagnosis becomes one tree node; DiagNodeProperties
                // reads the name, parent name, tooltip key and items from that element.
                XmlNode[] xmlnodes = XMLDTMHelper.GetSpecificNode(xmlDocObject, "Diagnosis", "DiagNode");

                foreach (XmlNode node in xmlnodes)
                {
                    DiagNodeProperties diagProperties = new DiagNodeProperties(node, objDtgItems, objAlwaysView, controlType);

                    RadTreeNode diagChildNode = new RadTreeNode(diagProperties.Name);
                    diagChildNode.Text = diagProperties.Name;
                    diagProperties.DiagRadTreeNode = diagChildNode;
                    diagChildNode.Tag = diagProperties;
                    diagProperties.RadTreeNodeDataHandler += new RadTreeNodeData(diagProperties_RadTreeNodeDataHandler);

                    // The parent is searched across the whole tree, so an XML node may hang under
                    // a fixed category or under an earlier XML node, but only if that parent
                    // appears earlier in the file. A node whose parent is not found is never added
                    // to the tree and is never registered.
                    RadTreeNode parentNode = GetNodeByKey(tvwDiagnosisSettings.Nodes[0], diagProperties.ParentName);
                    if (parentNode != null)
                    {
                        diagChildNode.Name = diagProperties.Name;
                        parentNode.Nodes.Add(diagChildNode);
                        if (this.controlType == DiagnosisControlType.Overview || this.controlType == DiagnosisControlType.OverviewSimulation)
                        {
                            diagChildNode.ImageIndex = 2;
                            diagChildNode.SelectedImageIndex = 2;
                            diagChildNode.ToolTipText = ""; 
                        }
                        else
                        {
                            diagChildNode.ImageIndex = 0;
                            diagChildNode.SelectedImageIndex = 0;
                            diagChildNode.ToolTipText = objAlwaysView.LoadResString(diagProperties.NodeToolTip);
                        }

                        // In the plain overview the detail nodes stay in the tree but are hidden,
                        // so only the category level is shown.
                        if (this.controlType == DiagnosisControlType.Overview)
                        {
                            diagChildNode.Visible = false;
                        }
                    }
                }

                // Registers every tagged node only after the full tree exists, starting from the
                // root; its tag is null, so registration starts with its children.
                RegisterNodes(tvwDiagnosisSettings.Nodes[0]);
                if (this.controlType == DiagnosisControlType.OverviewSimulation || this.controlType == DiagnosisControlType.DiagOutput1
                    || this.controlType == DiagnosisControlType.DiagOutput2)
                {
                    tvwDiagnosisSettings.ExpandAll();
                }
                blnAllowPencil = true;
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in DiagTree:" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);

            }
        }

        /// <summary>
        /// Recursively calls Register on each node's DiagNodeProperties. Children are copied to a
        /// separate list before the loop, so changes to the node collection during Register do not
        /// break the enumeration. A child with a null tag is skipped along with its whole subtree.
        /// </summary>
        private void RegisterNodes(RadTreeNode node)
        {
            DiagNodeProperties diagProperties = node.Tag as DiagNodeProperties;
            if (diagProperties != null)
            {
                diagProperties.Register();
            }

            if (node.Nodes.Count == 0)
            {
                return;
            }

            List<RadTreeNode> tmpnodeColl = new List<RadTreeNode>();
            tmpnodeColl.AddRange(node.Nodes);
            foreach (RadTreeNode childNode in tmpnodeColl)
            {
                if (childNode.Tag != null)
                {
                    RegisterNodes(childNode);
                }
            }

        }

        /// <summary>
        /// Mirrors RegisterNodes. It unregisters each tagged node and detaches the data handler
        /// that Initialize attached. Because fixed nodes never had that handler attached, removing
        /// it there does nothing.
        /// </summary>
        private void UnRegisterNodes(RadTreeNode node)
        {
            DiagNodeProperties diagProperties = node.Tag as DiagNodeProperties;
            if (diagProperties != null)
            {
                diagProperties.UnRegister();
                diagProperties.RadTreeNodeDataHandler -= new RadTreeNodeData(diagProperties_RadTreeNodeDataHandler);
            }

            if (node.Nodes.Count == 0)
            {
                return;
            }

            foreach (RadTreeNode childNode in node.Nodes)
            {
                if (childNode.Tag != null)
                {
                    UnRegisterNodes(childNode);
                }
            }
        }

        #endregion

        #region Change

        /// <summary>
        /// Only the check-box variants have edits to write; Overview has no check boxes, so commit
        /// and discard do nothing for it. discard selects whether the stored initial states or the
        /// current check states are sent.
        /// </summary>
        void Change(bool discard)
        {
            if (controlType == DiagnosisControlType.OverviewSimulation || controlType == DiagnosisControlType.DiagOutput1
                || controlType == DiagnosisControlType.DiagOutput2)
            {
                RadTreeNode node = tvwDiagnosisSettings.Nodes[0];
                updateCheckState(node, discard);
            }
        }

        internal void CommitChanges()
        {
            Change(false);
        }

        #endregion

        #region CheckChanged of TreeView

        /// <summary>
        /// Walks every tagged node below parentNode. On commit, a node showing the changed-by-user
        /// icon (index 1) has its icon reset and its current check state stored as the new
        /// InitialCheckState. Then, for a node with an enable item, either the current check state
        /// (commit) or InitialCheckState (discard) is written through objDtgItems. Discard sends
        /// only the item value; it does not change the tree's check boxes or icons. The direct cast
        /// throws if a tag holds a different type.
        /// </summary>
        private void updateCheckState(RadTreeNode parentNode, bool discard)
        {
            DiagNodeProperties diagProperties = null;
            if (parentNode != null)
            {
                foreach (RadTreeNode node in parentNode.Nodes)
                {
                    diagProperties = (DiagNodeProperties)node.Tag;
                    if (diagProperties != null)
                    {
                        if (!discard && node.ImageIndex == 1)
                        {
                            node.ImageIndex = 2;
                            node.SelectedImageIndex = 2;
                            if (node.Checked)
                            {
                                diagProperties.InitialCheckState = true;
                            }
                            else
                            {
                                diagProperties.InitialCheckState = false;
                            }

                            // Output masks reset to the blank icon (index 0), overriding the OK
                            // icon (index 2) set just above.
                            if (controlType == DiagnosisControlType.DiagOutput1 || controlType == DiagnosisControlType.DiagOutput2)
                            {
                                node.SelectedImageIndex = 0;
                                node.ImageIndex = 0;
                            }
                        }
                        if (diagProperties.objSvItemEnable != null)
                        {
                            if (!discard)
                            {
                                objDtgItems.PutItemValue(diagProperties.objSvItemEnable.ItemName, node.Checked);
                            }
                            else
                            {
                                objDtgItems.PutItemValue(diagProperties.objSvItemEnable.ItemName, diagProperties.InitialCheckState);
                            }
                        }

                        // Recurses only into tagged nodes, so untagged subtrees are neither reset
                        // nor written.
                        if (node.Nodes.Count > 0)
                        {
                            updateCheckState(node, discard);
                        }
                    }
                }               
            }
        }

        /// <summary>
        /// Looks only two levels below the root, which means XML nodes placed directly under a
        /// fixed category. Deeper nodes are never matched. Returns true only when a matching node
        /// is checked, and false if none matches.
        /// </summary>
        public bool GetCheckState(string nodeName)
        {
            foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
            {                
                foreach (RadTreeNode childNode in node.Nodes)
                {
                    if (string.Equals(childNode.Name, nodeName) && childNode.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Unregisters and removes every node. If the tree is empty or the control is already torn
        /// down, the caught exception types are swallowed so callers such as CleanUp can go on.
        /// </summary>
        internal void ClearNodes()
        {
            try
            {
                if (tvwDiagnosisSettings.Nodes[0] != null)
                {
                    UnRegisterNodes(tvwDiagnosisSettings.Nodes[0]);
                    tvwDiagnosisSettings.Nodes.Clear();
                }
            }
            catch (System.NullReferenceException)
            {
                
            }
            catch (System.ArgumentException)
            {

            }
            catch (System.IndexOutOfRangeException)
            {

            }            
        }

        /// <summary>
        /// Clears the tree first, then stops and releases the refresh timer; setting it to null
        /// lets a later EnableTimer(true) create a new one.
        /// </summary>
        internal void CleanUp()
        {
             ClearNodes();
             if (tmrDiagTree != null)
             {
                 try
                 {
                     tmrDiagTree.Stop();
                     tmrDiagTree.Dispose();
                     tmrDiagTree = null;
                 }
                 catch (ObjectDisposedException)
                 {
                     
                     
                 }
             }
        }

        #region NodeChecked

        /// <summary>
        /// Records user check changes on tagged nodes. Level 1 is the fixed category row, so
        /// changes there, including those made by tri-state propagation from children, are ignored.
        /// SetModifiedState gets blnAllowPencil, so checks made while Initialize is running do not
        /// mark anything, and dataStateValue changes to modified only after initialization.
        /// </summary>
        private void tvwDiagnosisSetting_NodeCheckedChanged(object sender, Telerik.WinControls.UI.RadTreeViewEventArgs e)
        {
            try
            {

                if (e.Node == null)
                {
                    return;
                }
                if (e.Node.Tag == null)
                {
                    return;
                }

                if (e.Node.Level == 1)
                {
                    return;
                }

                ((DiagNodeProperties)e.Node.Tag).SetModifiedState(blnAllowPencil);
                tvwDiagnosisSettings.Refresh();

                if (blnAllowPencil)
                {
                    dataStateValue = DataState.DataModified;
                }
            }

            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in DiagTree :" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);

            }
        }
        #endregion

        #region external_eventhandlers
        /// <summary>
        /// Forwards a node's data notification to UpdateDiagRecordingEventHandler, wrapped in a
        /// CustomDiagnosisInfo; nothing is raised when no subscriber is attached.
        /// </summary>
        void diagProperties_RadTreeNodeDataHandler(RadTreeNode node, int value)
        {
            if (UpdateDiagRecordingEventHandler != null)
            {
                UpdateDiagRecordingEventHandler(this, new CustomDiagnosisInfo(node, value));
            }
        }
        #endregion

        #region IView Members

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Disposes the item set; SetAppletItemManagRef is the place where a new one is created.
        /// </summary>
        ViewResult IView.Hide()
        {
            if(objDtgItems!=null)
                objDtgItems.Dispose();
            return ViewResult.OK;
        }
        
        
        /// <summary>
        /// Called by the host when an item value changes. A notification whose state has bit value
        /// 8 set is acknowledged without processing. Device items re-raise their value on the UI
        /// thread, using BeginInvoke when called from another thread. The connect item also updates
        /// blnConnected. Any exception is logged, and OK is still returned.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            DRAVEVIO.DTM500.Library.DTGSVItem item;
            if ((lStateInfo & 8) > 0)
                return ViewResult.OK;
            try
            {
                item = objDtgItems.GetItemByHandle(lAppletItemHandle);
                if (item == null || item.ItemName == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItem ");
                    return ViewResult.INVALID_PARAMETERS;
                }

                object objValue = objDtgItems.GetItemCurrentValue(item);
                if (item.ItemType == DTGSVItemType.Device)
                {                    
                    // BeginInvoke queues the event and returns at once, so objValue is captured
                    // here and the raised value does not change if the item updates again before
                    // the UI thread runs it.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            item.RaiseEvent(objValue, lStateInfo, bShadowValue);
                        });
                    }
                    else
                    {
                        item.RaiseEvent(objValue, lStateInfo, bShadowValue);
                    }

                }
                if ("&&private&&Connect" == item.ItemName)
                {
                    ConnectState connectState = ConnectState.CONNECT_DISCONNECTED;
                    connectState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
                    // Only online and disconnected change blnConnected; any other connect state
                    // leaves the previous value in place.
                    if (connectState == ConnectState.CONNECT_ONLINE)
                    {
                        blnConnected = true;
                    }
                    else if (connectState == ConnectState.CONNECT_DISCONNECTED)
                    {
                        blnConnected = false;
                    }
                }
                return ViewResult.OK;
            }
            catch (Exception ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception:" + ex.Message + ex.StackTrace);
                return ViewResult.OK;
            }
        }
        
        /// <summary>
        /// Creates the item set for this view and registers the two private items the tree reads
        /// and writes: the connection state and the diagnosis status. Returns OK only if both
        /// registrations succeed; a failure is logged and reported as invalid parameters, but the
        /// item set stays assigned.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            ViewResult vvReturn = ViewResult.INVALID_PARAMETERS;
            bool blnRegstrResult = true;
            try
            {
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                if (objDtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    return ViewResult.INVALID_PARAMETERS;
                }
                if (objDtgItems.Register(DataTypeId.DataTypeDeviceDin, "&&private&&Connect", false, DTGSVItemType.Device) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: PRIV_APPLETITEM_CONNECT");
                    blnRegstrResult = false;
                }
                if (objDtgItems.Register(DataTypeId.DataTypeDeviceDin, "&&private&&DiagnosisStatus", false, DTGSVItemType.Device) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register &&private&&DiagnosisStatus");
                    blnRegstrResult = false;
                }
                if(!blnRegstrResult)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Some objects failed to register in Diagnosis tree");
                }
                else
                {
                    vvReturn = ViewResult.OK;
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in DiagTree:" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
                vvReturn = ViewResult.INVALID_PARAMETERS;
            }
            return vvReturn;
        }


		ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion

        #region IResource

        /// <summary>
        /// Resource requests are passed to the parent control, which must implement IResource;
        /// otherwise the cast throws.
        /// </summary>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            return ((IResource)this.Parent).GetIconFromResource(ResourceId);
        }

        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)this.Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)this.Parent).GetTextFromResource(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
            
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            
        }
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
           
        }
        #endregion

        #region IRegister Members

        /// <summary>
        /// Commit and discard both go through Change and always report success, even for Overview,
        /// where Change writes nothing.
        /// </summary>
        bool IRegUnregister.CommitParameterChange()
        {
            Change(false);
            return true;
        }

        DataState IRegUnregister.ControlDataChanged()
        {
            return dataStateValue;
        }

        bool IRegUnregister.DiscardParameterChange()
        {
            Change(true);
            return true;
        }

        bool IRegUnregister.RefreshResourceString()
        {
            return true;
        }

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            return GeneralCodes.OK;
        }
        /// <summary>
        /// For the overview types, resets the shared diagnosis status to undefined when the view
        /// unregisters; the output masks leave it as it is.
        /// </summary>
        GeneralCodes IRegUnregister.UnRegister()
        {
            if (controlType == DiagnosisControlType.Overview || controlType == DiagnosisControlType.OverviewSimulation)
            {
                objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagUndifined);
            }
            return GeneralCodes.OK;
        }
        #endregion

        /// <summary>
        /// Lets the owner mark the data as saved after an external commit, so ControlDataChanged
        /// reports up to date again.
        /// </summary>
        internal void SetDataSetStatus()
        {
            dataStateValue = DataState.DataUpToDate;
        }

        /// <summary>
        /// Checks the first node named sIdentifier within each fixed category, searching only two
        /// levels down like GetCheckState. break ends only the inner loop, so a match under another
        /// category is checked too. Setting Checked raises NodeCheckedChanged, which marks the node
        /// modified once blnAllowPencil is true.
        /// </summary>
        internal void SetCheckState(string sIdentifier)
        {
             foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
             {
                 foreach (RadTreeNode childnode in node.Nodes)
                 {
                     if (string.Equals(childnode.Name, sIdentifier))
                     {
                         childnode.Checked = true;
                         break;
                     }
                 }
             }
        }

        /// <summary>
        /// Same search as SetCheckState, but clears the check box instead.
        /// </summary>
        internal void SetUnCheckState(string sIdentifier)
        {
            foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
            {
                foreach (RadTreeNode childnode in node.Nodes)
                {
                    if (string.Equals(childnode.Name, sIdentifier))
                    {
                        childnode.Checked = false;
                        break;
                    }
                }
            }
        }
         /// <summary>
         /// Converts the root node's icon into a DeviceDiagnosisStatus and writes it to the shared
         /// status item. Each enum member of ImageListIconIndex is turned into its numeric value
         /// and compared with SelectedImageIndex. An index that matches none of them, such as the
         /// blank icon, writes undefined. Throws if the tree has no root.
         /// </summary>
         internal void SetIconInStatusBar()
        {
            if (tvwDiagnosisSettings != null)
            {
                if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Ok, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagOk);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Fail, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagFailure);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Maintenance, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagMaintReqd);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagOutOfSpecification);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Test, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.DiagFuncCheck);
                }
                else
                {
                     objDtgItems.PutItemValue("&&private&&DiagnosisStatus",DeviceDiagnosisStatus.DiagUndifined);
                }
            }
        }
         /// <summary>
         /// Recursive refresh used by the timer. It registers the connect item again on each call
         /// and continues only when its value converts to true, that is, a nonzero value. For a
         /// tagged node whose blnValueChanged is set, it rebuilds the message nodes for overview or
         /// simulation. It then recurses into tagged children. Null-reference and argument errors
         /// are logged and end this branch.
         /// </summary>
         private void RefreshIndividualNodes(RadTreeNode node)
         {
             try
             {
                 bool isOffline = false;
                 if (objDtgItems.Register(DataTypeId.DataTypeDeviceDin,
                                "&&private&&Connect", false, DTGSVItemType.Device)!=null)
                 { 
                     isOffline = Convert.ToBoolean(objDtgItems.GetItemCurrentValue(
                                                "&&private&&Connect"), objCurrentCulture.NumberFormat);
                 }

                 if (isOffline && node!=null)
                 {
                     DiagNodeProperties tempProperties = node.Tag as DiagNodeProperties;
                     if (tempProperties != null)
                     { 
                         if(tempProperties.blnValueChanged)
                         {
                             switch (tempProperties.controlType)
                             {
                                 case DiagnosisControlType.Overview:
                                     tempProperties.SetMessageNodesForOverview();
                                     break;
                                 case DiagnosisControlType.OverviewSimulation:
                                     tempProperties.SetMessageNodesForOverviewSimulation();
                                     break;
                                 default:
                                     break;
                             }
                         }
                     }


                     if (node.Nodes.Count == 0)
                     {
                         return;
                     }

                     // Reassigning the shared col field inside the recursion does not disturb this
                     // loop, because foreach keeps its own enumerator over the list that was
                     // assigned at loop start.
                     col = new List<RadTreeNode>();
                     col.AddRange(node.Nodes);
                     foreach (RadTreeNode childNode in col)
                     {
                         if (childNode.Tag != null)
                         {
                             RefreshIndividualNodes(childNode);
                         }
                     }
                 }

             }
             catch (NullReferenceException ex)
             {
                 DebugTrace.LogError(COMPONENT_NAME, ex.Message); 
             }
             catch (ArgumentException exp)
             {
                 DebugTrace.LogError(COMPONENT_NAME, exp.Message);
             }

         }
        /// <summary>
        /// Enabling creates the timer once, with a 10000 ms interval (USR_REFRESH_DIAG * 100).
        /// Because SynchronizingObject is this control, Elapsed runs on the UI thread and can touch
        /// the tree directly. Disabling disposes the timer and sets it to null, so the next enable
        /// builds a fresh one.
        /// </summary>
        internal void EnableTimer(bool Enable)
        {
            if (Enable)
            {
                if (tmrDiagTree == null)
                {
                    tmrDiagTree = new System.Timers.Timer();
                    tmrDiagTree.Interval = USR_REFRESH_DIAG * 100;//10 sec
                    tmrDiagTree.Elapsed += new ElapsedEventHandler(tmrDiagTree_Elapsed);
                    tmrDiagTree.SynchronizingObject = this;
                    tmrDiagTree.Start();
                }
                tmrDiagTree.Enabled = true;
            }
            else
            {
                 if (tmrDiagTree != null)
                 {
                     try
                     {
                         tmrDiagTree.Enabled = false;
                         tmrDiagTree.Dispose();
                         tmrDiagTree = null;
                     }
                     catch (ObjectDisposedException)
                     {
                         
                         
                     }
                 }
               
            }
        }

        /// <summary>
        /// Refreshes the tree only for the overview types and only while NotifyChanged has last
        /// reported the device as connected; the output masks never refresh.
        /// </summary>
        private void tmrDiagTree_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (tvwDiagnosisSettings.Nodes[0] != null && blnConnected)
            {
                if (controlType == DiagnosisControlType.Overview || controlType == DiagnosisControlType.OverviewSimulation)
                {
                    RefreshIndividualNodes(tvwDiagnosisSettings.Nodes[0]);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list, before the base control is
        /// disposed.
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
        /// Designer layout: a group box filling the control and holding a tri-state RadTreeView
        /// that uses imglstIcons. The key names set here follow a different order from
        /// FillImageList, but FillImageList clears and reloads the list in Initialize, so its order
        /// is the one used at run time. Resize is wired here to enforce the minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisTree));
            this.gbxDiagTree = new System.Windows.Forms.GroupBox();
            this.tvwDiagnosisSettings = new Telerik.WinControls.UI.RadTreeView();
            this.imglstIcons = new System.Windows.Forms.ImageList(this.components);
            this.gbxDiagTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvwDiagnosisSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDiagTree
            // 
            this.gbxDiagTree.Controls.Add(this.tvwDiagnosisSettings);
            this.gbxDiagTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDiagTree.Location = new System.Drawing.Point(0, 0);
            this.gbxDiagTree.Name = "gbxDiagTree";
            this.gbxDiagTree.Size = new System.Drawing.Size(546, 288);
            this.gbxDiagTree.TabIndex = 0;
            this.gbxDiagTree.TabStop = false;
            this.gbxDiagTree.Text = "DTM_DIAGTREE";
            // 
            // tvwDiagnosisSettings
            // 
            this.tvwDiagnosisSettings.AccessibleName = "RadTreeView";
            this.tvwDiagnosisSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.tvwDiagnosisSettings.AllowDefaultContextMenu = false;
            this.tvwDiagnosisSettings.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tvwDiagnosisSettings.CheckBoxes = true;
            this.tvwDiagnosisSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwDiagnosisSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwDiagnosisSettings.ImageList = this.imglstIcons;
            this.tvwDiagnosisSettings.LoadOnDemand = true;
            this.tvwDiagnosisSettings.Location = new System.Drawing.Point(3, 16);
            this.tvwDiagnosisSettings.Name = "tvwDiagnosisSettings";
            this.tvwDiagnosisSettings.ShowExpandCollapse = false;
            this.tvwDiagnosisSettings.ShowLines = true;
            this.tvwDiagnosisSettings.Size = new System.Drawing.Size(540, 269);
            this.tvwDiagnosisSettings.TabIndex = 0;
            this.tvwDiagnosisSettings.Text = "radTreeView1";
            this.tvwDiagnosisSettings.ThemeName = "ApplicationDefault";
            this.tvwDiagnosisSettings.TriStateMode = true;
            // 
            // imglstIcons
            // 
            this.imglstIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstIcons.ImageStream")));
            this.imglstIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstIcons.Images.SetKeyName(0, "Blank.ico");
            this.imglstIcons.Images.SetKeyName(1, "value is changed by user.ico");
            this.imglstIcons.Images.SetKeyName(2, "device ok.ico");
            this.imglstIcons.Images.SetKeyName(3, "device off specification.ico");
            this.imglstIcons.Images.SetKeyName(4, "device under test.ico");
            this.imglstIcons.Images.SetKeyName(5, "device maintenance required.ico");
            this.imglstIcons.Images.SetKeyName(6, "device failure.ico");
            // 
            // DiagnosisTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.gbxDiagTree);
            this.Name = "DiagnosisTree";
            this.Size = new System.Drawing.Size(546, 288);
            this.Resize += new System.EventHandler(this.DiagnosisTree_Resize);
            this.gbxDiagTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvwDiagnosisSettings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
