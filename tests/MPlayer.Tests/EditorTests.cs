/*
 * Drives the advert editors through their protected input handlers. The tests cover typing into
 * the LED text box, choosing face and colour, switching adverts from the tree and by clicking the
 * preview, the modified flag, and the pack panel's wait time. Key presses and mouse events go by
 * reflection to the controls' non-public handlers rather than through real input, so no focus or
 * screen position is needed. WithDocForm digs the advert tree and the text box out of the hosted
 * document form and hands them to each test.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using GarviRen.Controls;
using MPlayer.Controls;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Drawing;
using MPlayer.Forms;
using MPlayer.Panels;
using Xunit;

namespace MPlayer.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Calls a non-public instance method with one argument. The method is looked up on the
        /// given type, or on Control when none is given.
        /// </summary>
        static void Invoke(Control control, string method, object args, System.Type type = null)
        {
            (type ?? typeof(Control)).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });
        }

        /// <summary>Runs the test on the hosted document form, with its advert tree and its text editor's LED line.</summary>
        static void WithDocForm(PRIRORIODocument doc, System.Action<M30DocForm, AdvTree, Textbox> test)
        {
            TestProject.WithDocForm(doc, form =>
            {
                // The text box sits two levels down: the advert text editor holds a panel, and the
                // panel holds the box.
                var panel = TestProject.Field<TextEditPanel>(TestProject.Field<AdvertTextEdit>(form, "edtAdtText"), "edtText");
                test(form, TestProject.Field<AdvTree>(form, "wndAdvertPackTree"), TestProject.Field<Textbox>(panel, "_richTextBox"));
            });
        }

        /// <summary>
        /// Sends each character as a key press, in order.
        /// </summary>
        static void Type(Textbox box, string text)
        {
            foreach (char ch in text)
                Invoke(box, "OnKeyPress", new KeyPressEventArgs(ch));
        }

        [Fact]
        public void TypedText_BecomesTheAdvertsCharacters_InTheChosenFaceAndColour()
        {
            // Created with empty text, so the typed characters make up the whole advert.
            var doc = TestProject.Create("Typing", text: "");
            var pack = doc.AdvertItems[0];
            var advert = pack.Items[0];
            using (var form = new Form { Width = 900, Height = 400 })
            {
                // Hosted on a plain form rather than the document form, so only the editor is
                // under test.
                var editor = new AdvertTextEdit { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.SetAdvert(pack, advert);
                var panel = TestProject.Field<TextEditPanel>(editor, "edtText");
                var box = TestProject.Field<Textbox>(panel, "_richTextBox");

                // Face and colour are chosen before typing, and each new character takes the
                // current choice.
                panel.SelectedFont = 2;
                panel.SelectedColor = (int)FontColor.Green;
                foreach (char ch in "AB 12")
                    Invoke(box, "OnKeyPress", new KeyPressEventArgs(ch));

                var chars = ((TextDrawer)advert.Drawer).CharItems;
                Assert.Equal("AB 12", advert.Drawer.ToString());
                Assert.All(chars, c => Assert.Equal(2, c.FA_Index));
                Assert.All(chars, c => Assert.Equal((int)FontColor.Green, c.FA_Color));
                // A positive width shows the character was measured in the chosen face, not only
                // stored.
                Assert.True(chars.First().Width > 0);

                // The header's choosers apply to the selected characters.
                Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
                // The Ctrl+A above selects every character, so changing the colour chooser
                // recolours all of them.
                TestProject.Field<ToolStripComboBox>(box, "_colorChooser").SelectedIndex = (int)FontColor.Yellow;
                // Face 4 replaces face 2 on the same selection.
                TestProject.Field<ToolStripComboBox>(box, "_faceChooser").SelectedIndex = 4;
                Assert.All(((TextDrawer)advert.Drawer).CharItems, c => Assert.Equal((int)FontColor.Yellow, c.FA_Color));
                Assert.All(((TextDrawer)advert.Drawer).CharItems, c => Assert.Equal(4, c.FA_Index));
            }
        }

        [Fact]
        public void SwitchingAdverts_InTheTreeAndOnThePreview_KeepsEachText()
        {
            var doc = TestProject.Create("Switching", text: "");
            var pack = doc.AdvertItems[0];
            // Adds a second text advert next to the one Create made.
            doc.NewAdvert(pack, AdvertType.Text);
            // Placed 20 pixels down, so the preview clicks below can tell the two adverts apart.
            pack.Items[1].SetRect(0, 20, 100, 16);
            WithDocForm(doc, (form, tree, box) =>
            {
                // The tree's first level is the pack, and the second level holds its adverts in
                // order.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Type(box, "Hello");
                // Switching to the second advert has to leave "Hello" in the first.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Type(box, "Two");
                // A click on the preview selects the advert under it.
                Invoke(form, "OnScreenClicked", new Point(5, 5), typeof(M30DocForm));

                Assert.Equal("Hello", pack.Items[0].Drawer.ToString());
                Assert.Equal("Two", pack.Items[1].Drawer.ToString());

                // At half size, a click at (10, 14) on the view is (20, 28) on the board: the second advert.
                form.DocZoom = 0.5;
                // The first advert is selected beforehand, so any change of selection comes from
                // the click.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                var view = TestProject.Field<AdvertView>(form, "wndAdvertView");
                // The mouse-up handler is private and is called directly, with the view as the
                // sender.
                typeof(AdvertView).GetMethod("AdvertView_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, new MouseEventArgs(MouseButtons.Left, 1, 10, 14, 0) });
                // The board point (20, 28) falls in the second advert, which starts at y 20 and is
                // 16 high, so it covers rows 20 to 35.
                Assert.Same(pack.Items[1], ((AdvertNode)tree.SelectedNode).Advert);

                // A rebuilt window handle leaves the view in place.
                typeof(Control).GetMethod("RecreateHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                Assert.False(view.IsDisposed);
            });
        }

        [Fact]
        public void SelectingAnAdvert_ShowsItsFullFlowUnmodified_AndTypingMarksTheProjectModified()
        {
            var saved = TestProject.Create("Modified mark");
            // Full flow and scroll effect 1 are set on the first advert before saving, so the
            // reopened document has to carry them.
            saved.AdvertItems[0].Items[0].EffectIn.IsFullFlow = true;
            saved.AdvertItems[0].Items[0].EffectIn.SetEffect(EffectService.Type.Scroll, 1);
            saved.Save();
            var doc = new PRIRORIODocument(TestProject.Directory);
            // Reopened from the file, so the form starts from a loaded document that hasn't been
            // changed.
            doc.Open(saved.Filename);
            WithDocForm(doc, (form, tree, box) =>
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                var effect = TestProject.Field<AdvertTextEdit>(form, "edtAdtText").Controls.OfType<EffectEditPanel>().Single();
                Assert.True(effect.IsFullFlow);
                Assert.Equal(1, doc.AdvertItems[0].Items[0].EffectIn.Index);
                // Selecting and showing the advert doesn't count as a change.
                Assert.False(doc.IsModify);

                // The typed character is added after the saved advert's existing text.
                Type(box, "C");
                Assert.True(doc.IsModify);
                Assert.Equal("ABC", doc.AdvertItems[0].Items[0].Drawer.ToString());
            });
        }

        [Fact]
        public void PackPanel_ShowsAZeroWait_AfterAMovieWasPreviewed()
        {
            var pack = TestProject.Create("Wait").AdvertItems[0];
            using (var panel = new AdvertPackEditPanel())
            {
                // The panel first shows a movie advert while the wait is 3000. The wait is then
                // set to 0 and the text advert shown, so a stale 3000 left in the field would fail
                // the check.
                pack.EffectWait = 3000;
                panel.SetAdvert(pack, new Advert(AdvertType.Movie, 64, 16));
                pack.EffectWait = 0;
                panel.SetAdvert(pack, pack.Items[0]);
                Assert.Equal(0, TestProject.Field<DevComponents.Editors.IntegerInput>(panel, "tbWaitTime").Value);
            }
        }
    }
}
