/*
 * Builds its list by opening every project file of the documents folder as a PRIRORIODocument and
 * keeping that document in the item's Tag. OK, Enter or a double click hand the selected document
 * out and close the dialog. Remove tells listeners, deletes the project and then rereads the whole
 * folder. OK and Remove are enabled only while a row is selected.
 */
using DevComponents.DotNetBar;
using MPlayer.Common;
using MPlayer.Documents;
using MPlayer.Options;
using MPlayer.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace MPlayer.Forms
{
    /// <summary>
    /// Lists the projects of the documents folder by name and board. OK opens the chosen one as
    /// SelectedDocument; Remove deletes a project after telling DocumentRemoving.
    /// </summary>
    public partial class OpenDocForm : OfficeForm
    {
        public OpenDocForm()
        {
            InitializeComponent();
            InitializeLocale();

            lvDocuments.SelectedIndexChanged += (s, e) => enableControl();
            lvDocuments.DoubleClick += (s, e) => openDocument();
            btnOK.Click += (s, e) => openDocument();
            btnRemove.Click += (s, e) => removeDocument();

            refreshDocuments();
        }

        public event EventHandler<DocumentEventArgs> DocumentRemoving;

        public PRIRORIODocument SelectedDocument { get; private set; }

        /// <summary>
        /// The Tag holds the document already opened in refreshDocuments, so choosing a row needs
        /// no second read of the file. The value is null when nothing is selected.
        /// </summary>
        private PRIRORIODocument CurrentDocument => lvDocuments.SelectedItems.Count > 0 ? lvDocuments.SelectedItems[0].Tag as PRIRORIODocument : null;

        private void InitializeLocale()
        {
            this.Text = Resources.FileOpen;
            colName.Text = Resources.DLG_NewDoc_Name;
            colSignboard.Text = Resources.Signboard;
            btnRemove.Text = Resources.DLG_GroupEdit_Remove;
            btnOK.Text = Resources.BTN_OK;
            btnCancel.Text = Resources.BTN_Cancel;
        }

        private void refreshDocuments()
        {
            var dir = Preference.Instance.PRIRORIODirectory;
            lvDocuments.Items.Clear();
            // Each matching file gets a new PRIRORIODocument over the same directory settings and
            // is opened by its file name alone.
            foreach (var file in Directory.GetFiles(dir.Document, "*" + dir.DocumentExt))
            {
                // A project that cannot be read is left out of the list.
                try
                {
                    var doc = new PRIRORIODocument(dir);
                    doc.Open(Path.GetFileName(file));
                    var sign = doc.Signboard;
                    lvDocuments.Items.Add(new ListViewItem(new[] { doc.Name, $"{sign.Model} ({sign.Width} x {sign.Height})" }) { Tag = doc });
                }
                catch (Exception ex)
                {
                    Exceptions.ExceptionInfo(ex);
                }
            }
            // The rebuilt list has no selection, so this turns OK and Remove off until a row is
            // picked.
            enableControl();
        }

        private void enableControl()
        {
            btnOK.Enabled = btnRemove.Enabled = CurrentDocument != null;
        }

        private void openDocument()
        {
            if (CurrentDocument == null) return;
            SelectedDocument = CurrentDocument;
            DialogResult = DialogResult.OK;
        }

        private void removeDocument()
        {
            var doc = CurrentDocument;
            if (doc == null) return;

            // Listeners run while the document still exists. The list is then rebuilt from disk
            // rather than by dropping the one item.
            DocumentRemoving?.Invoke(this, new DocumentEventArgs(doc));
            doc.Remove();
            refreshDocuments();
        }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(PRIRORIODocument document)
        {
            Document = document;
        }

        public PRIRORIODocument Document { get; }
    }
}
