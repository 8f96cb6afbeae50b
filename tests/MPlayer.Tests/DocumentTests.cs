/*
 * Round-trips projects through PRIRORIODocument. The tests save and reopen a project with its
 * name, board and packs, open an old-style project file whose resource is of another kind, and
 * export from a document form into a local folder and a remote folder. Projects are made with
 * TestProject.Create in the shared test directory, and each export goes to a new temp folder.
 */
using System.IO;
using System.Linq;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Drawing;
using MPlayer.Forms;
using Xunit;

namespace MPlayer.Tests
{
    public class DocumentTests
    {
        [Fact]
        public void SavedProject_OpensWithItsNameBoardAndPacks()
        {
            // Saved with a 576x96 model and text that includes a Hangul character, so reopening
            // checks both the model and the non-ASCII text.
            var saved = TestProject.Create("Shop window", SIGNBOARD.UNI_576x96, "Sale 가");

            var opened = new PRIRORIODocument(TestProject.Directory);
            opened.Open(saved.Filename);

            Assert.Equal("Shop window", opened.Name);
            Assert.Equal(SIGNBOARD.UNI_576x96, opened.Signboard.Model);
            Assert.Equal(512, opened.Signboard.Width);
            // The opened board still keeps the module columns in step with its size.
            opened.Signboard.Width = 256;
            // A width of 256 gives 16 columns, so each column here covers 16 pixels.
            Assert.Equal(16, opened.BoardConfig.Column);
            Assert.Equal(new[] { "Pack 1" }, opened.AdvertNames);
            var advert = opened.AdvertItems[0].Items.Single();
            Assert.Equal(AdvertType.Text, advert.Type);
            Assert.Equal("Sale 가", advert.Drawer.ToString());
            Assert.All(((TextDrawer)advert.Drawer).CharItems, c => Assert.Equal((int)FontColor.Red, c.FA_Color));
        }

        [Fact]
        public void OldProject_LeavesOutAResourceOfAnotherKind()
        {
            var doc = new PRIRORIODocument(TestProject.Directory);
            // Writes a GZipText binary into the resource folder, with the document's own
            // extension.
            new PRIRORIOBinary(PRIRORIOType.GZipText, 8, 8) { FilePath = Path.Combine(doc.GetResourceDir(), "note" + doc.GetExtension()) }.Save();
            // A hand-written project in the old JSON shape that names that file as an image
            // resource.
            File.WriteAllText(Path.Combine(TestProject.Directory.Document, "old.mcrproj"), "{\"Name\":\"Old\",\"Width\":64,\"Height\":16,\"ImageResources\":{\"Note\":\"note\"}}");

            doc.Open("old.mcrproj");
            Assert.Equal("Old", doc.Name);
            // The file holds text rather than an image, so opening leaves it out of Resources
            // instead of listing it.
            Assert.Empty(doc.Resources);
        }

        [Fact]
        public void Exports_WriteThePlayerToTheModelFolderAndTheContentToServer()
        {
            var doc = TestProject.Create("Export");
            using (var form = new M30DocForm(doc))
            {
                string usb = Path.Combine(Path.GetTempPath(), "mplayer-usb-" + System.Guid.NewGuid());
                string web = Path.Combine(Path.GetTempPath(), "mplayer-web-" + System.Guid.NewGuid());
                BaseDocForm docForm = form;

                // As MPlayerForm's USB and web export commands call it.
                Assert.True(docForm.Export(usb, remote: false, config: true));
                // A remote export without config. The content goes under Server and the board
                // config is left out, as the checks below confirm.
                Assert.True(docForm.Export(web, remote: true, config: false));

                // The local export puts the player's files in a folder named after the board
                // model.
                var player = Path.Combine(usb, "UNI_512x64");
                Assert.True(File.Exists(Path.Combine(player, "Board.config")));
                Assert.Single(Directory.GetFiles(player, "ADV_0000_*.mcj"));
                var server = Path.Combine(web, "Server");
                Assert.False(File.Exists(Path.Combine(server, "Board.config")));
                Assert.Single(Directory.GetFiles(server, "ADV_0000_*.mcj"));
            }
        }
    }
}
