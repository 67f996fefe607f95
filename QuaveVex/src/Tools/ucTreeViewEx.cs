/*
 * Extends the tree view so that, in Single mode, only nodes whose index equals EnableNodeIdx can
 * be selected or newly checked, and every other node is drawn greyed. In None mode all nodes
 * behave normally. IsSelectable combines mode and index, and the select, check and draw handlers
 * use it. Setting the index in Single mode unchecks the other root nodes, so set the mode before
 * the index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuaveVex
{
    public class ucTreeViewEx : TreeView
    {
        public enum eEnableNodeMode : int
        {
            None = 0,
            Single,
        }

        private System.ComponentModel.IContainer components;
        private eEnableNodeMode _enableNodeMode;
        /// <summary>
        /// Set to -1 by the constructor, which matches no node, so in Single mode nothing is
        /// selectable until an index is assigned.
        /// </summary>
        private int _enableNodeIdx;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Get or Set EnableNodeMode
        /// </summary>
        public eEnableNodeMode EnableNodeMode
        {
            get { return _enableNodeMode; }
            set
            {
                _enableNodeMode = value;
                // Repaints so OnDrawNode recolors the nodes for the new mode. Changing the mode
                // alone unchecks nothing.
                this.Refresh();
            }
        }
        /// <summary>
        /// Get or Set EnableNodeMode parameter Index
        /// </summary>
        public int EnableNodeIdx
        {
            get { return _enableNodeIdx; }
            set
            {
                _enableNodeIdx = value;
                
                // Force only one module to the selected state
                if ( EnableNodeMode == eEnableNodeMode.Single)
                {
                    // Nodes holds only root nodes, so children keep their check state. A value of
                    // -1 unchecks every root.
                    foreach(TreeNode node in Nodes)
                    {
                        if( node.Index != value )
                        {
                            node.Checked = false;
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// Constructor
        /// </summary>
        public ucTreeViewEx()
        {
            InitializeComponent();

            // OwnerDrawText makes OnDrawNode run for each node, while DrawDefault set there leaves
            // the text drawing to the system.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            // The mode is still None here, so this unchecks nothing.
            EnableNodeIdx = -1; // not selected
        }

        /// <summary>
        /// Mouse Double click event ignore
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
#region Intercept left double click event, because of tree view make a root open or close.
            const int WM_LBUTTONDBLCLK = 0x0203;

            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                return;
            }
#endregion

            base.WndProc(ref m);
        }

        /// <summary>
        /// Draw the nodes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            e.DrawDefault = true;

            // For example, in Single mode with EnableNodeIdx 2, the node at index 2 gets window
            // colors and the others get inactive colors. Each color is assigned only when it
            // differs from the current one.
            if (EnableNodeMode == eEnableNodeMode.Single)
            {
                // DenyModify Node Color Change
                if (IsSelectable(e.Node.Index))
                {
                    if (e.Node.BackColor != SystemColors.Window) e.Node.BackColor = SystemColors.Window;
                    if (e.Node.ForeColor != SystemColors.WindowText) e.Node.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    if (e.Node.BackColor != SystemColors.InactiveBorder) e.Node.BackColor = SystemColors.InactiveBorder;
                    if (e.Node.ForeColor != SystemColors.InactiveCaption) e.Node.ForeColor = SystemColors.InactiveCaption;
                }
            }
            else
            {
                if (e.Node.BackColor != SystemColors.Window) e.Node.BackColor = SystemColors.Window;
                if (e.Node.ForeColor != SystemColors.WindowText) e.Node.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Node Select press check
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Node.Index is the position within the node's own parent, so child nodes are judged
            // by their local position.
            if (!IsSelectable(e.Node.Index))
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// Node CheckBox check
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            // Unchecking is still allowed, so a greyed node that is already checked can be
            // cleared. With index 1 enabled, checking node 0 is cancelled but unchecking it
            // proceeds.
            if (!IsSelectable(e.Node.Index) && !e.Node.Checked)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeCheck(e);
        }

        private bool IsSelectable(int idx)
        {
            if ((EnableNodeMode == eEnableNodeMode.Single) && (idx == EnableNodeIdx))
            {
                return true;    // Node-specified number of selectable
            }
            else if (EnableNodeMode == eEnableNodeMode.None)
            {
                return true;    // Any number may be selected
            }
            // Any mode value other than the two defined ones also returns false.
            return false;
        }
    }
}
