/*
 * Shows the known clients in a grid and sends the open document's files to them over TCP. OnLoad
 * builds the full client list and exports the files to send once; clientRefresh collects clients
 * from the ClientManager and from the user groups in Preference into _lstClient; viewModeChanged
 * copies the subset for the chosen view into _clientDataSource, which is bound to the grid, so a
 * row index is an index into that list. sendChecked runs sendItem for each checked client in
 * parallel, and each client's progress and status events repaint the progress column through
 * updateProgress. Closing during a checked send only asks to cancel; otherwise the temporary
 * exports are deleted and the transmission count is saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevComponents.DotNetBar;
using Command = MPlayer.Net.Command;
using MPlayer.Net;
using MPlayer.Data;
using MPlayer.Library.Common;
using MPlayer.Library.Common.ComponentModel;
using MPlayer.Options;
using MPlayer.Typeref;
using MPlayer.Documents;
using MPlayer.Common;
using MPlayer.Properties;

namespace MPlayer.Forms
{
	public partial class ClientsForm : OfficeForm
	{
		// 클라이언트에 전송될 데이터
		private class SendInfo
		{
			/// <summary>
			/// File name inside Dir; FilePath joins the two, and Target is the name handed to
			/// Tcp.SendFile for the receiving side.
			/// </summary>
			public string Source { get; set; }
			public string Dir { get; set; }
			public string Target { get; set; }
			/// <summary>
			/// Byte length measured after export; OnLoad adds these into the total given to every
			/// connection.
			/// </summary>
			public int FileSize { get; set; }
			/// <summary>
			/// Marks files exported into the temp directory, which clearSendInfo deletes; image and
			/// movie media are sent from where they are and left in place.
			/// </summary>
			public bool IsTempFile { get; set; }
			public string FilePath => Path.Combine(Dir, Source);

			public FileInfo GetFileInfo() => new FileInfo(FilePath);
		}

		/// <summary>
		/// Every client is contacted on this port; the Port column is shown and edited but sendItem
		/// does not read it.
		/// </summary>
		private const int NET_SERVER_PORT = 7530;

		private PRIRORIODocument _document;
		private ClientManager _clientManager;

		/// <summary>
		/// Held only by updateProgress while it invalidates the progress column.
		/// </summary>
		private object _lockClient = new object();
		/// <summary>
		/// Every client from both sources, rebuilt by clientRefresh; _clientDataSource holds only
		/// the rows of the current view.
		/// </summary>
		private List<ClientDataItem> _lstClient = new List<ClientDataItem>();
		private SortableBindingList<ClientDataItem> _clientDataSource = new SortableBindingList<ClientDataItem>();

		/// <summary>
		/// Built once in OnLoad and reused by every send, single or checked, until the form closes.
		/// </summary>
		private Forms.SendInfo[] _sendInfos;
		private int _sendTotalBytes;

		private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn _colCheck;
		private DataGridViewTextBoxColumn _colGroupName;
		private DataGridViewTextBoxColumn _colName;
		private DataGridViewTextBoxColumn _colDhcp;
		private DataGridViewTextBoxColumn _colIP;
		private DataGridViewTextBoxColumn _colPort;
		private DataGridViewTextBoxColumn _colMACAddr;
		private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn _colProgress;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn _colSend;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn _colRemove;

		/// <summary>
		/// Non-null only while sendChecked runs; cancel and OnClosing read it to tell that a send
		/// is active. sendClient does not set it.
		/// </summary>
		private CancellationTokenSource _ctsSendClients;

		/// <summary>
		/// The document and manager are first used in OnLoad, so assigning them after the controls
		/// are built is enough.
		/// </summary>
		public ClientsForm(PRIRORIODocument doc, ClientManager manager)
		{
			InitializeComponent();
			InitializeGridColumn();
			InitializeControl();
			InitializeLocale();

			_document = doc;
			_clientManager = manager;
		}

		/// <summary>
		/// Example: a 2,000-byte board config plus one 50,000-byte image gives _sendTotalBytes =
		/// 52,000, the amount each client must receive in full.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			clientRefresh();

			_sendInfos = getSendInfo();
			_sendTotalBytes = 0;
			foreach (var i in _sendInfos)
			{
				_sendTotalBytes += i.FileSize;
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// Closing from the title bar during a send asks as the Close button does; the temp
			// exports stay until the send has ended.
			if (_ctsSendClients != null)
			{
				e.Cancel = true;
				cancel();
				return;
			}

			// Deletes the temporary exports, then stores the chosen transmission count for the
			// next opening.
			clearSendInfo();
			Singleton<Preference>.Instance.NumCores = txtNumCores.Value;
		}

		/// <summary>
		/// FillWeight values are relative widths, since the grid fills its width; DataPropertyName
		/// ties each column to a ClientDataItem property, and AutoGenerateColumns is off so only
		/// these columns appear.
		/// </summary>
		private void InitializeGridColumn()
		{
			Size imageSize = new Size(20, 20);

			_colCheck = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn
			{
				Name = "_colCheck",
				HeaderText = "√",
				DataPropertyName = nameof(ClientDataItem.Checked),
				FillWeight = 5f,
				SortMode = DataGridViewColumnSortMode.NotSortable,
			};

			_colGroupName = new DataGridViewTextBoxColumn
			{
				Name = "_colGroupName",
				HeaderText = Resources.DLG_Client_DG_Group,	// "Group Name",
				DataPropertyName = nameof(ClientDataItem.GroupName),
				FillWeight = 20f,
				SortMode = DataGridViewColumnSortMode.Automatic,
				Visible = false,
			};

			_colName = new DataGridViewTextBoxColumn
			{
				Name = "_colName",
				HeaderText = Resources.DLG_Client_DG_Name, // "Client Name",
				DataPropertyName = nameof(ClientDataItem.Name),
				FillWeight = 20f,
				SortMode = DataGridViewColumnSortMode.Automatic,
			};

			_colDhcp = new DataGridViewTextBoxColumn
			{
				Name = "_colDhcp",
				HeaderText = Resources.DLG_Client_DG_DHCP, // "DHCP",
				DataPropertyName = nameof(ClientDataItem.DHCP),
				FillWeight = 10f,
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Visible = false,
			};

			_colIP = new DataGridViewTextBoxColumn
			{
				Name = "_colIP",
				HeaderText = Resources.DLG_Client_DG_IPAddress, // "IP Address",
				DataPropertyName = nameof(ClientDataItem.IP),
				FillWeight = 15f,
				SortMode = DataGridViewColumnSortMode.Automatic,
			};

			_colPort = new DataGridViewTextBoxColumn
			{
				Name = "_colPort",
				HeaderText = Resources.DLG_Client_DG_Port, // "Port",
				DataPropertyName = nameof(ClientDataItem.Port),
				FillWeight = 10f,
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Visible = false,
			};

			_colMACAddr = new DataGridViewTextBoxColumn
			{
				Name = "_colMACAddr",
				HeaderText = Resources.DLG_Client_DG_MACAddress, // "MAC Address",
				DataPropertyName = nameof(ClientDataItem.MACAddress),
				FillWeight = 20,
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Visible = false,
			};

			_colProgress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn
			{
				Name = "_colProgress",
				DataPropertyName = nameof(ClientDataItem.Progress),
				HeaderText = Resources.DLG_Client_DG_Progress, // "Progress",
				FillWeight = 25f,
				TextVisible = true,
			};
			// One column object paints every row, so its text and colour are set per row just
			// before each cell is drawn.
			_colProgress.BeforeCellPaint += new EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(progressBeforPaint);

			_colSend = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn
			{
				Name = "_colSend",
				HeaderText = Resources.DLG_Client_DG_Send, // "Send",
				Image = Resources.upload_white, 
				ImageFixedSize = imageSize,
				FillWeight = 7f,
				SortMode = DataGridViewColumnSortMode.NotSortable,
			};
			// Acts on the grid's current row, not on the checked rows.
			_colSend.Click += (s, e) => sendClient();

			_colRemove = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn()
			{
				Name = "_colSend",
				HeaderText = Resources.DLG_Client_DG_Remove, // "Remove",
				Image = Resources.trash_white,
				ImageFixedSize = imageSize,
				FillWeight = 7f,
				SortMode = DataGridViewColumnSortMode.NotSortable,
			};
			_colRemove.BeforeCellPaint += new EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(removeBeforPaint);
			_colRemove.Click += (s, e) => removeClient();

			// The order here is the left-to-right column order in the grid.
			dgClients.Columns.AddRange(_colCheck, _colGroupName, _colName, _colDhcp, _colIP, _colPort, _colMACAddr, _colProgress, _colSend, _colRemove);
			dgClients.AutoGenerateColumns = false;
			dgClients.CellClick += new DataGridViewCellEventHandler(cellClicked);
			// Vetoes editing name, address and port on rows that are not editable.
			dgClients.CellBeginEdit += new DataGridViewCellCancelEventHandler(cellBeginEdit);
			// The rows are copies of the stored clients, so an edited name, address or port is written through.
			dgClients.CellEndEdit += (s, e) => { var item = _clientDataSource[e.RowIndex]; item.Value.Name = item.Name; item.Value.IP = item.IP; item.Value.Port = item.Port; };
			// Keeps Rename and IP Change enabled only for editable rows.
			dgClients.CurrentCellChanged += (s, e) => currentCellChanged();
		}
		private void InitializeControl()
		{
			// The combo is filled and set to index 0 before its handler is attached, so no
			// filtering runs before any client has been loaded.
			viewModeUpdate();
			cmbViewMode.SelectedIndexChanged += (s, e) => viewModeChanged();

			btnEditGroup.Click += (s, e) => editGroup();
			superTooltip.SetSuperTooltip(btnEditGroup, new SuperTooltipInfo { BodyText = Resources.DLG_Client_ToolTip_GroupEdit });

			btnAddClient.Click += (s, e) => addClients();
			btnRemoveClient.Click += (s, e) => removeChecked();
			superTooltip.SetSuperTooltip(btnRemoveClient, new SuperTooltipInfo { BodyText = Resources.DLG_Client_ToolTip_RemoveChecked });

			superTooltip.SetSuperTooltip(ptbClientButton, new SuperTooltipInfo { BodyText = Resources.DLG_Client_ToolTip_ClientButton });

			// The value caps MaxDegreeOfParallelism in sendChecked; the upper bound is the
			// processor count, and the designer sets the minimum to 1.
			txtNumCores.Value = Singleton<Preference>.Instance.NumCores;
			txtNumCores.MaxValue = System.Environment.ProcessorCount;

			btnRefresh.Click += (s, e) => clientRefresh();
			btnSelectAll.Click += (s, e) => selectAll();
			btnSendChecked.Click += (s, e) => sendChecked();
			superTooltip.SetSuperTooltip(btnSendChecked, new SuperTooltipInfo { BodyText = Resources.DLG_Client_ToolTip_SendChecked });
			btnRename.Click += (s, e) => rename();
			btnIPChange.Click += (s, e) => ipChange();

			// Goes through cancel, so during a checked send the button asks to stop instead of
			// closing.
			btnClose.Click += (s, e) => cancel();
		}
		/// <summary>
		/// Replaces the designer's fixed English texts with resource strings.
		/// </summary>
		private void InitializeLocale()
		{
			Text = Resources.DLG_Client_Title;

			lblViewMode.Text = Resources.DLG_Client_ViewMode;
			lblNumCores.Text = Resources.DLG_Client_NumCores;
			btnSendChecked.Text = Resources.DLG_Client_SendSelect;
			btnSelectAll.Text = Resources.DLG_Client_SelectAll;
			btnRefresh.Text = Resources.DLG_Client_Refresh;
			btnAddClient.Text = Resources.DLG_Client_AddClient;
			btnRemoveClient.Text = Resources.DLG_Client_RemoveClient;
			btnRename.Text = Resources.DLG_Client_Rename;
			btnIPChange.Text = Resources.DLG_Client_IPChange;
			btnClose.Text = Resources.BTN_Close;
		}

		#region Event Handler for DataGridView
		// 각셀에 대한 편집이 시작되면 발생하는 이벤트 핸들러
		private void cellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// 범위를 벗어난 경우 종료
			if (e.RowIndex < 0 || e.RowIndex >= dgClients.RowCount) return;

			// 수정 제한 항목
			if (e.ColumnIndex == _colName.Index || e.ColumnIndex == _colIP.Index || e.ColumnIndex == _colPort.Index)
			{
				// Rows that came from the ClientManager are not editable, so their edit is
				// cancelled here.
				e.Cancel = !_clientDataSource[e.RowIndex].IsEditable;
			}
		}

		// 각셀에 대해서 클릭하면 발생하는 이벤트 핸들러
		private void cellClicked(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= dgClients.RowCount ||
				e.ColumnIndex < 0 || e.ColumnIndex >= dgClients.ColumnCount) return;

			try
			{
				if (dgClients.Rows[e.RowIndex] != null && e.ColumnIndex == _colCheck.Index)
				{
					// The bound item's flag is flipped directly, so one click toggles the check
					// without entering edit mode.
					_clientDataSource[e.RowIndex].Checked = !_clientDataSource[e.RowIndex].Checked;
				}
			}
			catch (IndexOutOfRangeException exception)
			{
				Exceptions.ExceptionInfo(exception);
			}
		}

		// 현재행이 변경되면 발생하는 이벤트 핸들러
		private void currentCellChanged()
		{
			// A missing current row becomes -1 and is rejected by the bounds test.
			var currentIndex = dgClients.CurrentRow?.Index ?? -1;
			// While a row is removed the grid still counts it, so the index is bounded by the list.
			if(currentIndex < 0 || currentIndex >= _clientDataSource.Count)
			{
				return;
			}

			var client = _clientDataSource[currentIndex];
			btnRename.Enabled = client.IsEditable;
			btnIPChange.Enabled = client.IsEditable;
		}

		// DataGridView의 Progress Column Progress Bar를 그릴때 발생하는 이벤트 핸들러
		private void progressBeforPaint(object sender, DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= dgClients.RowCount) return;

			if (sender is DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProgress)
			{
				// Begin shows the waiting text, Success and Error their own texts and colours;
				// Transfer shows the cell value as a percentage, e.g. 45 becomes "45%".
				switch (_clientDataSource[e.RowIndex].Status)
				{
					case SendStatus.Begin:
						colProgress.Text = Resources.DLG_Client_Status_Wait;
						break;
					case SendStatus.Transfer:
						colProgress.Text = string.Format("{0}%", colProgress.Value);
						if (colProgress.Value < 30)
						{
							colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Error;
						}
						if(colProgress.Value == 100)
						{
							colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Normal;
							break;
						}
						colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Paused;
						break;
					case SendStatus.Success:
						colProgress.Text = Resources.DLG_Client_Status_Success;
						colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Normal;
						break;
					case SendStatus.Error:
						colProgress.Text = Resources.DLG_Client_Status_Error;
						colProgress.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Error;
						break;
				}
			}
		}

		// DataGridView의 Remove Column이 그려지기전에 호출되는 섬네일 핸들러
		// 기본이 아닌 항목을 수정하지 못하도록 설정
		private void removeBeforPaint(object sender, DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs e)
		{
			// Disables the Remove button on rows that are not editable, before that row's cell is
			// painted.
			if (sender is DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colRemove && e.RowIndex >= 0 && e.RowIndex < dgClients.RowCount)
			{
				colRemove.Enabled = _clientDataSource[e.RowIndex].IsEditable;
			}
		}
		#endregion

		#region Control Event Handler
		/// <summary>
		/// Takes a snapshot of the checked rows; with none it returns without touching the
		/// controls. The loop runs on a pool thread so the form keeps responding, and the await
		/// resumes on the form's thread to re-enable the controls and drop the token source.
		/// </summary>
		private async void sendChecked()
		{
			var items = CheckedItems.ToArray();
			if(items.Length == 0)
			{
				return;
			}

			enableControl(false);
			// Every checked row shows the waiting state before any connection opens.
			resetProgress();

			await Task.Run(() =>
			{
				_ctsSendClients = new CancellationTokenSource();
				var option = new ParallelOptions
				{
					MaxDegreeOfParallelism = txtNumCores.Value,
					CancellationToken = _ctsSendClients.Token,
				};
				try
				{
					// Cancelling stops new clients from being started and ends the loop with
					// OperationCanceledException, swallowed below; sends already running finish on
					// their own.
					Parallel.ForEach(items, option, item =>
					{
						sendItem(item);
					});
				}
				catch (OperationCanceledException)
				{
				}
			});

			enableControl(true);
			_ctsSendClients.Dispose();
			_ctsSendClients = null;
		}

		/// <summary>
		/// Added clients are kept only when the current view is a user group that still exists in
		/// Preference; in any other view they are discarded.
		/// </summary>
		private void addClients()
		{
			using (var frm = new AddClientForm())
			if (frm.ShowDialog() == DialogResult.OK)
			{
				var comboItem = cmbViewMode.SelectedItem as ViewModeComboBoxItem;
				if (comboItem == null)
				{
					return;
				}

				var viewMode = comboItem.Value;
				var groupName = comboItem.GroupName;
				var clientDic = Singleton<Preference>.Instance.Clients;

				// 사용자가 추가할 수 있는 경우만 처리(AutoSearch는 처리안함)
				if (viewMode != ClientViewMode.UserGroup || !clientDic.ContainsKey(groupName))
				{
					return;
				}
			
				clientDic[groupName].AddRange(frm.Clients);
				// Passing false rebuilds the lists while keeping the group that is shown.
				clientRefresh(false);
			}
		}

		/// <summary>
		/// Only checked rows of the current view are considered, and nothing happens unless the
		/// user answers Yes.
		/// </summary>
		private void removeChecked()
		{
			var deletes = CheckedItems.ToArray();
			if(deletes.Count() <= 0)
			{
				return;
			}
			if(MessageBoxEx.Show(this, Resources.DLG_Client_MSG_RemoveChecked, Resources.MSG_Caption_Warning, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			var reference = Singleton<Preference>.Instance;
			foreach(var client in deletes)
			{
				// Rows from the ClientManager stay in the list; only their check is cleared.
				if(!client.IsEditable)
				{
					// 편집불가능한 항목은 체크 해제
					client.Checked = false;
					continue;
				}

				// The entry leaves the view; removeClientItem takes it out of the full list and its group.
				_clientDataSource.Remove(client);
				removeClientItem(client);
			}

			// Repaints the check column so the cleared checks show.
			dgClients.InvalidateColumn(_colCheck.Index);
		}

		/// <summary>
		/// Sends to the current row alone; any exception is swallowed and the controls are
		/// re-enabled afterwards.
		/// </summary>
		private async void sendClient()
		{
			enableControl(false);

			await Task.Run(() =>
			{
				try
				{
					var row = dgClients.CurrentRow;
					if (row.Index < 0 || row.Index >= dgClients.RowCount)
					{
						return;
					}

					var item = _clientDataSource[row.Index];
					item.Status = SendStatus.Begin;

					sendItem(item);
				}
				catch
				{
				}
			});
			
			enableControl(true);
		}

		/// <summary>
		/// Only checked rows are reset, which matches the rows sendChecked sends to.
		/// </summary>
		private void resetProgress()
		{
			foreach(var client in _clientDataSource)
			{
				if (client.Checked)
					client.Status = SendStatus.Begin;
			}
		}

		/// <summary>
		/// ClientDataItem raises its events from the sending threads, so this can be called from
		/// several threads at once.
		/// </summary>
		private void updateProgress()
		{
			// ProgressChanged and StatusChanged fire on worker threads, so the repaint is
			// marshalled to the grid's thread.
			if (dgClients.InvokeRequired)
			{
				dgClients.Invoke(new Action(() =>
				{
					lock (_lockClient)
					{
						dgClients.InvalidateColumn(_colProgress.Index);
					}
				}));
			}
			else
			{
				lock (_lockClient)
				{
					dgClients.InvalidateColumn(_colProgress.Index);
				}
			}
		}

		/// <summary>
		/// Each exchange must be echoed: the client answers Ping, BeginTransfer and EndTransfer
		/// with the same command, and any mismatch or exception sets the status to Error. Every
		/// file in _sendInfos goes to every client in the same order.
		/// </summary>
		private void sendItem(ClientDataItem item)
		{
			// TotalBytes is the sum of all files, so progress and the final completeness check
			// cover the whole set, not one file.
			Tcp client = new Tcp(item.IP, NET_SERVER_PORT, 3000)
			{
				TotalBytes = _sendTotalBytes,
			};
			try
			{
				item.Status = SendStatus.Transfer;

				var data = client.CreateNetData();
				// 접속
				client.Connect(3000);
				client.OnSendPacket += (s, e) =>
				{
					// Example: 26,000 of 52,000 bytes sent gives (26000 / 52000) * 100 = 50.
					item.Progress = (int)((float)e.SendBytes / e.TotalBytes * 100f);
				};

				// PING
				client.SendPacket(Command.Ping);
				client.RecvPacket(ref data);
				if (data.cmd != (int)Command.Ping)
				{
					throw new IOException("Received PING Message Fail");
				}

				// Begin
				client.SendPacket(Command.BeginTransfer);
				client.RecvPacket(ref data);
				if (data.cmd != (int)Command.BeginTransfer)
				{
					throw new Exception("Received Begin Transfer Message Fail");
				}

				// Send
				foreach (var info in _sendInfos)
				{
					// The file is read from FilePath and stored under its Target name; a 10 ms
					// pause follows each file.
					client.SendFile(info.FilePath, info.Target);

					System.Threading.Thread.Sleep(10);
				}

				// End
				if(client.SendBytes == client.TotalBytes)
				{
					client.SendPacket(Command.EndTransfer);
					client.RecvPacket(ref data);
					if (data.cmd != (int)Command.EndTransfer)
					{
						throw new Exception("Received End Transfer Message Fail");
					}
				}
				else
				{
					throw new IOException("Transfer Incomplete");
				}

				item.Status = SendStatus.Success;
			}
			catch (Exception e)
			{
				Exceptions.ExceptionInfo(e);
				item.Status = SendStatus.Error;
			}
			finally
			{
				// The connection is closed whether the transfer succeeded or failed.
				client?.Close();
			}
		}

		/// <summary>
		/// Works on the current row; rows from the ClientManager are ignored, and the prompt names
		/// the client.
		/// </summary>
		private void removeClient()
		{
			var row = dgClients.CurrentRow;
			if (row.Index < 0 || row.Index >= dgClients.RowCount)
			{
				return;
			}

			// 체크된 항목 편집 (Machine은 제외)
			var client = _clientDataSource[row.Index];
			if(!client.IsEditable)
			{
				return;
			}

			string msg = string.Format(Resources.DLG_Client_MSG_RemoveClient, client.Name); // "{0} 를 삭제하겠습니까?"
			if (MessageBoxEx.Show(this, msg, Resources.MSG_Caption_Warning, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			_clientDataSource.Remove(client);
			removeClientItem(client);
		}

		/// <summary>
		/// The stored entry, item.Value, is taken out of its Preference group; when the group no
		/// longer exists only the full list is changed.
		/// </summary>
		private void removeClientItem(ClientDataItem item)
		{
			_lstClient.Remove(item);
			var clientDic = Singleton<Preference>.Instance.Clients;
			if(clientDic.ContainsKey(item.GroupName))
			{
				clientDic[item.GroupName].Remove(item.Value);
			}
		}

		/// <summary>
		/// Groups may be added, removed or renamed in the dialog, so the combo is rebuilt and the
		/// view reset to All.
		/// </summary>
		private void editGroup()
		{
			using (var frm = new GroupEditForm
			{
				StartPosition = FormStartPosition.CenterParent,
			})
			{
				frm.ShowDialog();
			}

			viewModeUpdate();
			clientRefresh(true);
		}

		/// <summary>
		/// Each call makes new ClientDataItem wrappers, ClientManager clients first and then each
		/// Preference group, and attaches the repaint handlers to each one. viewModeChanged is
		/// called explicitly because setting an index that is already 0 raises no change event.
		/// </summary>
		private void clientRefresh(bool changeView = true)
		{
			Action<ClientDataItem> addClient = new Action<ClientDataItem>((item) =>
			{
				item.ProgressChanged += (s, e) => updateProgress();
				item.StatusChanged += (s, e) => updateProgress();
				_lstClient.Add(item);
			});

			_lstClient.Clear();
			foreach (var m in _clientManager.Clients)
			{
				addClient(new ClientDataItem(m));
			}
			foreach (var kv in Singleton<Preference>.Instance.Clients)
			{
				string groupName = kv.Key;
				foreach (var c in kv.Value)
				{
					addClient(new ClientDataItem(groupName, c));
				}
			}
			
			if (changeView)
			{
				cmbViewMode.SelectedIndex = 0;
			}
			viewModeChanged();
		}

		private void rename()
		{
			// Puts the Name cell of the current row into edit mode.
			editColumn(_colName.Index);
		}

		private void ipChange()
		{
			editColumn(_colIP.Index);
		}

		// 선택된 항목의 열부분을 Edit 상태로 변경
		private void editColumn(int col)
		{
			// Sets the target cell as current, then opens the editor with its text selected;
			// cellBeginEdit still checks the row.
			var currentIndex = dgClients.CurrentRow?.Index ?? -1;

			// 범위 벗어나면 종료
			if (currentIndex < 0 || currentIndex >= dgClients.RowCount || !_clientDataSource[currentIndex].IsEditable)
			{
				return;
			}

			dgClients.CurrentCell = dgClients.Rows[currentIndex].Cells[col];
			dgClients.BeginEdit(true);
		}

		/// <summary>
		/// The resource string must hold at least two ';'-separated names, for All and AutoSearch;
		/// each Preference group follows in key order, so index 0 is always All.
		/// </summary>
		private void viewModeUpdate()
		{
			cmbViewMode.Items.Clear();
			var strArray = Resources.DLG_Client_ViewMode_Items.Split(';');
			cmbViewMode.Items.Add(new ViewModeComboBoxItem(ClientViewMode.All, strArray[0]));
			cmbViewMode.Items.Add(new ViewModeComboBoxItem(ClientViewMode.AutoSearch, strArray[1]));

			// UserGroup에 대한 GroupName 추가 
			foreach (var groupName in Singleton<Preference>.Instance.Clients.Keys)
			{
				cmbViewMode.Items.Add(new ViewModeComboBoxItem(ClientViewMode.UserGroup, groupName));
			}

			cmbViewMode.SelectedIndex = 0;
		}

		/// <summary>
		/// All shows every client, AutoSearch only rows that are not editable, and a group only
		/// editable rows whose group name compares equal; with nothing selected the grid is left as
		/// it is.
		/// </summary>
		private void viewModeChanged()
		{
			var comboItem = cmbViewMode.SelectedItem as ViewModeComboBoxItem;
			if (comboItem != null)
			{
				var viewMode = comboItem.Value;
				var groupName = comboItem.GroupName;

				bool isAdd = false;
				IEnumerable<ClientDataItem> lstItem = null;
				switch (viewMode)
				{
					case ClientViewMode.All:
						lstItem = _lstClient;
						break;
					case ClientViewMode.AutoSearch:
						lstItem = _lstClient.Where(item => !item.IsEditable);
						break;
					case ClientViewMode.UserGroup:
						isAdd = true;	// Edit Group 보기에서만 추가/삭제가 가능
						lstItem = _lstClient.Where(item => item.IsEditable && groupName.CompareTo(item.GroupName) == 0);
						break;
				}

				// Edit Group 버튼 활성화 여부
				btnAddClient.Enabled = btnRemoveClient.Enabled = isAdd;

				// The grid is detached while the list is refilled, then re-bound and sorted by
				// name ascending.
				dgClients.DataSource = null;
				_clientDataSource.Clear();
				foreach (var item in lstItem)
				{
					_clientDataSource.Add(item);
				}
				dgClients.DataSource = _clientDataSource;
				dgClients.Sort(_colName, ListSortDirection.Ascending);
			}
		}

		// DataGridView의 CheckBox항목 모두 체크/해제
		private void selectAll()
		{
			// If every row is already checked, all are unchecked; otherwise all are checked.
			// Example: 3 rows with 2 checked become 3 checked; an empty list stays empty.
			bool checkAll = true;
			foreach (var client in _clientDataSource)
			{
				checkAll &= client.Checked;
			}

			foreach (DataGridViewRow row in dgClients.Rows)
			{
				_clientDataSource[row.Index].Checked = !checkAll;
			}

			dgClients.InvalidateColumn(_colCheck.Index);
		}

		// 콘트롤 상태를 일괄 변경(Send 버튼을 누르면 비활성화,전송중지후 활성화)
		private void enableControl(bool enable = true)
		{
			// Add and Remove are enabled only when enabling and the view is a user group, matching
			// viewModeChanged.
			cmbViewMode.Enabled = enable;
			txtNumCores.Enabled = enable;

			//DataGridView 변경사항이 화면에 반영안되면 실행
			dgClients.Enabled = enable;
			dgClients.Invalidate();

			btnSendChecked.Enabled = enable;
			btnSelectAll.Enabled = enable;
			btnRefresh.Enabled = enable;

			// 사용자 추가 항목만 활성화
			bool edit = false;
			var comboItem = cmbViewMode.SelectedItem as ViewModeComboBoxItem;
			if(comboItem?.Value == ClientViewMode.UserGroup)
			{
				edit = true;
			}
			btnAddClient.Enabled = enable & edit;
			btnRemoveClient.Enabled = enable & edit;
		}

		// 화면이 닫기전 전송여부를 물어보고 전송중이면 전송을 중지한다.
		private void cancel()
		{
			// During a checked send the user is asked; Yes cancels the remaining sends, and the
			// form stays open until they have ended.
			if (_ctsSendClients != null)
			{
				if (MessageBoxEx.Show(this, Resources.DLG_Client_MSG_SendCancel, Resources.MSG_Caption_Warning, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					_ctsSendClients.Cancel();
				}
			}
			else
			{
				// Dialog 를 그리고 Cancel을 누르는 경우
				Close();
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// With no document the list is empty and the total is 0. Files come in this order: board
		/// config, adverts with items whose export succeeds, images, then movies, each category
		/// numbering its targets from 0000.
		/// </summary>
		private Forms.SendInfo[] getSendInfo()
		{
			var result = new List<Forms.SendInfo>();

			var reference = Singleton<Preference>.Instance;
			var dirs = reference.PRIRORIODirectory;

			int index = 0;
			if(_document != null)
			{
				// 설정 파일
				var boardInfo = new Forms.SendInfo();
				boardInfo.Dir = dirs.Temp;
				boardInfo.Target = "Board.config";
				boardInfo.IsTempFile = true;
				_document.BoardConfig.Export(boardInfo.Dir, boardInfo.Source, false);
				// The size is read from the exported file, so the export must come first.
				boardInfo.FileSize = (int)boardInfo.GetFileInfo().Length;
				result.Add(boardInfo);
				
				// 광고파일
				index = 0;
				// An advert with no items is skipped before taking a number, but a failed export
				// still uses its number.
				_document.AdvertItems?.ForEach(a =>
				{
					if (a.Items == null || a.Items.Length == 0)
					{
						return;
					}

					var advertInfo = new Forms.SendInfo();
					advertInfo.Dir = dirs.Temp;
					advertInfo.Target = string.Format("ADV_{0:D4}_{1}.mcj", index++, Utils.NewFilename());
					advertInfo.IsTempFile = true;
					if (a.Export(advertInfo.Dir, advertInfo.Source, false))
					{
						advertInfo.FileSize = (int)advertInfo.GetFileInfo().Length;
						result.Add(advertInfo);
					}
				});

				// 이미지 파일
				index = 0;
				_document.ImageList.ForEach(i =>
				{
					// Example: "photo123abc.jpg" at index 0 becomes "IMG_0000_photo123" followed
					// by TargetExt, using the first 8 characters of the name.
					var filename = Path.GetFileName(i.Media);
					var imgInfo = new Forms.SendInfo
					{
						Dir = Path.GetDirectoryName(i.Media),
						Source = filename ?? "",
						Target = string.Format("IMG_{0:D4}_{1}{2}", index++, filename.Substring(0, 8), dirs.TargetExt),
					};
					imgInfo.FileSize = (int)imgInfo.GetFileInfo().Length;

					result.Add(imgInfo);
				});

				// 동영상 파일 
				index = 0;
				_document.MovieList.ForEach(i =>
				{
					var filename = Path.GetFileName(i.Media);
					var movInfo = new Forms.SendInfo
					{
						Dir = Path.GetDirectoryName(i.Media),
						Source = filename ?? "",
						Target = string.Format("MOV_{0:D4}_{1}{2}", index++, filename.Substring(0, 8), dirs.TargetExt),
					};
					movInfo.FileSize = (int)movInfo.GetFileInfo().Length;

					result.Add(movInfo);
				});
			}

			return result.ToArray();
		}

		private void clearSendInfo()
		{
			// Nothing was exported when loading failed.
			if (_sendInfos == null)
			{
				return;
			}
			// Only temp exports are deleted; the document's media files stay.
			foreach(var i in _sendInfos)
			{
				if(i.IsTempFile)
				{
					File.Delete(i.FilePath);
				}
			}
		}
		#endregion

		#region Property
		/// <summary>
		/// Covers only rows of the current view and is evaluated lazily, so callers take a snapshot
		/// with ToArray before changing the list.
		/// </summary>
		public IEnumerable<ClientDataItem> CheckedItems => _clientDataSource.Where(client => client.Checked);
		#endregion
	}
}
