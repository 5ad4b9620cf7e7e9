/*
 * Holds the state of one diagnosis tree node. It reads the node's name, texts, SV object names and
 * a list of value-to-message conditions from an XmlNode, builds DTGSVItems for the value and
 * enable objects, and later shows the current diagnosis value on a Telerik RadTreeNode. The caller
 * builds the object, supplies the tree node and calls Register. Register adds the items to the
 * shared DTGSVItems container, reads the current value and, for the Overview or OverviewSimulation
 * control types, rebuilds the node's cause and action children and its icon. Icon indices are
 * rolled up to the parent, and in the Overview path to the grandparent, whose icon picks the root
 * text and the shared DiagnosisStatus value. The value-changed handler only stores new values and
 * sets blnValueChanged, which the overview methods clear when they redraw.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    /// <summary>
    /// Class to hold the properties of Diagnosis nodes
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        #region Private Variables
        /// <summary>
        /// Event called when the node value changes
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler;

        /// <summary>
        /// Gives the DTM component name
        /// </summary>
        private const string COMPONENT_NAME = "DiagNodeProperties";

        /// <summary>
        /// Svitems container
        /// </summary>
        internal DTGSVItems objSvItems;

        /// <summary>
        /// Item to read the value to enable visibility of a node
        /// </summary>
        internal DTGSVItem objSvItemEnable;

        /// <summary>
        /// Item to get to the value of the message status code
        /// </summary>
        private DTGSVItem objSvItemValue;

        /// <summary>
        /// Instance of the Dialogue
        /// </summary>
        private IDlg objDlg;

        /// <summary>
        /// Value of the SV object to be read
        /// </summary>
        private string strObjectValue;

        /// <summary>
        /// String converted to int
        /// </summary>
        private int intResult;

        /// <summary>
        /// Value of the SV object whether enable to read
        /// </summary>
        private string strObjectEnable;

        /// <summary>
        /// Value holder of the diagnosis object
        /// </summary>
        private object objDiagValue;

        /// <summary>
        /// To hold the state whether the value is changed or not
        /// </summary>
        internal bool blnValueChanged;

        /// <summary>
        /// Culture to hold the country code
        /// </summary>
        private CultureInfo objCulture = new CultureInfo(1033);

        /// <summary>
        /// Instance of the interface to get country code, to load resource strings
        /// </summary>
        private IAlwaysView alwaysView;

        /// <summary>
        /// XmlNode holder of the node
        /// </summary>
        private XmlNode xNode;

        /// <summary>
        /// Name of the node
        /// </summary>
        private string name;

        /// <summary>
        /// Parent name of the node
        /// </summary>
        private string parentName;

        /// <summary>
        /// DisplayText of the node
        /// </summary>
        private string displayText;

        /// <summary>
        /// Control type of the Diagnosis object
        /// </summary>
        internal DiagnosisControlType controlType;

        /// <summary>
        /// List to hold the properties of the message condition
        /// </summary>
        private List<MessageConditionStruct> messageCondition;

        /// <summary>
        /// RadTreeNode to gain acces to the node
        /// </summary>
        private RadTreeNode diagRadTreeNode;

        /// <summary>
        /// Tool tip of the Diag node
        /// </summary>
        private string nodeToolTip;

        /// <summary>
        /// Initial checked state of the node
        /// </summary>
        private bool initialCheckState;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="initCheckState">initial state whether the node to be checked or not</param>
        /// <param name="RadTreeNode">RadTreeNode of the node to get acces to the node</param>
        /// <param name="svitems">SvItems holder passed to the node</param>
        public DiagNodeProperties(bool initCheckState, RadTreeNode RadTreeNode, DTGSVItems svitems)
        {
            // This constructor reads nothing from XML, so messageCondition, alwaysView and both SV
            // items stay null. The overview methods therefore do nothing for such an instance, but
            // SetModifiedState still works on the supplied tree node.
            initialCheckState = initCheckState;
            diagRadTreeNode = RadTreeNode;
            objSvItems = svitems;
        }

        /// <summary>
        /// Constructor to initialize the object with the xmlnode
        /// </summary>
        /// <param name="node">Xmlnode of the diag node</param>
        /// <param name="svitems">Svitems container to gain acces to the sv items</param>
        /// <param name="alwaysView">interface instance to acces always fnuctions, to load res strings and get country code</param>
        /// <param name="controlType">control type of the diag node</param>
        public DiagNodeProperties(XmlNode node, DTGSVItems svitems, IAlwaysView alwaysView, DiagnosisControlType controlType)
        {
            // The fields must be assigned before LoadProperties runs, because it reads xNode,
            // objSvItems and alwaysView and ends by building the SV items. No tree node is passed
            // here, so DiagRadTreeNode has to be set before Register or SetModifiedState is
            // called.
            xNode = node;
            objSvItems = svitems;
            this.alwaysView = alwaysView;
            this.controlType = controlType;
            LoadProperties();
        }

        #region Public Properties

        /// <summary>
        /// To get the name of the node
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// To get the parent name of the node
        /// </summary>
        public string ParentName
        {
            get { return parentName; }
        }

        /// <summary>
        /// To get the display text of the node
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
        }

        /// <summary>
        /// To get the message conditions of the diag node
        /// </summary>
        public List<MessageConditionStruct> MessageCondition
        {
            get { return messageCondition; }
        }

        /// <summary>
        /// To set the RadTreeNode to get the access to the node
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            // This setter is the only way to attach the tree node to an instance made with the XML
            // constructor. Every method that changes icons, children or text works on this node
            // and its ancestors.
            set { diagRadTreeNode = value; }
        }

        /// <summary>
        /// To get the tool tip value of the node
        /// </summary>
        public string NodeToolTip
        {
            get { return nodeToolTip; }
        }

        /// <summary>
        /// To get/set the state if the node is checked or not
        /// </summary>
        public bool InitialCheckState
        {
            // SetModifiedState(false) resets this flag to false without touching any icon.
            get { return initialCheckState; }
            set { initialCheckState = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// To load the node properties from the XmlNode
        /// </summary>
        private void LoadProperties()
        {
            // This replaces the fixed culture set at field initialisation with one built from the
            // host's country code. Condition values, icon indices and the diagnosis value are all
            // parsed with this culture's number format.
            objCulture = new CultureInfo(alwaysView.GetCountryCode);
            XmlNode node = null;

            node = XMLDTMHelper.GetSpecificNode(xNode, "Name");
            if (node != null)
            {
                // Name, DisplayText, DiagCause and DiagAction pass through LoadResString. Parent,
                // SVDObjectValue, SVDObjectEnable, ToolTip, Value, Severity and IconIndex are kept
                // as the raw node text. A missing element leaves its field null.
                name = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(node));
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "Parent");
            if (node != null)
            {
                parentName = XMLDTMHelper.GetNodeValue(node);
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "DisplayText");
            if (node != null)
            {
                displayText = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(node));
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (node != null)
            {
                // This is the name of the SV object whose value selects the message condition.
                // InitSVdObjects builds an item from it only when it is non-empty.
                strObjectValue = XMLDTMHelper.GetNodeValue(node);
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (node != null)
            {
                // This is the name of the SV object for the enable item. Like the value name, it
                // yields an item only when it is non-empty.
                strObjectEnable = XMLDTMHelper.GetNodeValue(node);
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "ToolTip");
            if (node != null)
            {
                nodeToolTip = XMLDTMHelper.GetNodeValue(node);
            }

            node = XMLDTMHelper.GetSpecificNode(xNode, "Available");

            XmlNode subNodeConditions = XMLDTMHelper.GetSpecificNode(xNode, "MessageCondition");

            // Each ReadValue child becomes one MessageConditionStruct, in document order. If
            // GetChildNodes returns null, messageCondition stays null and both overview methods
            // skip their work.
            XmlNode[] readValueNodes = XMLDTMHelper.GetChildNodes(subNodeConditions.ChildNodes, "ReadValue");
            if (readValueNodes != null)
            {
                XmlNode conditionNode;
                messageCondition = new List<MessageConditionStruct>();
                MessageConditionStruct structMessageCond;
                foreach (XmlNode readValueNode in readValueNodes)
                {
                    // A new struct is made for each entry, so no field carries over from the
                    // previous ReadValue. Value and IconIndex stay strings here and are parsed
                    // only when a value is matched.
                    structMessageCond = new MessageConditionStruct();

                    conditionNode = XMLDTMHelper.GetSpecificNode(readValueNode, "Value");
                    structMessageCond.value = XMLDTMHelper.GetNodeValue(conditionNode);

                    conditionNode = XMLDTMHelper.GetSpecificNode(readValueNode, "DiagCause");
                    structMessageCond.diagCause = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(conditionNode));

                    conditionNode = XMLDTMHelper.GetSpecificNode(readValueNode, "DiagAction");
                    structMessageCond.diagAction = alwaysView.LoadResString(XMLDTMHelper.GetNodeValue(conditionNode));

                    conditionNode = XMLDTMHelper.GetSpecificNode(readValueNode, "Severity");
                    structMessageCond.severity = XMLDTMHelper.GetNodeValue(conditionNode);

                    conditionNode = XMLDTMHelper.GetSpecificNode(readValueNode, "IconIndex");
                    structMessageCond.iconIndex = XMLDTMHelper.GetNodeValue(conditionNode);

                    // Order matters when several entries share a value. Every match is applied in
                    // turn, so the last matching entry's icon stays on the node.
                    messageCondition.Add(structMessageCond);
                }
            }

            // This must follow the XML reads because it builds the SV items from strObjectValue
            // and strObjectEnable. Before this call both names are still null and no item would be
            // created.
            InitSVdObjects();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Default equals method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // This delegates to object, so equality stays reference identity. Two instances loaded
            // from the same XML node are not equal.
            return base.Equals(obj);
        }

        /// <summary>
        /// Default gethashcode method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Validation
        /// <summary>
        /// To set the message condition for a empty node in overview page
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            // The flag is cleared on entry, marking the value stored by
            // objSvItemValue_ValueChanged as shown, even if the method later leaves early.
            blnValueChanged = false;
            try
            {
                if (objDiagValue != null && messageCondition != null)
                {
                    // Old cause and action children are removed first, so repeated calls do not
                    // pile up children from earlier values.
                    diagRadTreeNode.Nodes.Clear();
                    RadTreeNode nodePossibleCause = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                    RadTreeNode nodeSuggestedAction = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                    // A positive value looks for a matching condition, zero means OK and hides the
                    // node, and a negative value falls through both branches. In that case the
                    // node keeps no children and its current icon.
                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        foreach (MessageConditionStruct structCondition in messageCondition)
                        {
                            // The shared intResult field receives each condition value. If one
                            // entry is not an integer, the method returns at once, leaving the
                            // children cleared and skipping the parent roll-up below.
                            if (!Int32.TryParse(structCondition.value, NumberStyles.Any, objCulture.NumberFormat, out intResult))
                            {
                                return;
                            }

                            // Worked example: the diagnosis value is 5 and the conditions have
                            // values "3" and "5". Only the second entry matches, so its cause,
                            // action and IconIndex are applied.
                            if (intResult == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                            {
                                nodePossibleCause.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE")
                                    + ": " + alwaysView.LoadResString(structCondition.diagCause);

                                nodeSuggestedAction.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT")
                                    + ": " + alwaysView.LoadResString(structCondition.diagAction);

                                // Each child node is added only when its text exists. A condition
                                // with no DiagAction shows just the possible-cause child.
                                if (!string.IsNullOrEmpty(structCondition.diagCause))
                                {
                                    diagRadTreeNode.Nodes.Add(nodePossibleCause);
                                }

                                if (!string.IsNullOrEmpty(structCondition.diagAction))
                                {
                                    diagRadTreeNode.Nodes.Add(nodeSuggestedAction);
                                }

                                // IconIndex is parsed with Int32.Parse. A non-numeric index raises
                                // an exception here, and only the three exception types caught
                                // below are logged.
                                diagRadTreeNode.ImageIndex = Int32.Parse(structCondition.iconIndex, objCulture.NumberFormat);
                                diagRadTreeNode.SelectedImageIndex = Int32.Parse(structCondition.iconIndex, objCulture.NumberFormat);

                                diagRadTreeNode.Visible = true;

                                // Subscribers receive the tree node and the matched integer value,
                                // but only when a condition matched.
                                RadTreeNodeDataHandler.Invoke(diagRadTreeNode, Convert.ToInt32(objDiagValue, objCulture.NumberFormat));
                            }
                        }
                    }
                    else if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) == 0)
                    {
                        // With a value of zero the node shows the Ok icon and is hidden, so only
                        // nodes with an active message stay visible in the overview.
                        diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.Ok;
                        diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.Ok;
                        diagRadTreeNode.Visible = false;
                    }

                    // The node named "nodeHealth" and nodes without an ancestor at depth Level - 1
                    // are left out of the roll-up. For every other node the parent and grandparent
                    // icons are recomputed.
                    if ((diagRadTreeNode.Name != "nodeHealth") && (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null))
                    {
                        // The parent is recomputed only when its icon differs from this node's
                        // icon. It is reset to Ok, then takes the largest ImageIndex among its
                        // children, so a larger index counts as the more severe state. Example:
                        // children with icons Ok, 3 and 1 leave the parent at 3, assuming Ok is
                        // the smallest.
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.Ok;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.Ok;
                            foreach (RadTreeNode fstLevelNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                            {
                                if (fstLevelNode.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                                {
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = fstLevelNode.ImageIndex;
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = fstLevelNode.ImageIndex;
                                }
                            }
                        }

                        // The grandparent is recomputed the same way from its children, but here
                        // >= is used. Because scndLevelNode is a child of the grandparent, its
                        // ancestor at depth Level - 2 is that same grandparent.
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = (int)ImageListIconIndex.Ok;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = (int)ImageListIconIndex.Ok;
                            foreach (RadTreeNode scndLevelNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                            {
                                if (scndLevelNode.ImageIndex >= scndLevelNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex)
                                {
                                    scndLevelNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = scndLevelNode.ImageIndex;
                                    scndLevelNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = scndLevelNode.SelectedImageIndex;
                                }
                            }

                            // The root text and the DiagnosisStatus item are updated only when the
                            // grandparent icon was recomputed. When the grandparent already
                            // matches its child level, both keep their last values.
                            setRootNodeText(diagRadTreeNode);
                        }

                        // A node showing anything above Ok is expanded along with its parent, so
                        // its cause and action children become visible.
                        if (diagRadTreeNode.ImageIndex > Convert.ToInt32(ImageListIconIndex.Ok, objCulture))
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                            diagRadTreeNode.Expand();
                        }
                    }
                }
            }
            catch (NullReferenceException nullEx)
            {
                DebugTrace.LogError("DTM Diagnosis", nullEx.Message + " \n" + nullEx.StackTrace);
            }
            catch (ArgumentException argEx)
            {
                DebugTrace.LogError("DTM Diagnosis", argEx.Message + " \n" + argEx.StackTrace);
            }
            catch (IndexOutOfRangeException indexEx)
            {
                DebugTrace.LogError("DTM Diagnosis", indexEx.Message + " \n" + indexEx.StackTrace);
            }
        }

        /// <summary>
        /// To set the message condition for a empty node in overview page for simulation mode
        /// </summary>
        internal void SetMessageNodesForOverviewSimulation()
        {
            // The simulation variant differs from SetMessageNodesForOverview in four ways. It
            // keeps the node visible, keeps its checkbox state, hides checkboxes on the added
            // children, and does not raise RadTreeNodeDataHandler or update the grandparent and
            // root text.
            blnValueChanged = false;
            try
            {
                bool isChecked = false;

                if (objDiagValue != null && messageCondition != null)
                {
                    diagRadTreeNode.Nodes.Clear();

                    // The checked state is captured before the rebuild and put back after a
                    // matching condition has been applied.
                    if (diagRadTreeNode.Checked)
                    {
                        isChecked = true;
                    }

                    RadTreeNode nodePossibleCause = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                    RadTreeNode nodeSuggestedAction = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        foreach (MessageConditionStruct structCondition in messageCondition)
                        {
                            // Int32.Parse is used here instead of TryParse. A non-numeric
                            // condition value throws FormatException rather than ending the method
                            // quietly, and FormatException is not among the caught types.
                            if (Int32.Parse(structCondition.value, objCulture.NumberFormat) == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                            {
                                nodePossibleCause.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE")
                                    + ": " + alwaysView.LoadResString(structCondition.diagCause);

                                nodeSuggestedAction.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT")
                                    + ": " + alwaysView.LoadResString(structCondition.diagAction);

                                if (!string.IsNullOrEmpty(structCondition.diagCause))
                                {
                                    diagRadTreeNode.Nodes.Add(nodePossibleCause);
                                }

                                if (!string.IsNullOrEmpty(structCondition.diagAction))
                                {
                                    diagRadTreeNode.Nodes.Add(nodeSuggestedAction);
                                }

                                // The cause and action children get no checkbox, so only the
                                // diagnosis node itself can be checked in simulation mode.
                                nodePossibleCause.ShowCheckBox = false;
                                nodeSuggestedAction.ShowCheckBox = false;

                                if (isChecked)
                                {
                                    diagRadTreeNode.Checked = true;
                                }

                                diagRadTreeNode.ImageIndex = Int32.Parse(structCondition.iconIndex, objCulture.NumberFormat);
                                diagRadTreeNode.SelectedImageIndex = Int32.Parse(structCondition.iconIndex, objCulture.NumberFormat);
                            }
                        }
                    }
                    else
                    {
                        // Here any value that is not positive, including a negative one, shows the
                        // Ok icon. The non-simulation method only handles zero this way.
                        diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.Ok;
                        diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.Ok;
                    }

                    if ((diagRadTreeNode.Name != "nodeHealth") && (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null))
                    {
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.Ok;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.Ok;
                            // The parent takes the largest ImageIndex among its children after a
                            // reset to Ok, as in the non-simulation roll-up. The grandparent is
                            // not touched in this method.
                            foreach (RadTreeNode trdLevelNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                            {
                                if (trdLevelNode.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                                {
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = trdLevelNode.ImageIndex;
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = trdLevelNode.ImageIndex;
                                }
                            }
                        }

                        if (diagRadTreeNode.ImageIndex > Convert.ToInt32(ImageListIconIndex.Ok, objCulture.NumberFormat))
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                            diagRadTreeNode.Expand();
                        }
                    }
                }
            }
            catch (NullReferenceException nullEx)
            {
                DebugTrace.LogError("DTM Diagnosis", nullEx.Message + " \n" + nullEx.StackTrace);
            }
            catch (ArgumentException argEx)
            {
                DebugTrace.LogError("DTM Diagnosis", argEx.Message + " \n" + argEx.StackTrace);
            }
            catch (IndexOutOfRangeException indexEx)
            {
                DebugTrace.LogError("DTM Diagnosis", indexEx.Message + " \n" + indexEx.StackTrace);
            }
        }
        #endregion

        #region SVITEMS
        /// <summary>
        /// To initialize the SVItem objects
        /// </summary>
        /// <returns></returns>
        public bool InitSVdObjects()
        {
            // The private DiagnosisStatus item is shared through the container. Only the first
            // instance to get here registers it, and setRootNodeText later writes the device
            // status into it.
            if (null == objSvItems.GetItemByName("&&private&&DiagnosisStatus"))
            {
                objSvItems.Register(DataTypeId.DTM_Enum, "&&private&&DiagnosisStatus", false, DTGSVItemType.FdtSrv);
            }

            if (strObjectEnable != null && strObjectEnable.Length > 0)
            {
                // Both items are only created here. They are registered with the container, and
                // start receiving values, only when Register is called.
                objSvItemEnable = new DTGSVItem(strObjectEnable, DataTypeId.DTM_Enum, 0, false);
                objSvItemEnable.ItemType = DTGSVItemType.FdtSrv;
            }

            if (strObjectValue != null && strObjectValue.Length > 0)
            {
                objSvItemValue = new DTGSVItem(strObjectValue, DataTypeId.DTM_Enum, 0, false);
                objSvItemValue.ItemType = DTGSVItemType.FdtSrv;
                // The handler is attached once, when the item is built, so repeated Register calls
                // do not add further handlers.
                objSvItemValue.ValueChanged += new EventHandler<ValueChangedEventArgs>(objSvItemValue_ValueChanged);
            }

            // The method always returns true; the registration result is reported by Register
            // instead.
            return true;
        }
        #endregion

        /// <summary>
        /// To set the image of the node to its modifed form
        /// </summary>
        /// <param name="AllowPencil">to allow modifying or not</param>
        public void SetModifiedState(bool AllowPencil)
        {
            try
            {
                // When AllowPencil is false, the method clears the initial check state and leaves
                // every icon as it is.
                if (AllowPencil == true)
                {
                    // A checked node always ends with the Modified icon.
                    if (diagRadTreeNode.Checked)
                    {
                        if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                        }
                    }
                    else if (diagRadTreeNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                    {
                        // When an unchecked node still shows Modified, it falls back to its base
                        // icon. Output nodes (DiagOutput1 and DiagOutput2) return to NotModified
                        // and every other control type returns to Ok.
                        if (controlType == DiagnosisControlType.DiagOutput1 || controlType == DiagnosisControlType.DiagOutput2)
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
                        }
                        else
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Ok, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Ok, objCulture);
                        }
                    }
                    else
                    {
                        if (controlType == DiagnosisControlType.DiagOutput1 || controlType == DiagnosisControlType.DiagOutput2)
                        {
                            // An unchecked output node that shows NotModified is switched to
                            // Modified. An output node showing any other icon keeps it.
                            if (diagRadTreeNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.NotModified, objCulture))
                            {
                                diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                                diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            }
                        }
                        else if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.Ok, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);

                        }
                    }
                    // After every AllowPencil change the parent is recomputed from all its
                    // children, so the parent's pencil state follows the node's siblings as well.
                    UpdateParent(diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1));
                }
                else
                {
                    initialCheckState = false;
                }
            }
            catch (NullReferenceException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// To update the parent node of the node
        /// </summary>
        /// <param name="radParentNode"></param>
        private void UpdateParent(RadTreeNode radParentNode)
        {
            // The parent starts from NotModified and takes the first child that shows Modified,
            // stopping there. Failing that, it takes the largest child index that is at least the
            // current one. Example: children with icons NotModified, Modified and Fail leave the
            // parent at Modified, because the loop stops at the second child.
            radParentNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified,objCulture);
            radParentNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified,objCulture);

            foreach (RadTreeNode treeNode in radParentNode.Nodes)
            {
                if (treeNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified,objCulture))
                {
                    radParentNode.ImageIndex = treeNode.ImageIndex;
                    radParentNode.SelectedImageIndex = treeNode.ImageIndex;
                    break;
                }
                else if (treeNode.ImageIndex >= radParentNode.ImageIndex)
                {
                    radParentNode.ImageIndex = treeNode.ImageIndex;
                    radParentNode.SelectedImageIndex = treeNode.ImageIndex;
                }
            }
        }

        /// <summary>
        /// To set the text of the root node
        /// </summary>
        /// <param name="diagRadTreeNode"></param>
        private void setRootNodeText(RadTreeNode diagRadTreeNode)
        {
            // The grandparent's SelectedImageIndex selects one of five root texts, built as
            // "DIAG_DEV_NAME : status", and the matching DeviceDiagnosisStatus value. Any other
            // index leaves both the text and the status unchanged.
            if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Ok, objCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DIAG_DEV_NAME") + " : " + alwaysView.LoadResString("NAMUR_OK");
                // Writing the status through the container makes the same device status available
                // through the private DiagnosisStatus item registered in InitSVdObjects.
                objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.e_DIAG_OKAY);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Fail, objCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DIAG_DEV_NAME") + " : " + alwaysView.LoadResString("NAMUR_FAILURE");
                objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.e_DIAG_FAILURE);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Maintenance, objCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DIAG_DEV_NAME") + " : " + alwaysView.LoadResString("NAMUR_MAINTENANCE_REQUEST");
                objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.e_DIAG_MAINTENANCE_REQUEST);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DIAG_DEV_NAME") + " : " + alwaysView.LoadResString("NAMUR_OUT_OF_SPECIFICATION");
                objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.e_DIAG_OUT_OF_SPEC);
            }
            else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Test, objCulture))
            {
                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DIAG_DEV_NAME") + " : " + alwaysView.LoadResString("NAMUR_FUNCTION_CHECK");
                objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.e_DIAG_FUNCTION_CHECK);
            }
        }

        /// <summary>
        /// To register the derived SVItems with the valuechange event
        /// </summary>
        /// <returns></returns>
        public bool Register()
        {
            // The value item is registered first, and its current value is read only if that
            // registration succeeded. The flag returned is the result of the last registration
            // attempted.
            bool success = true;
            try
            {
                if (objSvItemValue != null)
                {
                    success = objSvItems.Register(objSvItemValue);
                    if (success)
                    {
                        // This initial read gives the overview methods a value to show before any
                        // ValueChanged event arrives.
                        objDiagValue = objSvItems.GetItemCurrentValue(objSvItemValue);
                    }
                }

                if (objSvItemEnable != null)
                {
                    success = objSvItems.Register(objSvItemEnable);
                }


                // Other control types get no rendering at registration and rely on later calls.
                if (controlType == DiagnosisControlType.Overview)
                {
                    SetMessageNodesForOverview();
                }
                else if (controlType == DiagnosisControlType.OverviewSimulation)
                {
                    SetMessageNodesForOverviewSimulation();
                }

                return success;
            }
            catch (NullReferenceException nullEx)
            {
                // The dialogue instance is fetched on first use and cached. A null reference is
                // reported to the user together with its stack trace, and success is returned as
                // it stood when the exception was thrown.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(COMPONENT_NAME, DRAVEVIO.DTM500.Library.SeverityLevel.FDT_S_FAIL, nullEx.Message + nullEx.StackTrace);
                return success;
            }
        }

        /// <summary>
        /// To un register the svitems from the event handler
        /// </summary>
        public void UnRegister()
        {
            // This releases the same items that Register added to the shared container. The
            // private DiagnosisStatus item is left registered.
            if (objSvItemEnable != null)
            {
                objSvItems.UnRegister(objSvItemEnable);
            }

            if (objSvItemValue != null)
            {
                objSvItems.UnRegister(objSvItemValue);
            }
        }

        #region Eventss
        /// <summary>
        /// Handles the event when the value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objSvItemValue_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // The new value is only stored and flagged here; nothing on the tree changes. One of
            // the overview methods has to run again to show it, and that call clears
            // blnValueChanged.
            if (e.Value != objDiagValue)
            {
                objDiagValue = e.Value;
                blnValueChanged = true;
            }
        }
        #endregion
    }
}
