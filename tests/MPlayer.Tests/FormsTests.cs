/*
 * Covers the application's forms: the open dialog's listing, removal and choice, deleting and
 * renumbering adverts in the document form, the module chooser, the zoom command, the setup form's
 * layout, and saving and exporting from the M10 document form. Projects come from
 * TestProject.Create. Controls are reached by field name, and non-public members through
 * reflection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MPlayer.Controls;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Drawing;
using MPlayer.Forms;
using MPlayer.Interfaces;
using Xunit;

namespace MPlayer.Tests
{
    public class FormsTests
    {
        [Fact]
        public void OpenDocForm_OpensTheChosenProjectAndRemovesAnother()
        {
            var keep = TestProject.Create("Keep me");
            var drop = TestProject.Create("Drop me");
            using (var form = new OpenDocForm())
            {
                form.Show();
                var list = TestProject.Field<ListView>(form, "lvDocuments");
                // Finds a list row by the file name of the document kept in the item's Tag.
                ListViewItem Row(PRIRORIODocument doc) => list.Items.Cast<ListViewItem>().Single(i => ((PRIRORIODocument)i.Tag).Filename == doc.Filename);
                // The second column shows the board model and its size.
                Assert.Equal("UNI_512x64 (512 x 64)", Row(keep).SubItems[1].Text);

                PRIRORIODocument removing = null;
                // Records which document the form announces before removing it.
                form.DocumentRemoving += (s, e) => removing = e.Document;
                Row(drop).Selected = true;
                TestProject.Field<ButtonX>(form, "btnRemove").PerformClick();
                Assert.Equal(drop.Filename, removing.Filename);
                // Both the file in the document folder and the row in the list are gone.
                Assert.False(File.Exists(Path.Combine(TestProject.Directory.Document, drop.Filename)));
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "Drop me");

                Row(keep).Selected = true;
                // OK with "Keep me" selected hands that project back, opened, with its one pack.
                TestProject.Field<ButtonX>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Keep me", form.SelectedDocument.Name);
                Assert.Equal("Pack 1", form.SelectedDocument.AdvertItems.Single().Name);
            }
        }

        [Fact]
        public void ResourceDelete_RemovesTheSelectedAdvert()
        {
            var doc = TestProject.Create("Delete");
            // A clock advert is added next to the text advert Create made.
            doc.NewAdvert(doc.AdvertItems[0], AdvertType.Clock);
            TestProject.WithDocForm(doc, form =>
            {
                var tree = TestProject.Field<AdvTree>(form, "wndAdvertPackTree");
                // The clock's node is selected, so Delete acts on it.
                tree.SelectedNode = tree.Nodes[0].Nodes.OfType<AdvertNode>().Single(n => n.Advert.Type == AdvertType.Clock);

                ((ISignboardMenu)form).Delete();

                // Only the text advert is left, both in the document and in the tree.
                Assert.Equal(AdvertType.Text, doc.AdvertItems[0].Items.Single().Type);
                Assert.Single(tree.Nodes[0].Nodes);
            });
        }

        [Fact]
        public void RemovingAMovieResource_RenumbersOnlyTheMovieAdverts()
        {
            var doc = TestProject.Create("Renumber");
            var pack = doc.AdvertItems[0];
            // With the text advert Create made, the pack now holds text, image and movie adverts
            // at indices 0, 1 and 2.
            doc.NewAdvert(pack, AdvertType.Image);
            doc.NewAdvert(pack, AdvertType.Movie);
            // Writes a one-frame 40x20 binary of the given kind to a temp file and returns its
            // path.
            string Binary(PRIRORIOType type)
            {
                var writer = new PRIRORIOBinary(type, 40, 20) { FilePath = Path.GetTempFileName() };
                using (var bmp = new Bitmap(40, 20)) writer.AddFrame(bmp, 40, 20);
                writer.Save();
                return writer.FilePath;
            }
            TestProject.WithDocForm(doc, form =>
            {
                var tree = TestProject.Field<AdvTree>(form, "wndAdvertPackTree");
                tree.SelectedNode = tree.Nodes[0].Nodes.OfType<AdvertNode>().Single(n => n.Advert.Type == AdvertType.Movie);
                // The image advert uses resource index 3 and the movie advert uses index 1.
                pack.Items[1].SetPRIRORIO(Binary(PRIRORIOType.JpegImage), 3);
                pack.Items[2].SetPRIRORIO(Binary(PRIRORIOType.JpegMovie), 1);
                var removed = new ResourceItem { Type = ResourceType.Movie, Media = Path.Combine(Path.GetTempPath(), "removed.mcr") };
                // Calls the private handler as if the movie resource at index 0 had been removed.
                typeof(M30DocForm).GetMethod("ResourceRemoved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { removed, 0 });

                // The movie's index drops from 1 to 0, while the image keeps 3 because only movie
                // adverts are renumbered.
                Assert.Equal(0, ((PRIRORIODrawer)pack.Items[2].Drawer).Index);
                Assert.Equal(3, ((PRIRORIODrawer)pack.Items[1].Drawer).Index);
            });
        }

        [Fact]
        public void ModuleForm_HandsOutTheChosenModule()
        {
            var modules = new List<Module> { new Module { Type = "P10" }, new Module { Type = "P5" }, new Module { Type = "P4" } };
            // ModuleConfig 1 preselects the second row.
            using (var form = new ModuleForm { ModuleList = modules, ModuleConfig = 1 })
            {
                form.Show();
                var grid = TestProject.Field<DataGridView>(form, "dgModules");
                Assert.Equal(1, grid.CurrentRow.Index);
                // Choosing the third row and pressing OK sets ModuleConfig to 2. The row's second
                // cell holds its type, P4.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                TestProject.Field<ButtonX>(form, "btnOK").PerformClick();
                Assert.Equal(2, form.ModuleConfig);
                Assert.Equal("P4", grid.Rows[2].Cells[1].Value);
            }
        }

        [Fact]
        public void ZoomCommand_KeepsTheViewAtTheSlidersZoom()
        {
            var doc = TestProject.Create("Zoom");
            using (var form = new MPlayerForm(doc.Filename))
            {
                form.Show();
                var slider = TestProject.Field<SliderItem>(form, "sldZoom");
                // A slider value of 250 is expected to give a zoom of 2.5, compared to two decimal
                // places.
                slider.Value = 250;
                TestProject.Field<Command>(form, "cmdZoom").Execute();
                // DocForm is non-public, so it is read through reflection.
                var view = (BaseDocForm)typeof(MPlayerForm).GetProperty("DocForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(slider.Value / 100.0, view.DocZoom, 2);
            }
        }

        [Fact]
        public void SetupForm_LabelsTheRowsAndColumnsFields()
        {
            var doc = TestProject.Create("Setup");
            using (var form = new SetupForm(doc.Signboard, doc.BoardConfig))
            {
                form.Show();
                // Matching Top values mean each label sits level with its field.
                Assert.Equal(TestProject.Field<NumericUpDown>(form, "txtRows").Top, TestProject.Field<Label>(form, "lblRows").Top);
                Assert.Equal(TestProject.Field<NumericUpDown>(form, "txtColumns").Top, TestProject.Field<Label>(form, "lblColumns").Top);
            }
        }

        [Fact]
        public void M10DocForm_SavesAndExportsItsDocument()
        {
            var doc = TestProject.Create("Mono board", SIGNBOARD.M10);
            using (var form = new M10DocForm(doc))
            {
                // Renamed through the document and saved through the form. A fresh document
                // reading the same file shows the new name was written.
                doc.ChangeName("Renamed");
                Assert.True(form.Save());
                var reopened = new PRIRORIODocument(TestProject.Directory);
                reopened.Open(doc.Filename);
                Assert.Equal("Renamed", reopened.Name);

                string usb = Path.Combine(Path.GetTempPath(), "mplayer-m10-" + System.Guid.NewGuid());
                // A local export with config writes into a folder named M10.
                Assert.True(form.Export(usb, remote: false, config: true));
                Assert.True(File.Exists(Path.Combine(usb, "M10", "Board.config")));
            }
        }
    }
}
