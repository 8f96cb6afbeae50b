using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarviRen.Controls;
using MPlayer.Controls;
using MPlayer.Drawing;
using MPlayer.Panels;
using Xunit;

namespace MPlayer.Tests
{
    public class EditorTests
    {
        static void Invoke(Control control, string method, object args)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });
        }

        [Fact]
        public void TypedText_BecomesTheAdvertsCharacters_InTheChosenFaceAndColour()
        {
            var doc = TestProject.Create("Typing", text: "");
            var pack = doc.AdvertItems[0];
            var advert = pack.Items[0];
            using (var form = new Form { Width = 900, Height = 400 })
            {
                var editor = new AdvertTextEdit { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.SetAdvert(pack, advert);
                var panel = TestProject.Field<TextEditPanel>(editor, "edtText");
                var box = TestProject.Field<Textbox>(panel, "_richTextBox");

                panel.SelectedFont = 2;
                panel.SelectedColor = (int)FontColor.Green;
                foreach (char ch in "AB 12")
                    Invoke(box, "OnKeyPress", new KeyPressEventArgs(ch));

                var chars = ((TextDrawer)advert.Drawer).CharItems;
                Assert.Equal("AB 12", advert.Drawer.ToString());
                Assert.All(chars, c => Assert.Equal(2, c.FA_Index));
                Assert.All(chars, c => Assert.Equal((int)FontColor.Green, c.FA_Color));
                Assert.True(chars.First().Width > 0);

                // Recolouring applies to the selected characters.
                Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
                panel.SelectedColor = (int)FontColor.Yellow;
                Assert.All(((TextDrawer)advert.Drawer).CharItems, c => Assert.Equal((int)FontColor.Yellow, c.FA_Color));
            }
        }
    }
}
