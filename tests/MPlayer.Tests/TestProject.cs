using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Drawing;
using MPlayer.FontService;
using MPlayer.Forms;
using MPlayer.Options;

namespace MPlayer.Tests
{
    /// <summary>Projects made as the program makes them, under a temporary AppData folder.</summary>
    static class TestProject
    {
        static TestProject()
        {
            Preference.Instance.PRIRORIODirectory.AppData = Path.Combine(Path.GetTempPath(), "mplayer-tests-" + Guid.NewGuid());
            // The faces of the font list, loaded as Program.Main loads them.
            foreach (var font in Preference.Instance.FontList)
                FontHelper.Instance.AddFontFace(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, font.Filename), font.Index);
            FontHelper.Instance.SetDefaultFont(FONTS.REGULAR);
        }

        public static FontHelper Fonts => FontHelper.Instance;

        public static PRIRORIODirectory Directory => Preference.Instance.PRIRORIODirectory;

        /// <summary>A saved project with one pack holding one text advert.</summary>
        public static PRIRORIODocument Create(string name, SIGNBOARD model = SIGNBOARD.UNI_512x64, string text = "AB")
        {
            var doc = PRIRORIODocument.Create(Directory, name);
            doc.Signboard.Model = model;
            doc.Signboard.Width = 512;
            doc.Signboard.Height = 64;
            doc.NewAdvertPack("Pack 1");
            doc.NewAdvert(doc.AdvertItems[0], AdvertType.Text);
            doc.AdvertItems[0].Items[0].SetText(text, new DrawerAttr(FontColor.Red));
            doc.Save();
            return doc;
        }

        /// <summary>Runs the test on the project's document form, hosted as MPlayerForm hosts it.</summary>
        public static void WithDocForm(PRIRORIODocument doc, Action<M30DocForm> test)
        {
            using (var host = new Form { Width = 1200, Height = 800 })
            using (var form = new M30DocForm(doc) { TopLevel = false })
            {
                form.Show();
                host.Controls.Add(form);
                host.Show();
                test(form);
            }
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
