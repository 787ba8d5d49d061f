/*
 * Windows Forms tree node of one of two kinds: a gray text-only instance node, or a field node
 * that carries a clsInstanceField and shows the field's full name.
 */
using iValidator.Core.Informatica;
using System.Windows.Forms;
using System.Drawing;

namespace iValidator.Trace
{
    public class clsPortTraceTreeNode : TreeNode
    {
        private PortTraceTreeNodeTypeEnum _usrNodeType;
        private clsInstanceField         _usrInstanceField;

        /// <summary>
        /// Instance nodes leave usrInstanceField null, so check usrNodeType before reading it.
        /// </summary>
        public clsPortTraceTreeNode(string text):base(text)
        {
            _usrNodeType = PortTraceTreeNodeTypeEnum.Instance;
            this.ForeColor = Color.Gray;
        }
        /// <summary>
        /// The base text is read first, so a null instanceField or Field throws before the body
        /// runs.
        /// </summary>
        public clsPortTraceTreeNode(clsInstanceField instanceField)
            : base(instanceField.Field.FullName)
        {
            _usrNodeType       = PortTraceTreeNodeTypeEnum.Field;
            _usrInstanceField = instanceField;
        }

        public PortTraceTreeNodeTypeEnum usrNodeType
        {get{return _usrNodeType;}}   
        public clsInstanceField         usrInstanceField
        {get{return _usrInstanceField;}}   
    }
    
}
