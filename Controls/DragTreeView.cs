/*
 * Tree view that starts drags of its own nodes and accepts dropped files or tree nodes, passing
 * what it receives to an IDropHandler set through SetDropHandler. The enter and over handlers
 * choose Copy for files and Move for nodes, with node drops allowed only onto non-root nodes. The
 * drop handler forwards a node only when it came from a different tree, and expands dropped
 * folders into image files. Pressing Delete asks for confirmation and removes the selected
 * non-root node, raising ItemRemoved first.
 */
using MPlayer.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class DragTreeView : TreeView
    {
        /// <summary>
        /// Receives node and file drops; with none set, drops still show an effect but are ignored.
        /// </summary>
        private IDropHandler dropHandler;

        public bool EnableItemDrag { get; set; }
        public DragTreeView()
        {
            EnableItemDrag = true;
            this.AllowDrop = true;
        }
        public void SetDropHandler(IDropHandler handler)
        {
            dropHandler = handler;
        }
        /// <summary>
        /// Selects the dragged node so it is highlighted, then runs the drag with the node as data;
        /// DoDragDrop returns when the drag ends.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (!EnableItemDrag) { return; }
            TreeNode node = e.Item as TreeNode;
            if (node != null)
            {
                this.SelectedNode = node;
                this.DoDragDrop(node, DragDropEffects.All);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
            else
            {
                var pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));
                var node = GetNodeAt(pt);
                if (node != null && drgevent.Data.GetDataPresent(typeof(TreeNode)))
                {
                    drgevent.Effect = DragDropEffects.Move;
                }
                else
                {
                    drgevent.Effect = DragDropEffects.None;
                }
            }
        }
        /// <summary>
        /// Re-evaluated on every move: nothing can be dropped off a node, files can go onto any
        /// node, and nodes only onto ones below the root level.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            Point clientPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            var selectNode = GetNodeAt(clientPoint);
            if (selectNode != null)
            {
                if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    drgevent.Effect = DragDropEffects.Copy;
                }
                else
                {
                    drgevent.Effect = selectNode.Level > 0 ? DragDropEffects.Move : DragDropEffects.None;
                }
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            base.OnQueryContinueDrag(qcdevent);
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            var pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            if (drgevent.Data.GetDataPresent(typeof(TreeNode)))
            {
                var dragNode = drgevent.Data.GetData(typeof(TreeNode)) as TreeNode;
                var tempNode = GetNodeAt(pt);
                // Only nodes from another tree view are forwarded; a drag within this tree ends
                // without effect.
                if (tempNode.TreeView != dragNode.TreeView)
                {
                    DragItemEventArgs eargs = new DragItemEventArgs
                    {
                        TargetItem = tempNode,
                        DragItem = dragNode
                    };
                    if (dropHandler != null)
                    {
                        dropHandler.OnDropItems(this, eargs);
                    }
                }
            }
            else if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (dropHandler != null)
                {
                    var droppedFiles = drgevent.Data.GetData(DataFormats.FileDrop) as string[];
                    List<string> files = new List<string>();
                    // Folders are searched one level deep and filtered by extension, while files
                    // dropped directly are kept whatever their type. The test is a substring check
                    // on the lower-cased extension, so a.JPG passes but b.jpeg does not.
                    foreach (var item in droppedFiles)
                    {
                        var attr = File.GetAttributes(item);
                        if (attr.HasFlag(FileAttributes.Directory))
                        {
                            foreach (var file in Directory.EnumerateFiles(item, "*.*", SearchOption.TopDirectoryOnly))
                            {
                                var ext = Path.GetExtension(file).ToLower();
                                if(ext.Contains("png") || ext.Contains("jpg") || ext.Contains("bmp"))
                                {
                                    files.Add(file);
                                }
                            }
                        }
                        else
                        {
                            files.Add(item);
                        }
                    }
                    // Sorted with the default string comparer; the target is whatever node lies
                    // under the drop point and may be null.
                    files.Sort();
                    DragFileEventArgs eargs = new DragFileEventArgs
                    {
                        TargetItem = GetNodeAt(pt),
                        DropFiles = files.ToArray()
                    };
                    dropHandler.OnDropFiles(this, eargs);
                }
            }
        }

        public EventHandler<TreeViewEventArgs> ItemRemoved;

        /// <summary>
        /// ItemRemoved fires before removal, so handlers still see the node in the tree; null
        /// returns false without raising it.
        /// </summary>
        public bool RemoveItem(TreeNode node)
        {
            if (node == null) { return false; }
            ItemRemoved?.Invoke(this, new TreeViewEventArgs(node));
            this.Nodes.Remove(node);
            return true;
        }
        public bool InsertItem(TreeNode node)
        {
            return true;
        }
        public bool MoveItem(TreeNode node)
        {
            return true;
        }
        /// <summary>
        /// Delete prompts first and then removes a selected node below the root level; the key is
        /// passed on to the base handler in every case.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (DialogResult.Yes == MessageBox.Show("Delete item?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    if (SelectedNode != null && SelectedNode.Level > 0)
                    {
                        RemoveItem(SelectedNode);
                    }
                }
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
