using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace daltavik.client
{
    /// <summary>Image index of a profile node in Customize's tree: none of the group icons.</summary>
    public enum ImageIndexEnum
    {
        UnKnown = -1
    }

    /// <summary>A node's StateImageIndex in Customize's tree.</summary>
    public enum NodeState
    {
        UnChecked = 0,
        Checked = 1,
        Gray = 2
    }

    /// <summary>
    /// Picks which profiles the profile box lists: groups with their profiles, each with a check
    /// box (its StateImageIndex). Clicking a box checks or clears it, a group's together with its
    /// profiles; a group is Gray while only some of its profiles are checked.
    /// </summary>
    public class Customize : Form
    {
        public TreeView treeView1 = new TreeView();
        public ImageList imageList1 = new ImageList();

        public Customize()
        {
            Name = "Customize";
            Text = "Customize";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 420);
            ImageList states = new ImageList();
            foreach (ButtonState state in new[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Checked | ButtonState.Inactive })
            {
                Bitmap box = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(box))
                {
                    ControlPaint.DrawCheckBox(g, 2, 2, 12, 12, state | ButtonState.Flat);
                }
                states.Images.Add(box);
            }
            treeView1.SetBounds(8, 8, 304, 364);
            treeView1.ImageList = imageList1;
            treeView1.StateImageList = states;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            Button ok = new Button { Text = "OK", Name = "OK_Btn", DialogResult = DialogResult.OK, Location = new Point(156, 384) };
            Button cancel = new Button { Text = "Cancel", Name = "Cancel_Btn", DialogResult = DialogResult.Cancel, Location = new Point(237, 384) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { treeView1, ok, cancel });
        }

        /// <summary>
        /// A click left of the node's text (on its box or icon) checks or clears it.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.X >= e.Node.Bounds.Left)
            {
                return;
            }
            bool check = e.Node.StateImageIndex != (int)NodeState.Checked;
            SetNode(e.Node, check);
            foreach (TreeNode child in e.Node.Nodes)
            {
                SetNode(child, check);
            }
            CheckNodes(e.Node);
        }

        private static void SetNode(TreeNode node, bool check)
        {
            node.Checked = check;
            node.StateImageIndex = (int)(check ? NodeState.Checked : NodeState.UnChecked);
        }

        /// <summary>
        /// Puts the node's group in step with its profiles: checked when all are, Gray when some
        /// are, unchecked when none is.
        /// </summary>
        public void CheckNodes(TreeNode node)
        {
            TreeNode group = node.Parent;
            if (group == null)
            {
                return;
            }
            int checkedCount = group.Nodes.Cast<TreeNode>().Count(n => n.Checked);
            SetNode(group, checkedCount == group.Nodes.Count);
            if (checkedCount > 0 && checkedCount < group.Nodes.Count)
            {
                group.StateImageIndex = (int)NodeState.Gray;
            }
        }
    }
}
