// Stand-in for the DevComponents DotNetBar library: the AdvTree tree view, built on TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A tree whose nodes show their Image; SelectionChanged follows the selected node.</summary>
    public class AdvTree : TreeView, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        public AdvTree()
        {
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            Nodes = new NodeCollection(base.Nodes, this);
            AfterSelect += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;

        public new NodeCollection Nodes { get; }

        public new Node SelectedNode { get { return (Node)base.SelectedNode; } set { base.SelectedNode = value; } }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Stored only: this stub starts no drag of nodes, whereas DotNetBar's AdvTree lets the
        /// user drag nodes to move them when this is set.
        /// </summary>
        public bool DragDropEnabled { get; set; }
        public bool GridRowLines { get; set; }
        public ElementStyle NodeStyle { get; set; }
        /// <summary>
        /// Stored only: the lines between nodes are TreeView's own, in its own color, whereas
        /// DotNetBar's AdvTree draws them with this connector's LineColor.
        /// </summary>
        public NodeConnector NodesConnector { get; set; }
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();

        /// <summary>Shows the node's image, and those of the nodes under it, from the tree's image list.</summary>
        internal void ShowImage(Node node)
        {
            if (node.Image != null)
            {
                string key = "image" + RuntimeHelpers.GetHashCode(node.Image);
                if (!ImageList.Images.ContainsKey(key)) ImageList.Images.Add(key, node.Image);
                node.ImageKey = node.SelectedImageKey = key;
            }
            foreach (var child in node.Nodes) ShowImage(child);
        }
    }

    public class Node : TreeNode
    {
        Image image;

        public Node() { Nodes = new NodeCollection(base.Nodes, null) { Owner = this }; }

        public new NodeCollection Nodes { get; }
        public new Node Parent => (Node)base.Parent;

        public Image Image
        {
            get { return image; }
            set { image = value; (TreeView as AdvTree)?.ShowImage(this); }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        readonly TreeNodeCollection nodes;
        readonly AdvTree tree;

        internal NodeCollection(TreeNodeCollection nodes, AdvTree tree) { this.nodes = nodes; this.tree = tree; }

        internal Node Owner { get; set; }

        AdvTree Tree => tree ?? Owner?.TreeView as AdvTree;

        public int Count => nodes.Count;
        public Node this[int index] => (Node)nodes[index];

        public int Add(Node node) { int index = nodes.Add(node); Tree?.ShowImage(node); return index; }
        public void AddRange(Node[] range) { foreach (var node in range) Add(node); }
        public void Insert(int index, Node node) { nodes.Insert(index, node); Tree?.ShowImage(node); }
        public int IndexOf(Node node) => nodes.IndexOf(node);
        public void Remove(Node node) => nodes.Remove(node);
        public void RemoveAt(int index) => nodes.RemoveAt(index);
        public void Clear() => nodes.Clear();

        public IEnumerator<Node> GetEnumerator() => nodes.Cast<Node>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }
}
