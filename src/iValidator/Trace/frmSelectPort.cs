using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using iValidator.Core;
using iValidator.Core.Informatica;

namespace iValidator.Trace
{
    public partial class frmSelectPort : Form
    {
        #region Fields (2) 

        private clsInstanceField _startingInstanceField;

        /// <summary>
        /// When set, the dialog tries to accept the first linked port as soon as it is shown
        /// without asking the user.
        /// </summary>
        private bool _isAutoComplete;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSelectPort" /> class.
        /// </summary>
        /// <param name="startingInstanceField">The starting instance field.</param>
        /// <param name="isTraceForward">if set to <c>true</c> [is trace forward].</param>
        /// <param name="isAutoComplete">if set to <c>true</c> [is automatic complete] only one instance.</param>
        public frmSelectPort(clsInstanceField startingInstanceField, bool isTraceForward, bool isAutoComplete)
        {
            // The designer wires CheckedChanged on both trace radio buttons, so setting either one
            // below fires its handler and fills the tree before the dialog is shown.
            InitializeComponent();

            _startingInstanceField = startingInstanceField;
            _isAutoComplete = isAutoComplete;
            lblSelectedInstance.Text = _startingInstanceField.Instance.Name;
            lblSelectedInstancePort.Text = _startingInstanceField.Field.Name;
            rtbSelectedInstancePort.Text = _startingInstanceField.Field.DiagramExpression;

            // Allow several ports to be checked in the tree; auto-complete takes the highlighted
            // port instead.
            tvwPorts.CheckBoxes = !isAutoComplete;

            // Exactly one radio button is set here; the handler of the checked one builds the
            // initial list of linked ports from the starting field.
            if (isTraceForward)
            {
                rbtnTraceForward.Checked = true;
            }
            else
            {
                rbtnTraceBackward.Checked = true;
            }
        }

        #endregion Constructors 

        #region Events (1)

        /// <summary>
        /// Shown is raised once, after the form is first displayed, so auto-complete runs against
        /// the tree already filled by the constructor.
        /// </summary>
        private void Handle_frmSelectPort_Shown(object sender, EventArgs e)
        {
            // When no linked port was found, the OK handler leaves DialogResult at None and the
            // dialog stays open for the user.
            if (_isAutoComplete)
            {
                // Do not ask the user to determine the linked instance/port.
                Handle_btnOK_Click(null, null);
            }
            tvwPorts.Focus();
        }

        #endregion Events 

        #region Properties (2)

