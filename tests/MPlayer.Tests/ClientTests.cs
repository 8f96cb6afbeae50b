/*
 * Exercises the client side of the player against loopback peers: finding a running controller
 * through ClientManager, sending an export through ClientsForm, sorting the grid, adding a client,
 * and removing and editing clients. Preference.Instance is shared, so each test replaces the
 * Clients group before it builds a form. Private controls and fields are reached by name through
 * TestProject.Field. Message boxes are answered by a timer-driven helper that must be armed before
 * the action that opens the box, because a modal box blocks the calling thread until it closes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using MPlayer.Documents;
using MPlayer.Forms;
using MPlayer.Library.Common.ComponentModel;
using MPlayer.Options;
using Xunit;

namespace MPlayer.Tests
{
    public class ClientTests
    {
        [Fact]
        public void ClientManager_FindsTheControllerAndAsksItsName()
        {
            // The controller keeps its files in a folder under the system temp path and calls
            // itself "Lobby sign". The using block disposes it even when an assertion fails.
            using (var controller = new Controller.Controller(Path.Combine(Path.GetTempPath(), "mplayer-controller-find"), "Lobby sign"))
            {
                // Started first, so the manager has something to find once it runs.
                controller.Start();
                var manager = new ClientManager();
                manager.Run();
                try
                {
                    // Clients turn up in the background, so the test polls until one appears.
                    // Assert.True fails the test if WaitFor gives up first.
                    Assert.True(TestProject.WaitFor(() => manager.Clients.Length > 0));
                    // Single also fails the test if the same controller is listed twice or another
                    // peer answers.
                    var client = manager.Clients.Single();
                    Assert.Equal("Lobby sign", client.Name);
                    Assert.Equal("127.0.0.1", client.IP);
                    Assert.Equal("02:00:4D:50:00:01", client.MACAddress);
                }
                finally
                {
                    // Stopped in finally, so a failed assertion doesn't leave the manager running
                    // into the next test.
                    manager.Stop();
                }
            }
        }

        [Fact]
        public void ClientsForm_SendsTheExportToTheCheckedClients()
        {
            // A fresh project supplies the export that gets sent.
            var doc = TestProject.Create("Send");
            // A new GUID-named folder on each run, so files left by an earlier run can't satisfy
            // the byte comparison at the end.
            string folder = Path.Combine(Path.GetTempPath(), "mplayer-controller-" + System.Guid.NewGuid());
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Door", "127.0.0.1", 7530), new Client("Nobody", "127.0.0.2", 7530) },
            };

            // "Nobody" takes the connection and never answers, so its row fails only at the read timeout.
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Parse("127.0.0.2"), 7530);
            // The controller stores what it receives in folder, which the final loop compares
            // against the exported files.
            using (var controller = new Controller.Controller(folder, "Door"))
            using (var form = new ClientsForm(doc, new ClientManager()))
            {
                // Both peers are listening before the send is clicked, so neither row fails for
                // want of a peer to connect to.
                silent.Start();
                controller.Start();
                form.Show();
                // The row list and the send list are fetched once. The waits and assertions below
                // watch these same objects while the send updates them.
                var rows = Rows(form);
                var sendInfos = TestProject.Field<SendInfo[]>(form, "_sendInfos");
                // Both clients of the group are listed.
                Assert.Equal(2, rows.Count);

                // Checks every row, then sends to all checked rows.
                TestProject.Field<ButtonX>(form, "btnSelectAll").PerformClick();
                TestProject.Field<ButtonX>(form, "btnSendChecked").PerformClick();
                // Closing from the title bar during the send asks first; answered No, the dialog and its exports stay.
                Assert.True(TestProject.WaitFor(() => TestProject.Field<System.Threading.CancellationTokenSource>(form, "_ctsSendClients") != null));
                // Armed before Close, because the confirmation box blocks until it is answered.
                Answer(DialogResult.No);
                // Close raises the confirmation, which the timer answers No, so the form has to
                // still be visible afterwards.
                form.Close();
                Assert.True(form.Visible);

                // Allows up to 30 seconds, because the silent row only errors when its read times
                // out. Either final status ends the wait for that row.
                Assert.True(TestProject.WaitFor(() => rows.All(r => r.Status == SendStatus.Success || r.Status == SendStatus.Error), 30000));
                Assert.Equal(SendStatus.Success, rows.Single(r => r.Name == "Door").Status);
                Assert.Equal(SendStatus.Error, rows.Single(r => r.Name == "Nobody").Status);

                // The export holds the board config and at least one ADV_0000_ pack file.
                Assert.Contains(sendInfos, i => i.Target == "Board.config");
                Assert.Contains(sendInfos, i => i.Target.StartsWith("ADV_0000_"));
                // Each file the form sent has to arrive byte for byte, under the same name, in the
                // controller's folder.
                foreach (var info in sendInfos)
                    Assert.Equal(File.ReadAllBytes(info.FilePath), File.ReadAllBytes(Path.Combine(folder, info.Target)));
                silent.Stop();
            }
        }

        [Fact]
        public void ClientsGrid_SortsByTheClickedColumn()
        {
            // Entered out of order by name and by address, so each sort order shows up as a
            // change.
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Cafe", "127.0.0.3", 7530), new Client("Atrium", "127.0.0.9", 7530), new Client("Bar", "127.0.0.1", 7530) },
            };
            using (var form = new ClientsForm(TestProject.Create("Sort"), new ClientManager()))
            {
                form.Show();
                var rows = Rows(form);
                var grid = TestProject.Field<System.Windows.Forms.DataGridView>(form, "dgClients");

                // The rows start sorted by name, though the group lists Cafe first.
                Assert.Equal(new[] { "Atrium", "Bar", "Cafe" }, rows.Select(r => r.Name));

                // Sorting through the grid reorders the bound list itself, which is why the check
                // below reads rows rather than grid cells.
                grid.Sort(grid.Columns["_colIP"], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal(new[] { "127.0.0.9", "127.0.0.3", "127.0.0.1" }, rows.Select(r => r.IP));
                Assert.Equal("Atrium", grid.Rows[0].Cells["_colName"].Value);
            }
        }

        /// <summary>Answers the next message box, as a user would.</summary>
        static void Answer(DialogResult answer)
        {
            // Ticks every 100 ms on the UI thread's message loop, so it still fires while a modal
            // box is pumping messages.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its class name. Until it opens, each tick returns and waits
                // for the next.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // Disposed on the first hit, so a later box in the same test isn't answered too.
                timer.Dispose();
                // Setting DialogResult on a modal form closes it with that result.
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Builds and shows a clients form for the document with a new manager. The caller owns it
        /// and disposes it.
        /// </summary>
        static ClientsForm Open(PRIRORIODocument doc)
        {
            var form = new ClientsForm(doc, new ClientManager());
            form.Show();
            return form;
        }

        /// <summary>
        /// The private binding list behind the grid, which the tests read and watch directly.
        /// </summary>
        static SortableBindingList<ClientDataItem> Rows(ClientsForm form) => TestProject.Field<SortableBindingList<ClientDataItem>>(form, "_clientDataSource");

        [Fact]
        public void AddClient_WithoutAFullAddress_StaysOpen()
        {
            using (var form = new AddClientForm())
            {
                bool stayedOpen = false;
                // The steps run once the dialog is up, because ShowDialog blocks until the dialog
                // closes.
                form.Shown += (s, e) =>
                {
                    // An address with a part over 255 and a part that isn't a number can't be a
                    // full address.
                    TestProject.Field<IpAddressInput>(form, "txtIPAddr").Text = "300.1.2.x";
                    TestProject.Field<TextBox>(form, "txtClientName").Text = "Door";
                    // Answers OK to the box the OK click is expected to raise.
                    Answer(DialogResult.OK);
                    TestProject.Field<ButtonX>(form, "btnOK").PerformClick();
                    // Queued, so it runs after the click's handling returns. It records whether
                    // the dialog survived, then closes it so that ShowDialog returns.
                    form.BeginInvoke((System.Action)(() => { stayedOpen = form.Visible; form.Close(); }));
                };
                // The test closes the dialog instead of accepting it, so the result isn't OK and
                // no client list is handed out.
                Assert.NotEqual(DialogResult.OK, form.ShowDialog());
                Assert.True(stayedOpen);
                Assert.Null(form.Clients);
            }
        }

        [Fact]
        public void RemovingAClientFromItsRow_DropsItFromTheGridThePreferencesAndEveryView()
        {
            var doc = TestProject.Create("Remove");
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Back door", "127.0.0.2", 7530), new Client("Front door", "127.0.0.3", 7530) },
            };
            using (var form = Open(doc))
            {
                var grid = TestProject.Field<DataGridView>(form, "dgClients");
                // The grid's last button column is taken as the remove button.
                var remove = grid.Columns.OfType<DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn>().Last();
                grid.CurrentCell = grid.Rows[0].Cells[remove.Index];
                Answer(DialogResult.Yes);
                // OnCellClick is protected, so it is invoked by reflection as a click on the first
                // row's remove cell. The Yes armed just before confirms the removal.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(remove.Index, 0) });

                Assert.Equal(new[] { "Front door" }, Rows(form).Select(r => r.Name));
                // The client is gone from the stored group as well as from the grid.
                Assert.Equal(new[] { "Front door" }, Preference.Instance.Clients["Shop"].Select(c => c.Name));

                // Each view is rebuilt from the full list: the group's view and All again.
                var view = TestProject.Field<DevComponents.DotNetBar.Controls.ComboBoxEx>(form, "cmbViewMode");
                // Index 2 is taken as the group's view and index 0 as All. Neither view may bring
                // the removed client back.
                view.SelectedIndex = 2;
                Assert.Equal(new[] { "Front door" }, Rows(form).Select(r => r.Name));
                view.SelectedIndex = 0;
                Assert.Equal(new[] { "Front door" }, Rows(form).Select(r => r.Name));
            }
        }

        [Fact]
        public void RenamingAClientAndChangingItsAddress_AreKeptInThePreferences()
        {
            var doc = TestProject.Create("Rename");
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Back door", "127.0.0.2", 7530) },
            };
            using (var form = Open(doc))
            {
                var grid = TestProject.Field<DataGridView>(form, "dgClients");
                // Clicks the button that puts the current cell into edit mode, types into the
                // editing control, and commits the edit.
                void Edit(string button, string text)
                {
                    TestProject.Field<ButtonX>(form, button).PerformClick();
                    grid.EditingControl.Text = text;
                    grid.EndEdit();
                }
                // Both edits act on the first row, starting from its name cell.
                grid.CurrentCell = grid.Rows[0].Cells["_colName"];
                Edit("btnRename", "Rear door");
                Edit("btnIPChange", "127.0.0.5");
            }
            // A second form, opened after the first is disposed, reads the client back from the
            // preferences, so it shows only what the edits stored.
            using (var form = Open(doc))
            {
                Assert.Equal("Rear door", Rows(form).Single().Name);
                Assert.Equal("127.0.0.5", Rows(form).Single().IP);
            }
        }
    }
}
