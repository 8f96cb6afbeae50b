using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevComponents.DotNetBar;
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
            using (var controller = new Controller.Controller(Path.Combine(Path.GetTempPath(), "mplayer-controller-find"), "Lobby sign"))
            {
                controller.Start();
                var manager = new ClientManager();
                manager.Run();
                try
                {
                    Assert.True(TestProject.WaitFor(() => manager.Clients.Length > 0));
                    var client = manager.Clients.Single();
                    Assert.Equal("Lobby sign", client.Name);
                    Assert.Equal("127.0.0.1", client.IP);
                    Assert.Equal("02:00:4D:50:00:01", client.MACAddress);
                }
                finally
                {
                    manager.Stop();
                }
            }
        }

        [Fact]
        public void ClientsForm_SendsTheExportToTheCheckedClients()
        {
            var doc = TestProject.Create("Send");
            string folder = Path.Combine(Path.GetTempPath(), "mplayer-controller-" + System.Guid.NewGuid());
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Door", "127.0.0.1", 7530), new Client("Nobody", "127.0.0.2", 7530) },
            };

            using (var controller = new Controller.Controller(folder, "Door"))
            using (var form = new ClientsForm(doc, new ClientManager()))
            {
                controller.Start();
                form.Show();
                var rows = TestProject.Field<SortableBindingList<ClientDataItem>>(form, "_clientDataSource");
                var sendInfos = TestProject.Field<SendInfo[]>(form, "_sendInfos");
                Assert.Equal(2, rows.Count);

                TestProject.Field<ButtonX>(form, "btnSelectAll").PerformClick();
                TestProject.Field<ButtonX>(form, "btnSendChecked").PerformClick();

                Assert.True(TestProject.WaitFor(() => rows.All(r => r.Status == SendStatus.Success || r.Status == SendStatus.Error), 30000));
                Assert.Equal(SendStatus.Success, rows.Single(r => r.Name == "Door").Status);
                Assert.Equal(SendStatus.Error, rows.Single(r => r.Name == "Nobody").Status);

                Assert.Contains(sendInfos, i => i.Target == "Board.config");
                Assert.Contains(sendInfos, i => i.Target.StartsWith("ADV_0000_"));
                foreach (var info in sendInfos)
                    Assert.Equal(File.ReadAllBytes(info.FilePath), File.ReadAllBytes(Path.Combine(folder, info.Target)));
            }
        }

        [Fact]
        public void ClientsGrid_SortsByTheClickedColumn()
        {
            Preference.Instance.Clients = new Dictionary<string, List<Client>>
            {
                ["Shop"] = new List<Client> { new Client("Cafe", "127.0.0.3", 7530), new Client("Atrium", "127.0.0.9", 7530), new Client("Bar", "127.0.0.1", 7530) },
            };
            using (var form = new ClientsForm(TestProject.Create("Sort"), new ClientManager()))
            {
                form.Show();
                var rows = TestProject.Field<SortableBindingList<ClientDataItem>>(form, "_clientDataSource");
                var grid = TestProject.Field<System.Windows.Forms.DataGridView>(form, "dgClients");

                Assert.Equal(new[] { "Atrium", "Bar", "Cafe" }, rows.Select(r => r.Name));

                grid.Sort(grid.Columns["_colIP"], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal(new[] { "127.0.0.9", "127.0.0.3", "127.0.0.1" }, rows.Select(r => r.IP));
                Assert.Equal("Atrium", grid.Rows[0].Cells["_colName"].Value);
            }
        }
    }
}
