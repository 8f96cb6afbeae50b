using MPlayer.Documents;
using MPlayer.Options;
using System.IO;

namespace MPlayer.Forms
{
    /// <summary>
    /// The document form of M10 boards: it shows the project and saves and exports it through its
    /// document, as M30DocForm does.
    /// </summary>
    public partial class M10DocForm : BaseDocForm
    {
        public M10DocForm(PRIRORIODocument doc)
        {
            InitializeComponent();

            Preference.Instance.ActiveSignboard = doc.Signboard;
            Document = doc;
            lblDocument.Text = $"{doc.Name}\n{doc.Signboard.Model} ({doc.Signboard.Width} x {doc.Signboard.Height})";
        }

        public override bool Save() { return Document?.Save() ?? false; }

        /// <summary>
        /// Output goes to a "Server" subfolder or to one named after the signboard model, as in
        /// M30DocForm.Export.
        /// </summary>
        public override bool Export(string dir, bool remote = false, bool config = false)
        {
            if (Document is null) return false;

            dir = Path.Combine(dir, remote ? "Server" : $"{Document.Signboard.Model}");
            if (!Document.ExportResources(dir)) return false;

            var idx = 0;
            if (config) Document.BoardConfig.Export(dir);
            Document.AdvertItems?.ForEach(a => a.Export(dir, idx++, remote));
            return true;
        }

        public override bool IsModify() { return Document?.IsModify ?? false; }
    }
}