        /// <summary>
        /// Gets the instance fields that are checked in the treeview.
        /// </summary>
        /// <value>The selected instance fields.</value>
        public List<clsInstanceField> usrSelectedInstanceFields
        {
            get
            {
                // Returns a fresh list on every read, so callers may change it without touching
                // the tree.
                List<clsInstanceField> instanceFields = new List<clsInstanceField>();

                // With checkboxes the result is every checked port leaf; without them it is only
                // the highlighted node, and only when that node carries a port rather than an
                // instance.
                if (tvwPorts.CheckBoxes)
                {
                    foreach (TreeNode tnd in tvwPorts.Nodes)
                    {
                        usrBuildSelectedNodeList(ref instanceFields, tnd);
                    }
                }
                else
                {
                    if (tvwPorts.SelectedNode != null && tvwPorts.SelectedNode.Tag is clsInstanceField)
                    {
                        instanceFields.Add((clsInstanceField)tvwPorts.SelectedNode.Tag);
                    }
                }
                return instanceFields;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [use Forward Trace].
        /// </summary>
        /// <value><c>true</c> if [use Forward Trace]; otherwise, <c>false</c>.</value>
        public bool usrIsTraceForward
        {
            get { return rbtnTraceForward.Checked; }
        }

        #endregion Properties 

        #region Methods (11)

        /// <summary>
        /// Uses recursion to build a list of "Checked" nodes in the tree.
        /// </summary>
        /// <param name="instanceFields">The instance fields.</param>
        /// <param name="tnd">The Node.</param>
        private void usrBuildSelectedNodeList(ref List<clsInstanceField> instanceFields, TreeNode tnd)
        {
            // Only leaves are collected, because instance nodes carry a clsInfInstance in Tag and
            // casting them would throw; a checked instance node alone adds nothing.
            if (tnd.Nodes.Count == 0 && tnd.Checked)
            {
                instanceFields.Add((clsInstanceField)tnd.Tag);
            }
            foreach (TreeNode subtnd in tnd.Nodes)
            {
                usrBuildSelectedNodeList(ref instanceFields, subtnd);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// Closes the form if a port has been selected.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_btnOK_Click(object sender, EventArgs e)
        {
            // The OK button has DialogResult.OK set in the designer; resetting it to None here
            // when nothing is checked cancels the close.
            if (usrSelectedInstanceFields.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Handle the AfterSelect event of the tvPorts control to display the full description of the port.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs" /> instance containing the event data.</param>
        private void Handle_tvwPorts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Instance group nodes carry a clsInfInstance in Tag, so selecting one clears the
            // detail pane instead of showing a port.
            if (tvwPorts.SelectedNode != null && tvwPorts.SelectedNode.Tag is clsInstanceField)
            {
                clsInstanceField instanceField = (clsInstanceField)tvwPorts.SelectedNode.Tag;
                rtbLinkedInstancePort.Text = string.Format("{0}\n{1}\n\n{2}",
                    instanceField.Field.FullName,
                    instanceField.Field.FullDataType,
                    instanceField.Field.DiagramExpression);
            }
            else
            {
                rtbLinkedInstancePort.Text = string.Empty;
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the tvwPorts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_tvwPorts_DoubleClick(object sender, EventArgs e)
        {
            // A double click checks the highlighted port and behaves like OK.
            if (tvwPorts.SelectedNode != null && tvwPorts.SelectedNode.Tag is clsInstanceField)
            {
                tvwPorts.SelectedNode.Checked = true;
            }
            Handle_btnOK_Click(null, null);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbtnTraceForward control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_rbtnTraceForward_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking this button also raises its CheckedChanged; the other button is forced on
            // and its handler builds the list, so the tree is not filled twice.
            if (!rbtnTraceForward.Checked)
            {
                rbtnTraceBackward.Checked = true;
                return;
            }

            List<clsInstanceField> instanceFields = new List<clsInstanceField>();

            //
            // Retrieve the instance/ports that are connected forwards
            //
            if (_startingInstanceField.Field.PortType.Contains("OUTPUT") ||
               _startingInstanceField.Field.PortType.Contains("SOURCE"))
            {
                foreach (clsInfConnector conn in _startingInstanceField.Instance.Mapping.Connectors)
                {
                    if (conn.FromInstance == _startingInstanceField.Instance.Name &&
                        conn.FromField == _startingInstanceField.Field.Name)
                    {
                        // Instances are looked up by key and fields by upper-cased name, so a
                        // connector pointing at a missing instance or field throws
                        // KeyNotFoundException.
                        clsInfInstance instance = _startingInstanceField.Instance.Mapping.Instances[conn.ToInstanceKey];
                        clsInfField field = instance.Fields[conn.ToField.ToUpper()];

                        instanceFields.Add(new clsInstanceField(instance, field));
                    }
                }
            }

            //
            // Retrieve the instance/ports that are referenced from this field...
            //
            foreach (clsInfField thisField in _startingInstanceField.Instance.Fields.Values)
            {
                // The starting port itself is never offered as a next step.
                if (thisField.Name == _startingInstanceField.Field.Name)
                {
                    continue;
                }

                //
                // If show all ports checkbox is checked, return all attributes of this instance.
                //
                if (chkShowAllPorts.Checked)
                {
                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                }
                else
                {
                    // Types not named in the switch fall through and add nothing.
                    switch (_startingInstanceField.Instance.TransformationType)
                    {
                        case TransformationTypeEnum.Source:
                        case TransformationTypeEnum.SqlQuery:
                        case TransformationTypeEnum.SourceQualifier:
                        case TransformationTypeEnum.Target:
                        case TransformationTypeEnum.UnionTransformation:
                        case TransformationTypeEnum.JavaTransformation:
                        case TransformationTypeEnum.NormalizerTransformation:
                        case TransformationTypeEnum.MaplettInstance:
                        case TransformationTypeEnum.UnknownTransformType:
                            // No ports of this instance are returned for these instance types.
                            break;
                        case TransformationTypeEnum.LookupTransformation:
                            // If the tracing from is the "INPUT" within this Lookup return the associated "OUTPUT" port.
                            if (thisField.PortType.Equals("OUTPUT") && thisField.RefField.Equals(_startingInstanceField.Field.Name))
                            {
                                instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                            }
                            break;
                        case TransformationTypeEnum.ExpressionTransformation:
                        case TransformationTypeEnum.SortTransformation:
                        case TransformationTypeEnum.Mapplet:
                            // If the tracing from is the "INPUT" within this Expression return all the "OUTPUT" and "VARIABLE" columns
                            //    that contain the "INPUT" field reference.
                            if ((thisField.PortType.Contains("OUTPUT") || thisField.PortType.Contains("VARIABLE"))
                                && clsUtility.IsFieldReferencedInExpression(thisField.Expression, _startingInstanceField.Field.Name))
                            {
                                instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                            }
                            break;
                        case TransformationTypeEnum.SqlTransformation:
                            // If the tracing from is the "INPUT" within this SQL instance return the associated "OUTPUT" port.
                            if (thisField.PortType.Equals("OUTPUT") && thisField.RefSourceField.Equals(_startingInstanceField.Field.RefSourceField))
                            {
                                instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                            }
                            break;
                        case TransformationTypeEnum.NormalizerTransformation1:
                            // Return the "OUTPUT" ports of the same output group.
                            if (thisField.PortType.Equals("OUTPUT") && thisField.OutputGroup.Length > 0 &&
                                thisField.OutputGroup.Equals(_startingInstanceField.Field.OutputGroup))
                            {
                                instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                            }
                            break;
                        case TransformationTypeEnum.Rank:
                        case TransformationTypeEnum.RankTransformation:
                        case TransformationTypeEnum.AggregatorTransformation:
                        case TransformationTypeEnum.FilterTransformation:
                            // If tracing for "INPUT", then return the "OUTPUT" ports.
                            if (_startingInstanceField.Field.PortType.Contains("INPUT") && thisField.PortType.Contains("OUTPUT"))
                            {
                                instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                            }
                            break;
                    } // switch
                }
            }
            usrRepopulateTreeview(instanceFields);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbtnTraceBackward control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_rbtnTraceBackward_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the forward handler: when this button turns off, the forward button is
            // forced on and builds the list.
            if (!rbtnTraceBackward.Checked)
            {
                rbtnTraceForward.Checked = true;
                return;
            }

            List<clsInstanceField> instanceFields = new List<clsInstanceField>();

            // If tracing from the "INPUT" port within a "TARGET" Instance then
            // there should only be one connector for the selected instance/port.
            if (_startingInstanceField.Field.PortType.Contains("INPUT") ||
                _startingInstanceField.Field.PortType.Contains("TARGET"))
            {
                // Stops at the first matching connector, because an input port takes at most one
                // incoming link.
                foreach (clsInfConnector conn in _startingInstanceField.Instance.Mapping.Connectors)
                {
                    if (conn.ToInstance == _startingInstanceField.Instance.Name &&
                        conn.ToField == _startingInstanceField.Field.Name)
                    {
                        clsInfInstance instance = _startingInstanceField.Instance.Mapping.Instances[conn.FromInstanceKey];
                        clsInfField field = instance.Fields[conn.FromField.ToUpper()];

                        instanceFields.Add(new clsInstanceField(instance, field));
                        break;
                    }
                }
            }

            //
            // There was no result from following the connectors, use transformation logic to determine the ports
            //
            if (instanceFields.Count == 0)
            {
                foreach (clsInfField thisField in _startingInstanceField.Instance.Fields.Values)
                {
                    if (thisField.Name == _startingInstanceField.Field.Name)
                    {
                        continue;
                    }

                    //
                    // If show all ports checkbox is checked, return all attributes of this instance.
                    //
                    if (chkShowAllPorts.Checked)
                    {
                        instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                    }
                    else
                    {
                        switch (_startingInstanceField.Instance.TransformationType)
                        {
                            case TransformationTypeEnum.Source:
                            case TransformationTypeEnum.SqlQuery:
                            case TransformationTypeEnum.SourceQualifier:
                            case TransformationTypeEnum.Target:
                            case TransformationTypeEnum.UnionTransformation:
                            case TransformationTypeEnum.JavaTransformation:
                            case TransformationTypeEnum.NormalizerTransformation:
                            case TransformationTypeEnum.MaplettInstance:
                            case TransformationTypeEnum.UnknownTransformType:
                                // No ports of this instance are returned for these instance types.
                                break;
                            case TransformationTypeEnum.LookupTransformation:
                                // If the tracing from is the "OUTPUT" within this Lookup return the associated "INPUT" port.
                                if (thisField.PortType.Equals("INPUT") && thisField.Name.Equals(_startingInstanceField.Field.RefField))
                                {
                                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                                }
                                break;
                            case TransformationTypeEnum.ExpressionTransformation:
                            case TransformationTypeEnum.SortTransformation:
                            case TransformationTypeEnum.Mapplet:
                                // If the tracing from is the "OUTPUT" within this Expression return all the "INPUT" and "VARIABLE" columns
                                //    that are referenced by the "OUTPUT" field expression.
                                if ((thisField.PortType.Contains("INPUT") || thisField.PortType.Contains("VARIABLE"))
                                    && clsUtility.IsFieldReferencedInExpression(_startingInstanceField.Field.Expression, thisField.Name))
                                {
                                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                                }
                                break;
                            case TransformationTypeEnum.SqlTransformation:
                                // If the tracing from is the "OUTPUT" within this SQL instance return the associated "INPUT" port.
                                if (thisField.PortType.Equals("INPUT") && thisField.RefSourceField.Equals(_startingInstanceField.Field.RefSourceField))
                                {
                                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                                }
                                break;
                            case TransformationTypeEnum.NormalizerTransformation1:
                                // Return the "INPUT" ports of the same output group.
                                if (thisField.PortType.Equals("INPUT") && thisField.OutputGroup.Length > 0 &&
                                    thisField.OutputGroup.Equals(_startingInstanceField.Field.OutputGroup))
                                {
                                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                                }
                                break;
                            case TransformationTypeEnum.Rank:
                            case TransformationTypeEnum.RankTransformation:
                            case TransformationTypeEnum.AggregatorTransformation:
                            case TransformationTypeEnum.FilterTransformation:
                                // If tracing for "OUTPUT", then return the "INPUT" port.
                                if (_startingInstanceField.Field.PortType.Contains("OUTPUT") && thisField.PortType.Contains("INPUT"))
                                {
                                    instanceFields.Add(new clsInstanceField(_startingInstanceField.Instance, thisField));
                                }
                                break;
                        } // switch
                    }
                }
            }

            usrRepopulateTreeview(instanceFields);
        }

        /// <summary>
        /// Repopulates the treeview with the given instance fields, grouped by instance.
        /// </summary>
        /// <param name="instanceFields">The instance fields.</param>
        private void usrRepopulateTreeview(List<clsInstanceField> instanceFields)
        {
            // Every rebuild starts from an empty tree, so checked states from the previous list
            // are lost on a direction or Show All Ports change.
            tvwPorts.Nodes.Clear();

            List<TreeNode> childNodes = new List<TreeNode>();
            bool firstTime = true;
            foreach (clsInstanceField instanceField in instanceFields)
            {
                TreeNode childNode = null;

                // Check for the existance of this parent node
                foreach (TreeNode tnd in childNodes)
                {
                    if (tnd.Tag == instanceField.Instance)
                    {
                        childNode = tnd;
                        break;
                    }
                }

                // If childNode not found create it and add it to the tree
                if (childNode == null)
                {
                    childNode = tvwPorts.Nodes.Add(instanceField.Instance.Name);
                    childNode.ForeColor = Color.Gray;
                    childNode.Tag = instanceField.Instance;
                    childNodes.Add(childNode);
                }

                // Add the Port child node to the specified instance parent node.
                TreeNode portNode = childNode.Nodes.Add(instanceField.Field.FullName);
                portNode.Tag = instanceField;

                // The first port is preselected so the detail pane shows it at once; an empty list
                // leaves no selection and an empty tree.
                if (firstTime)
                {
                    firstTime = false;
                    tvwPorts.SelectedNode = portNode;
                }
            }
            tvwPorts.ExpandAll();
            tvwPorts.Focus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkWrapLinkedInstancePort control.
        /// Toggles wordwrap for the linked instance port field.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_chkWrapLinkedInstancePort_CheckedChanged(object sender, EventArgs e)
        {
            rtbLinkedInstancePort.WordWrap = chkWrapLinkedInstancePort.Checked;
        }

        private void Handle_chkWrapSelectedInstancePort_CheckedChanged(object sender, EventArgs e)
        {
            rtbSelectedInstancePort.WordWrap = chkWrapSelectedInstancePort.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkShowAllPorts control.
        /// Repopulate the treeview when changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Handle_chkShowAllPorts_CheckedChanged(object sender, EventArgs e)
        {
            // Reruns the handler of the active direction so the tree reflects the new checkbox
            // state.
            if (rbtnTraceForward.Checked)
            {
                Handle_rbtnTraceForward_CheckedChanged(null, null);
            }
            else
            {
                Handle_rbtnTraceBackward_CheckedChanged(null, null);
            }
        }

        #endregion Methods 
    }
}
