/*
 * Runs the main window of a serial bootloader tool. The user picks a port and a firmware image
 * file, then polls, erases or flashes a module, and the window shows the file's header next to the
 * module's reply. A flash session runs Flash on a thread-pool task: it pings and checks
 * compatibility, may show the parameters dialog through the UI synchronization context, erases,
 * writes every block, may read each block back and verify it, then finalizes. _port, _flashImage,
 * _cts and _isBusy are shared across handlers. PreventRecurrence and RestoreVitalActivity bracket
 * each session, and port notifications rebuild the port list and may replace _port.
 */
namespace Sellezo.MBee.DumblFour {
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using Sellezo.MBee.BootloaderCore;
	using Sellezo.MBee.BootloaderCore.Bootstrap;
	using Sellezo.MBee.BootloaderCore.Frame;
	using Sellezo.MBee.BootloaderCore.Frame.PortComm;

	using Sellezo.MBee.BootloaderCore.Image;
	using DeviceBuildType = Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType;

	public class FormMain:FormBaseStatusProgress {
		private readonly Sellezo.WinClassic.ComPortNotificator.CpnForDesktop _notificator;
		/// <summary>
		/// Set to a new port by CreateNewPort when the current port's name is detached. Poll, erase
		/// and flash each set its name from the combo, open it, and close it in their finally
		/// blocks.
		/// </summary>
		private IBslPort _port;
		/// <summary>
		/// Stays null until an image opens without error, and is reset to null when opening fails.
		/// EnableControls enables Flash only while this is non-null.
		/// </summary>
		private FileImageDumb _flashImage;
		/// <summary>
		/// Created for each flash session and disposed when that session's using block ends.
		/// Escape, form closing, port removal and Cancel in the parameters dialog all call Cancel
		/// on it.
		/// </summary>
		private CancellationTokenSource _cts;
		/// <summary>
		/// True from PreventRecurrence until RestoreVitalActivity. It makes F5 and F8 show the busy
		/// dialog, makes closing ask for confirmation, and keeps the port combo disabled in
		/// FillPortCombo.
		/// </summary>
		private bool _isBusy;

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlpTopMenu;
		private Panel pnlLogo;
		private Label lblDumblLogoBig;
		private Label lblDumblLogoSmall;
		private Button btnFlash;
		private Button btnBrowse;
		private Label lblPort;
		private ComboBoxLucid cboPort;
		private Button btnTune;
		private Button btnPoll;
		private TableLayoutPanel tlpBslView;
		private Label lblMImage;
		private Label lblMImageTitle;
		private Label lblFName;
		private Label lblFNameTitle;
		private Label lblMDevTypeName;
		private Label lblMRoleTitle;
		private Label lblFDevTypeName;
		private Label lblFRoleTitle;
		private Label lblFBlverTitle;
		private Label lblMBlverTitle;
		private Label lblFTalkVersion;
		private Label lblFModuleTitle;
		private Label lblMTalkVersion;
		private Label lblFModuleName;
		private Label lblMModuleTitle;
		private Label lblMProjectTitle;
		private Label lblMProjectName;
		private Label lblFProjectTitle;
		private Label lblFProjectName;
		private Label lblMModuleName;
		private Label lblFBuildTitle;
		private Label lblMBuildTitle;
		private Label lblFBuildStamp;
		private Label lblMBuildStamp;
		private ContextMenuStrip cmsMain;
		private ToolStripMenuItem tsmiOptions;
		private ToolStripMenuItem tsmiAbout;
		private Label lblFCrc;
		private Label lblFCrcTitle;
		private Label lblMCrcTitle;
		private Label lblMCrc;
		private Label lblFirmwareImageTitle;
		private Label lblModuleImageTitle;
		private ToolStripMenuItem tsmiClearView;

		/// <summary>
		/// The notificator must exist before FillPortCombo, because the fill reads its PortNames.
		/// KeyPreview lets OnKeyUp see keys even when a child control has focus.
		/// </summary>
		public FormMain() {
			this.InitializeComponent();
			this.InitializeAsSizeble();

			this.RefreshStatus();
			this.ClearFileImageView();
			this.ClearModuleView();

			_notificator=new Sellezo.WinClassic.ComPortNotificator.CpnForDesktop();
			_notificator.DeviceChanged+=this.Notificator_DeviceChanged;

			this.FillPortCombo();
			this.CreateNewPort();

			btnPoll.Click+=BtnPoll_Click;
			btnBrowse.Click+=BtnBrowse_Click;
			btnFlash.Click+=BtnFlash_Click;
			btnTune.Click+=BtnTune_Click;

			tsmiAbout.Click+=TsmiAbout_Click;
			tsmiOptions.Click+=TsmiOptions_Click;
			tsmiClearView.Click+=TsmiClearView_Click;

			this.KeyPreview=true;
		}

		protected override void Dispose(bool disposing) {
			// Disposes only the port currently in _port.
			if(disposing) _port?.Dispose();
			if(disposing&&(components!=null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// While a session runs, the user must confirm the close. Cancel keeps the window open and
		/// returns before settings are saved. Otherwise the session token is cancelled when the
		/// Flash button's Tag is set, which PreventRecurrence does. ObjectDisposedException is
		/// ignored because _cts may already be disposed once its using block has ended.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);

			if(_isBusy) {
				DialogResult dr;
				using(var frm=new FormConfirmation()) {
					frm.Text="Program exiting confirmation";
					frm.lblMessage.Text="The flashing process is running. Are you sure?";
					frm.HideConfirmation();

					dr=frm.ShowDialog(this);
				}

				if(dr==DialogResult.Cancel) {
					e.Cancel=true;
					return;
				}
				else {
					try {
						if(btnFlash.Tag!=null) {
							_cts?.Cancel();
						}
					}
					catch(ObjectDisposedException) {
					}
				}
			}

			// This Save also persists settings changed earlier in memory by the Options,
			// erase-confirmation and flash-parameter dialogs.
			Properties.Settings ss=Properties.Settings.Default;
			if(cboPort.SelectedIndex>-1) ss.SerialPortName=(string)cboPort.SelectedItem;
			ss.Save();
		}

		/// <summary>
		/// F1 opens About, F5 polls, Escape cancels a running session, and F8 erases. F5 and F8
		/// need a selected port and show the busy dialog during a session.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);

			switch(e.KeyCode) {
				case Keys.F1:
					this.ShowAboutDialog();
					break;

				case Keys.F5:
					if(_isBusy) this.ShowBusyDialog();
					else if(cboPort.SelectedIndex>-1) this.BtnPoll_Click(btnPoll, EventArgs.Empty);
					break;

				case Keys.Escape:
					if(_isBusy) _cts?.Cancel();
					break;

				case Keys.F8: {
					if(_isBusy) this.ShowBusyDialog();
					else if(cboPort.SelectedIndex>-1) {
						// Any held modifier forces the confirmation. For example, with the setting
						// turned off, Shift+F8 still asks.
						var showConfirmDlg=Properties.Settings.Default.ShowEraseConfirmDlg||e.Alt||e.Control||e.Shift;
						this.EraseFirmware(showConfirmDlg);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Reopens the last image only when the option is on and the stored path still exists.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			Properties.Settings ss=Properties.Settings.Default;
			if(ss.OpenLastImageFile) {
				if(!String.IsNullOrEmpty(ss.LastImageFile)&&System.IO.File.Exists(ss.LastImageFile)) {
					this.OpenFileImage(ss.LastImageFile);
				}
			}
		}

		/// <summary>
		/// A non-null Tag means a poll is running, so a click during it is ignored. Tag holds the
		/// original BackColor, which is restored after Ping returns. Ping catches all exceptions
		/// itself, so the restore always runs.
		/// </summary>
		private void BtnPoll_Click(object sender, EventArgs e) {
			var btn=sender as Button;
			if(btn.Tag==null) {
				btn.Tag=btn.BackColor;
				btn.BackColor=btn.FlatAppearance.MouseDownBackColor;
				this.Ping();
				btn.BackColor=(Color)btn.Tag;
				btn.Tag=null;
			}
		}

		private void BtnBrowse_Click(object sender, EventArgs e) {
			var path=OpenFileImageDialog();
			if(!String.IsNullOrEmpty(path)) OpenFileImage(path);
		}

		/// <summary>
		/// PreventRecurrence runs first and unhooks this handler, so a second click cannot start
		/// another session. A held modifier forces the parameters dialog. Settings and the UI
		/// SynchronizationContext are read here, on the UI thread, and passed to Flash, because the
		/// worker thread needs the context to show dialogs and set the progress maximum.
		/// </summary>
		private async void BtnFlash_Click(object sender, EventArgs e) {
			this.PreventRecurrence();

			// let's check the keyboard state
			var ctrl=(ModifierKeys.HasFlag(Keys.Alt)||ModifierKeys.HasFlag(Keys.Control)||ModifierKeys.HasFlag(Keys.Shift));

			var ss=Sellezo.MBee.DumblFour.Properties.Settings.Default;

			var flashOptionsDialog=(ss.ShowFlashOptionsDlg||ctrl);
			var flashParamVerify=ss.FlashParamVerify;
			var flashParamReset=ss.FlashParamReset;
			var syncContext=SynchronizationContext.Current;

			this.RefreshStatus();
			this.pblStatus.Minimum=0;
			this.pblStatus.Value=this.pblStatus.Minimum;

			// RemovePort may replace _port during the session; the port opened here is the one the
			// finally closes.
			var port=this._port;
			try {
				this._port.PortName=cboPort.SelectedItem.ToString();
				this._port.Open();

				using(var sm=new AutoResetEvent(false))
				using(this._cts=new CancellationTokenSource()) {
					// Flashing code is running in another thread
					var task=Task.Run(() => this.Flash(syncContext, flashOptionsDialog, flashParamVerify, flashParamReset, _cts.Token, sm));
					// The await resumes on the UI thread, so exceptions from Flash, including
					// cancellation, reach the catch blocks below.
					await task;
				}
			}
			catch(TimeoutException) {
				this.RefreshStatusError("Module is not responding");
			}
			catch(OperationCanceledException) {
				// A session cancelled by closing the form can finish after disposal, so the status
				// is not touched then.
				if(!this.IsDisposed) this.RefreshStatusError("Canceled");
			}
			catch(UnauthorizedAccessException) {
				this.RefreshStatusError(_port.PortName+" is busy");
			}
			catch(FirmwareConstraintsException ex) {
				this.RefreshStatusError(ex.Message);
			}
			catch(Exception) {
				this.RefreshStatusError("Error");
			}
			finally {
				// Closes the port captured before the session even if _port has been replaced
				// meanwhile. UI restoration is skipped on a disposed form.
				port.Close();
				if(!this.IsDisposed) {
					this.pblStatus.Value=this.pblStatus.Minimum;
					this.RestoreVitalActivity();
				}
			}
		}

		/// <summary>
		/// The port name is assigned before the tuning dialog receives the port. The dialog opens
		/// at the main form's location.
		/// </summary>
		private void BtnTune_Click(object sender, EventArgs e) {
			_port.PortName=cboPort.SelectedItem.ToString();

			using(var frm=new FormTuneSerialStar(this._port)) {
				frm.StartPosition=FormStartPosition.Manual;
				frm.Location=this.Location;
				frm.ShowDialog(this);
			}
		}

		private void CboPort_SelectedIndexChanged(object sender, EventArgs e) {
			this.EnableControls(sender as ComboBox);
		}

		private void TsmiAbout_Click(object sender, EventArgs e) {
			this.ShowAboutDialog();
		}

		/// <summary>
		/// The three options change in memory only on OK. They are persisted when the form closes.
		/// </summary>
		private void TsmiOptions_Click(object sender, EventArgs e) {
			var ss=Sellezo.MBee.DumblFour.Properties.Settings.Default;
			using(var frm=new FormAppSettings()) {
				frm.chkOpenLastImageFile.Checked=ss.OpenLastImageFile;
				frm.chkShowEraseConfirmDlg.Checked=ss.ShowEraseConfirmDlg;
				frm.chkShowFlashOptionsDlg.Checked=ss.ShowFlashOptionsDlg;

				var dr=frm.ShowDialog(this);
				if(dr==DialogResult.OK) {
					ss.OpenLastImageFile=frm.chkOpenLastImageFile.Checked;
					ss.ShowEraseConfirmDlg=frm.chkShowEraseConfirmDlg.Checked;
					ss.ShowFlashOptionsDlg=frm.chkShowFlashOptionsDlg.Checked;
				}
			}
		}

		private void TsmiClearView_Click(object sender, EventArgs e) {
			this.ClearModuleView();
			this.ClearFileImageView();
		}

		/// <summary>
		/// RemovePort unsubscribes this handler before it disposes a closed port.
		/// </summary>
		private void CreateNewPort() {
			this._port=new BslPort();
			this._port.ErrorReceived+=Port_ErrorReceived;
		}

		/// <summary>
		/// A port is replaced only when a removal event includes the current port's name. The
		/// status names the last entry of the list; for example, a removal of {"COM3","COM4"} shows
		/// "[COM4] is detached".
		/// </summary>
		private void Notificator_DeviceChanged(object sender, Sellezo.WinClassic.ComPortNotificator.CpnDeviceChangedEventArgs e) {
			if(_port!=null&&!e.IsArrival&&e.PortNames.Contains(_port.PortName)) {
				this.RemovePort();
				this.CreateNewPort();
			}

			this.FillPortCombo();

			var arrival=e.IsArrival ? "connected" : "detached";
			this.RefreshStatus("["+e.PortNames[e.PortNames.Length-1]+"] is "+arrival);
		}

		private void Port_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e) {
			this.RefreshStatusError(String.Format("SerialPort error:{0}", e.EventType));
		}

		/// <summary>
		/// An open port is not disposed here. During a session the token is cancelled, and
		/// BtnFlash_Click's finally closes the port it captured. A closed port is unsubscribed and
		/// disposed.
		/// </summary>
		private void RemovePort() {
			if(this._port.IsOpen) {
				if(_isBusy) _cts?.Cancel();
			}
			else {
				this._port.ErrorReceived-=Port_ErrorReceived;
				this._port.Dispose();
			}

			this._port=null;
		}

		private void ClearModuleView() {
			lblMModuleName.Text=String.Empty;
			lblMImage.Text=String.Empty;
			lblMBuildStamp.Text=String.Empty;
			lblMProjectName.Text=String.Empty;
			lblMDevTypeName.Text=String.Empty;
			lblMTalkVersion.Text=String.Empty;
			lblMCrc.Text=String.Empty;
		}

		/// <summary>
		/// Flash and PingPreCondition call this from the worker thread. The call is then posted
		/// with BeginInvoke, which does not wait, and is dropped when the form is disposed or has
		/// no handle.
		/// </summary>
		private void RefreshModuleView(SELLEZO_Defs sellezo) {

			if(this.InvokeRequired) {
				var d=new Action<SELLEZO_Defs>(this.RefreshModuleView);

				if(!this.IsDisposed&&this.IsHandleCreated)
					this.BeginInvoke(d, sellezo);
			}
			else {
				RefreshTalkVersion(lblMTalkVersion, sellezo.TalkVersion);
				RefreshBoardName(lblMModuleName, sellezo.BoardHwId);
				// SELLEZO_Defs is passed where RefreshProjectConstants takes BSL_Defs.
				this.RefreshProjectConstants(sellezo);
			}
		}

		private void RefreshProjectConstants(BSL_Defs bsl) {
			if(bsl.FlashImagePresented) {
				FormResources.ValueNormal(lblMImage, "Present");

				lblMBuildStamp.Text=bsl.BuildStamp.BuildDate.ToString();

				RefreshProjectName(lblMProjectName, bsl.ProjectId);
				RefreshDevTypeName(lblMDevTypeName, bsl.ProjectId, bsl.DevTypeId);

				// X4 gives four uppercase hex digits; for example, 0x1a2b shows "1A2B".
				lblMCrc.Text=bsl.Crc.ToString("X4");
			}
			else {
				// "Empty" needs both Crc and CrcShadow to equal 0xffff. Any other pair, such as
				// Crc 0xffff with shadow 0x1234, shows "Broken".
				if(bsl.Crc==0xffff&&bsl.CrcShadow==0xffff)
					FormResources.ValueNormal(lblMImage, "Empty");
				else
					FormResources.ValueError(lblMImage, "Broken");

				lblMBuildStamp.Text="-";
				FormResources.ValueNormal(lblMProjectName, "-");
				FormResources.ValueNormal(lblMDevTypeName, "-");
				lblMCrc.Text=String.Empty;
			}
		}

		private void ClearFileImageView() {
			lblFModuleName.Text=String.Empty;
			lblFName.Text=String.Empty;
			lblFBuildStamp.Text=String.Empty;
			lblFProjectName.Text=String.Empty;
			lblFDevTypeName.Text=String.Empty;
			lblFTalkVersion.Text=String.Empty;
			lblFCrc.Text=String.Empty;
		}

		/// <summary>
		/// Reads the header of _flashImage, so an image must be open. The name label drops the
		/// folder and extension; for example, "C:\fw\node.bin" shows "node".
		/// </summary>
		private void RefreshFileImageView(string filePath) {
			var hdr=this._flashImage.Header;

			RefreshTalkVersion(lblFTalkVersion, hdr.TalkVersion);
			RefreshBoardName(lblFModuleName, hdr.BoardHwId);

			var fn=System.IO.Path.GetFileNameWithoutExtension(filePath);
			lblFName.Text=fn;

			lblFBuildStamp.Text=hdr.BuildStamp.BuildDate.ToString();

			RefreshProjectName(lblFProjectName, hdr.ProjectId);
			RefreshDevTypeName(lblFDevTypeName, hdr.ProjectId, hdr.DevTypeId);

			lblFCrc.Text=hdr.Crc.ToString("X4");
		}

		/// <summary>
		/// This and the two lookups below show an unknown id's exception message in error style
		/// instead of letting the exception escape.
		/// </summary>
		private static void RefreshBoardName(Label lbl, byte value) {
			try {
				FormResources.ValueNormal(lbl, Board.GetName(value));
			}
			catch(InvalidProjectConstantException ex) {
				FormResources.ValueError(lbl, ex.Message);
			}
		}

		private static void RefreshDevTypeName(Label lbl, byte projectId, byte devTypeId) {
			try {
				FormResources.ValueNormal(lbl, DeviceBuildType.Role.GetDescriptor(projectId, devTypeId).Name);
			}
			catch(InvalidProjectConstantException ex) {
				FormResources.ValueError(lbl, ex.Message);
			}
		}

		private static void RefreshProjectName(Label lbl, byte value) {
			try {
				FormResources.ValueNormal(lbl, Project.GetName(value));
			}
			catch(InvalidProjectConstantException ex) {
				FormResources.ValueError(lbl, ex.Message);
			}
		}

		/// <summary>
		/// Values outside the enum appear as hex; for example, a byte of 0x2A shows "Unknown
		/// [0x2A]".
		/// </summary>
		private static void RefreshTalkVersion(Label lbl, TalkVersion value) {
			if(Enum.IsDefined(typeof(TalkVersion), value))
				FormResources.ValueNormal(lbl, value.ToString());
			else
				FormResources.ValueError(lbl, String.Format("Unknown [0x{0:X2}]", (byte)value));
		}

		/// <summary>
		/// The checkbox shows the inverse of the setting. Only OK stores the new choice and goes on
		/// to erase. Any other result returns without touching the module.
		/// </summary>
		private void EraseFirmware(bool showConfirmDlg) {

			if(showConfirmDlg) {
				using(var frm=new FormConfirmation()) {
					frm.Text="Confirmation";
					frm.lblMessage.Text="Are you really want to erase the flash memory?";
					frm.chkDontShowNextTime.Checked=!Properties.Settings.Default.ShowEraseConfirmDlg;

					var dr=frm.ShowDialog(this);
					if(dr!=DialogResult.OK) return;

					Properties.Settings.Default.ShowEraseConfirmDlg=!frm.chkDontShowNextTime.Checked;
				}
			}

			this.EraseFirmware();
		}

		/// <summary>
		/// Runs synchronously on the UI thread and uses the request overloads without a token. A
		/// module whose version is below Defualt15 is refused before erasing. A second ping after
		/// the erase refreshes the module view from the module's new reply.
		/// </summary>
		private void EraseFirmware() {
			this.RefreshStatus("Module is being polled...");
			try {
				this._port.PortName=cboPort.SelectedItem.ToString();
				this._port.Open();

				var tm=new BlpFramePing();
				var fr=(SELLEZO_Defs)tm.Request(_port);

				if(fr.TalkVersion<TalkVersion.Defualt15)
					throw new FirmwareConstraintsException("Module does not support a required action");
				else {
					this.RefreshStatus("Erasing...");

					var tmErase=new BlpFrameEraseFlash();
					tmErase.Request(_port);

					// Inspect if Application has not crashed... check if the Module is under the BSL mode, again
					tm=new BlpFramePing();
					fr=(SELLEZO_Defs)tm.Request(_port);

					this.RefreshModuleView(fr);
					this.RefreshStatus("Done");
				}
			}
			catch(TimeoutException) {
				this.RefreshStatusError("Module is not responding");
			}
			catch(UnauthorizedAccessException) {
				this.RefreshStatusError(_port.PortName+" is busy");
			}
			catch(FirmwareConstraintsException ex) {
				this.RefreshStatusError(ex.Message);
			}
			catch(Exception) {
				this.RefreshStatusError("Error");
			}
			finally {
				this._port.Close();
			}
		}

		/// <summary>
		/// Progress counts blocks. With verification, the maximum is twice the block count; for
		/// example, 100 blocks give 200, write i reports value i, and verify i reports 100+i.
		/// </summary>
		private void Flash(SynchronizationContext context, bool dialog, bool verify, bool reset, CancellationToken token, AutoResetEvent semaphore) {

			var total=this._flashImage.TotalBlocks;
			// The image header's BootJumperState is passed to the ping as a byte.
			var sellezo=PingPreCondition(this._flashImage.Header.TalkVersion, (byte)this._flashImage.Header.BootJumperState, token, semaphore);

			if(dialog) {
				this.RefreshStatus("Parameters...");

				// Send blocks this thread until the dialog closes, and the lambda writes verify
				// and reset through the captured parameters. Cancel in the dialog cancels _cts,
				// and the check below then returns normally before any erase or write.
				context.Send(state => {
					this.ShowFlashParamDialog(out verify, out reset, sellezo.BootJumperState);
				}, null);

				this.RefreshStatus();

				if(this._cts.IsCancellationRequested) return;
			}

			var verificationStageIncluded=verify ? total*2 : total;
			context.Send(d => this.pblStatus.Maximum=verificationStageIncluded, null);

			// The erase frame is sent only when the module's version is at least Defualt15 or its
			// board family is Tm4c. Otherwise writing starts without an erase.
			if(sellezo.TalkVersion>=TalkVersion.Defualt15||
                Board.GetFamily(sellezo.BoardHwId)==McuFamily.Tm4c) {
                this.RefreshStatus("Erasing...");

                var tmErase=new BlpFrameEraseFlash();
                tmErase.Request(this._port, token, semaphore, 200);
            }

			this.RefreshStatus("Writing...");

			for(var i=0;i<total;i++) {
				// Each frame is built from its block index and the whole image data.
				var tmWrite=new BlpFrameWrite(i, this._flashImage.FlashImageData);
				tmWrite.Request(this._port, token, semaphore, 200);

				this.RefreshProgressAndStatus(i, String.Format("{0} {1} of {2}", "Writing...", i+1, total));
			}

			if(verify) {
				this.RefreshStatus("Verifying...");

				for(var i=0;i<total;i++) {
					var tmRead=new BlpFrameRead(i);
					var frRead=tmRead.Request(this._port, token, semaphore, 200);

					// Must throw Exception if failed
					this._flashImage.Verification(frRead, i);

					this.RefreshProgressAndStatus(total+i, String.Format("{0} {1} of {2}", "Verifying...", i+1, total));
				}
			}

			this.RefreshStatus("Finalizing...");

			// Finalize receives the block count and the reset choice, and its reply refreshes the
			// module view.
			var tmFinalize=new BlpFrameFinalize(total, reset);
			var frFinalize=(SELLEZO_Defs)tmFinalize.Request(this._port, token, semaphore, 200);

			this.RefreshModuleView(frFinalize);

			this.RefreshStatus("Done");
		}

		/// <summary>
		/// The three checks do not stop at the first failure, and a later message overwrites an
		/// earlier one. For example, a board mismatch together with incompatible versions reports
		/// only the version message. The module view is refreshed before the throw, so the user can
		/// see the reply.
		/// </summary>
		private SELLEZO_Defs PingPreCondition(TalkVersion tv, byte algorithm, CancellationToken token, AutoResetEvent semaphore) {

			string msg=null;

			this.RefreshStatus("Module is being polled...");

			var tm=new BlpFramePing(tv, algorithm);
			var fr=(SELLEZO_Defs)tm.Request(this._port, token, semaphore, 200);

			if(this._flashImage.Header.BoardHwId!=fr.BoardHwId)
				msg="Firmware image is not compatible with target module";

			if(!fr.TalkVersion.IsSupported())
				msg="The Module BSL's version is not supported";

			if(!this._flashImage.Header.TalkVersion.IsCompatible(fr.TalkVersion))
				msg="Incompatible version of Firmware BSL and Module BSL";

			if(msg!=null) {
				this.RefreshModuleView(fr);
				throw new FirmwareConstraintsException(msg);
			}

			return fr;
		}

		/// <summary>
		/// Runs synchronously on the UI thread and clears the module view before polling, so a
		/// failed poll leaves that view empty.
		/// </summary>
		private void Ping() {
			this.ClearModuleView();
			this.RefreshStatus("Module is being polled...");
			try {
				this._port.PortName=cboPort.SelectedItem.ToString();
				this._port.Open();

				var tm=new BlpFramePing();
				var fr=(SELLEZO_Defs)tm.Request(_port);
				this.RefreshModuleView(fr);

				this.RefreshStatus("Done");
			}
			catch(TimeoutException) {
				this.RefreshStatusError("Module is not responding");
			}
			catch(UnauthorizedAccessException) {
				this.RefreshStatusError(_port.PortName+" is busy");
			}
			catch(Exception) {
				this.RefreshStatusError("Error");
			}
			finally {
				this._port.Close();
			}
		}

		/// <summary>
		/// Unhooks Click instead of disabling the button, so the button keeps its progress
		/// coloring. Tag holds the three original colors in an array for RestoreVitalActivity, and
		/// OnFormClosing reads a non-null Tag as a running session.
		/// </summary>
		private void PreventRecurrence() {
			this._isBusy=true;
			// Part of the button Flash
			var b=this.btnFlash;
			b.Click-=this.BtnFlash_Click;
			b.Tag=new[] {
				b.BackColor,
				b.FlatAppearance.MouseDownBackColor,
				b.FlatAppearance.MouseOverBackColor
			};
			b.Text="Flashing...";
			b.BackColor=this.ProgressForeColor;
			b.FlatAppearance.MouseDownBackColor=this.ProgressForeColor;
			b.FlatAppearance.MouseOverBackColor=this.ProgressForeColor;
			// Part of all controls to sync
			btnBrowse.Enabled=false;
			btnPoll.Enabled=false;
			btnTune.Enabled=false;
			cboPort.Enabled=false;
		}

		/// <summary>
		/// Relies on the Color[] that PreventRecurrence stored in Tag. The handler is re-hooked and
		/// _isBusy cleared last.
		/// </summary>
		private void RestoreVitalActivity() {
			var buttonOriginalColors=btnFlash.Tag as Color[];
			var b=this.btnFlash;
			b.BackColor=buttonOriginalColors[0];
			b.FlatAppearance.MouseDownBackColor=buttonOriginalColors[1];
			b.FlatAppearance.MouseOverBackColor=buttonOriginalColors[2];
			b.Text="Flash";

			btnBrowse.Enabled=true;
			// The combo is enabled only when it has items.
			cboPort.Enabled=cboPort.Items.Count>0;
			// A device change during the session may have left no port selected, so Flash, Poll
			// and Tune follow the port combo as they do after FillPortCombo.
			this.EnableControls(cboPort);

			b.Tag=null;
			b.Click+=this.BtnFlash_Click;
			this._isBusy=false;
		}

		/// <summary>
		/// Flash needs both a selected port and an opened image, while Poll and Tune need only the
		/// port.
		/// </summary>
		private void EnableControls(ComboBox cbo) {
			// A selection implies ports in the list; Enabled is not read, as under Mono it is false
			// while a modal dialog disables the form.
			bool open=cbo.SelectedIndex>-1;
			this.btnFlash.Enabled=open&&this._flashImage!=null;
			this.btnPoll.Enabled=open;
			this.btnTune.Enabled=open;
		}

		/// <summary>
		/// Keeps the current selection, or else uses the saved port name. For example, if COM5 is
		/// selected and still listed after the refill, it stays selected; if not, nothing is
		/// selected. The selection event is unhooked during the refill so Clear and the reselection
		/// do not run EnableControls partway through.
		/// </summary>
		private void FillPortCombo() {
			var cbo=cboPort;

			// keep last or current selection
			string lastName;
			if(cbo.SelectedIndex>-1) lastName=cbo.SelectedItem.ToString();
			else lastName=Properties.Settings.Default.SerialPortName;

			// disable events
			cbo.SelectedIndexChanged-=CboPort_SelectedIndexChanged;
			cbo.SuspendLayout();

			// fill item list
			cbo.Items.Clear();
			cbo.Enabled=(_notificator.PortNames.Length>0);
			// Under Mono, Enabled reads false while a modal dialog disables the form, so the port
			// count decides the fill.
			if(_notificator.PortNames.Length>0) {
				cbo.Items.AddRange(_notificator.PortNames);
				// current selection need to be updated or something bad could happen
				if(!String.IsNullOrEmpty(lastName)&&cbo.Items.Contains(lastName)) {
					cbo.SelectedItem=lastName;
				}
			}

			cbo.ResumeLayout();
			// enable events
			cbo.SelectedIndexChanged+=CboPort_SelectedIndexChanged;
			// sync UI controls; a flashing session keeps the combo, Poll and Tune disabled until
			// RestoreVitalActivity
			if(_isBusy) cbo.Enabled=false;
			else EnableControls(cbo);
		}

		/// <summary>
		/// The form may grow to twice its width and 1.5 times its height; the height is truncated.
		/// For example, a 371-pixel height caps at 556.
		/// </summary>
		private void InitializeAsSizeble() {
			this.SuspendLayout();

			FormBorderStyle=FormBorderStyle.Sizable;
			SizeGripStyle=SizeGripStyle.Show;

			this.MaximumSize=new Size(this.Size.Width*2, (int)(this.Size.Height*1.5));

			FormResources.Plasticize(this.tlpTopMenu, AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right);
			FormResources.Plasticize(this.tlpBslView, AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Right|AnchorStyles.Left);

			this.ResumeLayout();
		}

		/// <summary>
		/// Any failure leaves _flashImage null and reports the exception. The finally re-evaluates
		/// the buttons, so Flash follows the outcome.
		/// </summary>
		private void OpenFileImage(string filePath) {

			try {
				this._flashImage=new FileImageDumb();
				this._flashImage.Open(filePath);

				this.RefreshFileImageView(filePath);
				this.RefreshStatus("Done");
			}
			catch(Exception ex) {
				this._flashImage=null;
				this.RefreshStatusError(ex);
			}
			finally {
				this.EnableControls(cboPort);
			}
		}

		/// <returns>Null - Canceled, String FilePath</returns>
		private string OpenFileImageDialog() {

			string path=null;

			var ss=Sellezo.MBee.DumblFour.Properties.Settings.Default;

			var initialDir=String.IsNullOrEmpty(ss.LastImageFile) ? System.Environment.CurrentDirectory : System.IO.Path.GetDirectoryName(ss.LastImageFile);

			var fltIndx=ss.ImageFileExtensionIndex;
			if(fltIndx<1||fltIndx>2) fltIndx=1;

			using(var ofd=new OpenFileDialog()) {
				ofd.InitialDirectory=initialDir;
				ofd.Filter="CyriTix image files|*.smcbin|All Files|*.*";
				ofd.FilterIndex=fltIndx;
				ofd.RestoreDirectory=true;

				if(ofd.ShowDialog()==DialogResult.OK) {
					path=ofd.FileName;

					if((ss.ImageFileExtensionIndex!=ofd.FilterIndex)||(ss.LastImageFile!=ofd.FileName)) {
						ss.ImageFileExtensionIndex=ofd.FilterIndex;
						ss.LastImageFile=ofd.FileName;
					}
				}
			}

			return path;
		}

		private void ShowAboutDialog() {
			using(var frm=new FormAbout())
				frm.ShowDialog(this);
		}

		private void ShowBusyDialog() {
			using(var frm=new FormWarning()) {
				frm.Text="Busy";
				frm.lblMessage.Text="Request can't be performed because the flashing process is running.";

				frm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Runs on the UI thread through Send from Flash. OK stores the choices, and any other
		/// result cancels the session. The out values are read from settings either way, so after a
		/// cancel they hold the earlier settings.
		/// </summary>
		private void ShowFlashParamDialog(out bool verify, out bool reset, BootJumperState bj) {
			var ss=Sellezo.MBee.DumblFour.Properties.Settings.Default;

			using(var frm=new FormFlashParams()) {
				frm.chkDontShowNextTime.Checked=!ss.ShowFlashOptionsDlg;
				frm.chkVerify.Checked=ss.FlashParamVerify;
				frm.chkReset.Checked=ss.FlashParamReset;

				// The reset option is unavailable when the module reports its boot jumper as
				// closed at power-up, that is, hardware-used.
				frm.chkReset.Enabled=bj!=BootJumperState.Closed;

				var dr=frm.ShowDialog(this);
				if(dr==DialogResult.OK) {
					ss.ShowFlashOptionsDlg=!frm.chkDontShowNextTime.Checked;
					ss.FlashParamVerify=frm.chkVerify.Checked;
					ss.FlashParamReset=frm.chkReset.Checked;
				}
				else {
					this._cts.Cancel(); // this line will cancel the flashing process
				}
			}

			verify=ss.FlashParamVerify;
			reset=ss.FlashParamReset;
		}

		/// <summary>
		/// Builds the layout. The top row holds the logo, the buttons and the port combo. The
		/// 5-column view shows the file's fields in columns 0–1 and the module's in columns 3–4,
		/// with column 2 as a spacer.
		/// </summary>
		private void InitializeComponent() {
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.tlpTopMenu=new TableLayoutPanel();
			this.pnlLogo=new Panel();
			this.lblDumblLogoBig=new Label();
			this.lblDumblLogoSmall=new Label();
			this.btnFlash=new Button();
			this.btnBrowse=new Button();
			this.lblPort=new Label();
			this.cboPort=new ComboBoxLucid();
			this.btnTune=new Button();
			this.btnPoll=new Button();
			this.tlpBslView=new TableLayoutPanel();
			this.lblFCrc=new Label();
			this.lblMImage=new Label();
			this.lblMImageTitle=new Label();
			this.lblFName=new Label();
			this.lblFNameTitle=new Label();
			this.lblMDevTypeName=new Label();
			this.lblMRoleTitle=new Label();
			this.lblFDevTypeName=new Label();
			this.lblFRoleTitle=new Label();
			this.lblFBlverTitle=new Label();
			this.lblMBlverTitle=new Label();
			this.lblFTalkVersion=new Label();
			this.lblFModuleTitle=new Label();
			this.lblFCrcTitle=new Label();
			this.lblMTalkVersion=new Label();
			this.lblMCrcTitle=new Label();
			this.lblFModuleName=new Label();
			this.lblMModuleTitle=new Label();
			this.lblMProjectTitle=new Label();
			this.lblMProjectName=new Label();
			this.lblFProjectTitle=new Label();
			this.lblFProjectName=new Label();
			this.lblMModuleName=new Label();
			this.lblFBuildTitle=new Label();
			this.lblMBuildTitle=new Label();
			this.lblFBuildStamp=new Label();
			this.lblMBuildStamp=new Label();
			this.lblMCrc=new Label();
			this.lblFirmwareImageTitle=new Label();
			this.lblModuleImageTitle=new Label();
			this.cmsMain=new ContextMenuStrip(this.components);
			this.tsmiClearView=new ToolStripMenuItem();
			this.tsmiOptions=new ToolStripMenuItem();
			this.tsmiAbout=new ToolStripMenuItem();
			this.tlpTopMenu.SuspendLayout();
			this.pnlLogo.SuspendLayout();
			this.tlpBslView.SuspendLayout();
			this.cmsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpTopMenu
			// 
			this.tlpTopMenu.ColumnCount=8;
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 144F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpTopMenu.Controls.Add(this.pnlLogo, 0, 0);
			this.tlpTopMenu.Controls.Add(this.btnFlash, 1, 1);
			this.tlpTopMenu.Controls.Add(this.btnBrowse, 2, 1);
			this.tlpTopMenu.Controls.Add(this.lblPort, 4, 1);
			this.tlpTopMenu.Controls.Add(this.cboPort, 5, 1);
			this.tlpTopMenu.Controls.Add(this.btnTune, 6, 1);
			this.tlpTopMenu.Controls.Add(this.btnPoll, 7, 1);
			this.tlpTopMenu.Location=new Point(8, 0);
			this.tlpTopMenu.Name="tlpTopMenu";
			this.tlpTopMenu.RowCount=2;
			this.tlpTopMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
			this.tlpTopMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			this.tlpTopMenu.Size=new Size(618, 50);
			this.tlpTopMenu.TabIndex=28;
			// 
			// pnlLogo
			// 
			this.pnlLogo.Anchor=AnchorStyles.Left|AnchorStyles.Right;
			this.pnlLogo.BackColor=Color.Transparent;
			this.pnlLogo.BackgroundImageLayout=ImageLayout.None;
			this.pnlLogo.Controls.Add(this.lblDumblLogoBig);
			this.pnlLogo.Controls.Add(this.lblDumblLogoSmall);
			this.pnlLogo.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.pnlLogo.Location=new Point(0, 3);
			this.pnlLogo.Margin=new Padding(0);
			this.pnlLogo.Name="pnlLogo";
			this.tlpTopMenu.SetRowSpan(this.pnlLogo, 2);
			this.pnlLogo.Size=new Size(144, 44);
			this.pnlLogo.TabIndex=28;
			// 
			// lblDumblLogoBig
			// 
			this.lblDumblLogoBig.Anchor=AnchorStyles.Left;
			this.lblDumblLogoBig.AutoSize=true;
			this.lblDumblLogoBig.BackColor=Color.Transparent;
			this.lblDumblLogoBig.Font=new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.lblDumblLogoBig.Location=new Point(0, 3);
			this.lblDumblLogoBig.Margin=new Padding(0);
			this.lblDumblLogoBig.Name="lblDumblLogoBig";
			this.lblDumblLogoBig.Padding=new Padding(4, 0, 0, 0);
			this.lblDumblLogoBig.Size=new Size(97, 21);
			this.lblDumblLogoBig.TabIndex=3;
			this.lblDumblLogoBig.Text="Bootloader";
			this.lblDumblLogoBig.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblDumblLogoSmall
			// 
			this.lblDumblLogoSmall.Anchor=AnchorStyles.Left;
			this.lblDumblLogoSmall.AutoSize=true;
			this.lblDumblLogoSmall.BackColor=Color.Transparent;
			this.lblDumblLogoSmall.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblDumblLogoSmall.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblDumblLogoSmall.Location=new Point(0, 23);
			this.lblDumblLogoSmall.Margin=new Padding(0);
			this.lblDumblLogoSmall.Name="lblDumblLogoSmall";
			this.lblDumblLogoSmall.Padding=new Padding(5, 0, 0, 0);
			this.lblDumblLogoSmall.Size=new Size(93, 15);
			this.lblDumblLogoSmall.TabIndex=24;
			this.lblDumblLogoSmall.Text="MBee SerialStar";
			this.lblDumblLogoSmall.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// btnFlash
			// 
			this.btnFlash.Anchor=AnchorStyles.Left;
			this.btnFlash.BackColor=Color.FromArgb(48, 52, 52);
			this.btnFlash.FlatAppearance.BorderSize=0;
			this.btnFlash.FlatAppearance.MouseDownBackColor=SystemColors.HotTrack;
			this.btnFlash.FlatAppearance.MouseOverBackColor=SystemColors.Highlight;
			this.btnFlash.FlatStyle=FlatStyle.Flat;
			this.btnFlash.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnFlash.Location=new Point(147, 22);
			this.btnFlash.Name="btnFlash";
			this.btnFlash.Size=new Size(74, 23);
			this.btnFlash.TabIndex=0;
			this.btnFlash.Text="Flash";
			this.btnFlash.UseVisualStyleBackColor=false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor=AnchorStyles.Left;
			this.btnBrowse.BackColor=Color.FromArgb(48, 52, 52);
			this.btnBrowse.FlatAppearance.BorderSize=0;
			this.btnBrowse.FlatAppearance.MouseDownBackColor=SystemColors.HotTrack;
			this.btnBrowse.FlatAppearance.MouseOverBackColor=SystemColors.Highlight;
			this.btnBrowse.FlatStyle=FlatStyle.Flat;
			this.btnBrowse.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnBrowse.Location=new Point(227, 22);
			this.btnBrowse.Name="btnBrowse";
			this.btnBrowse.Size=new Size(74, 23);
			this.btnBrowse.TabIndex=1;
			this.btnBrowse.Text="Browse";
			this.btnBrowse.UseVisualStyleBackColor=false;
			// 
			// lblPort
			// 
			this.lblPort.Anchor=AnchorStyles.Left;
			this.lblPort.AutoSize=true;
			this.lblPort.BackColor=Color.Transparent;
			this.lblPort.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblPort.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblPort.Location=new Point(317, 26);
			this.lblPort.Name="lblPort";
			this.lblPort.Size=new Size(29, 15);
			this.lblPort.TabIndex=13;
			this.lblPort.Text="Port";
			// 
			// cboPort
			// 
			this.cboPort.Anchor=AnchorStyles.Left;
			this.cboPort.BackColor=Color.FromArgb(41, 41, 41);
			this.cboPort.DrawMode=DrawMode.OwnerDrawFixed;
			this.cboPort.DropDownStyle=ComboBoxStyle.DropDownList;
			this.cboPort.Empty="Empty";
			this.cboPort.FlatStyle=FlatStyle.Flat;
			this.cboPort.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.cboPort.ForeColor=Color.FromArgb(248, 248, 248);
			this.cboPort.FormattingEnabled=true;
			this.cboPort.Suffix="";
			this.cboPort.Location=new Point(361, 22);
			this.cboPort.Name="cboPort";
			this.cboPort.NotSelected="Not selected";
			this.cboPort.Size=new Size(94, 24);
			this.cboPort.TabIndex=2;
			// 
			// btnTune
			// 
			this.btnTune.Anchor=AnchorStyles.Left;
			this.btnTune.BackColor=Color.FromArgb(48, 52, 52);
			this.btnTune.FlatAppearance.BorderSize=0;
			this.btnTune.FlatAppearance.MouseDownBackColor=SystemColors.HotTrack;
			this.btnTune.FlatAppearance.MouseOverBackColor=SystemColors.Highlight;
			this.btnTune.FlatStyle=FlatStyle.Flat;
			this.btnTune.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnTune.Location=new Point(461, 22);
			this.btnTune.Name="btnTune";
			this.btnTune.Size=new Size(74, 23);
			this.btnTune.TabIndex=3;
			this.btnTune.Text="Tune";
			this.btnTune.UseVisualStyleBackColor=false;
			// 
			// btnPoll
			// 
			this.btnPoll.Anchor=AnchorStyles.Left;
			this.btnPoll.BackColor=Color.FromArgb(48, 52, 52);
			this.btnPoll.FlatAppearance.BorderSize=0;
			this.btnPoll.FlatAppearance.MouseDownBackColor=SystemColors.HotTrack;
			this.btnPoll.FlatAppearance.MouseOverBackColor=SystemColors.Highlight;
			this.btnPoll.FlatStyle=FlatStyle.Flat;
			this.btnPoll.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btnPoll.Location=new Point(541, 22);
			this.btnPoll.Name="btnPoll";
			this.btnPoll.Size=new Size(74, 23);
			this.btnPoll.TabIndex=4;
			this.btnPoll.Text="Poll";
			this.btnPoll.UseVisualStyleBackColor=false;
			// 
			// tlpBslView
			// 
			this.tlpBslView.BackgroundImageLayout=ImageLayout.None;
			this.tlpBslView.ColumnCount=5;
			this.tlpBslView.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpBslView.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 224F));
			this.tlpBslView.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tlpBslView.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this.tlpBslView.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 224F));
			this.tlpBslView.Controls.Add(this.lblFCrc, 1, 7);
			this.tlpBslView.Controls.Add(this.lblMImage, 4, 2);
			this.tlpBslView.Controls.Add(this.lblMImageTitle, 3, 2);
			this.tlpBslView.Controls.Add(this.lblFName, 1, 2);
			this.tlpBslView.Controls.Add(this.lblFNameTitle, 0, 2);
			this.tlpBslView.Controls.Add(this.lblMDevTypeName, 4, 5);
			this.tlpBslView.Controls.Add(this.lblMRoleTitle, 3, 5);
			this.tlpBslView.Controls.Add(this.lblFDevTypeName, 1, 5);
			this.tlpBslView.Controls.Add(this.lblFRoleTitle, 0, 5);
			this.tlpBslView.Controls.Add(this.lblFBlverTitle, 0, 6);
			this.tlpBslView.Controls.Add(this.lblMBlverTitle, 3, 6);
			this.tlpBslView.Controls.Add(this.lblFTalkVersion, 1, 6);
			this.tlpBslView.Controls.Add(this.lblFModuleTitle, 0, 1);
			this.tlpBslView.Controls.Add(this.lblFCrcTitle, 0, 7);
			this.tlpBslView.Controls.Add(this.lblMTalkVersion, 4, 6);
			this.tlpBslView.Controls.Add(this.lblMCrcTitle, 3, 7);
			this.tlpBslView.Controls.Add(this.lblFModuleName, 1, 1);
			this.tlpBslView.Controls.Add(this.lblMModuleTitle, 3, 1);
			this.tlpBslView.Controls.Add(this.lblMProjectTitle, 3, 4);
			this.tlpBslView.Controls.Add(this.lblMProjectName, 4, 4);
			this.tlpBslView.Controls.Add(this.lblFProjectTitle, 0, 4);
			this.tlpBslView.Controls.Add(this.lblFProjectName, 1, 4);
			this.tlpBslView.Controls.Add(this.lblMModuleName, 4, 1);
			this.tlpBslView.Controls.Add(this.lblFBuildTitle, 0, 3);
			this.tlpBslView.Controls.Add(this.lblMBuildTitle, 3, 3);
			this.tlpBslView.Controls.Add(this.lblFBuildStamp, 1, 3);
			this.tlpBslView.Controls.Add(this.lblMBuildStamp, 4, 3);
			this.tlpBslView.Controls.Add(this.lblMCrc, 4, 7);
			this.tlpBslView.Controls.Add(this.lblFirmwareImageTitle, 0, 0);
			this.tlpBslView.Controls.Add(this.lblModuleImageTitle, 3, 0);
			this.tlpBslView.Font=new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.tlpBslView.Location=new Point(8, 56);
			this.tlpBslView.Name="tlpBslView";
			this.tlpBslView.RowCount=8;
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpBslView.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
			this.tlpBslView.Size=new Size(618, 236);
			this.tlpBslView.TabIndex=29;
			// 
			// lblFCrc
			// 
			this.lblFCrc.AutoSize=true;
			this.lblFCrc.BackColor=Color.Transparent;
			this.lblFCrc.Dock=DockStyle.Fill;
			this.lblFCrc.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFCrc.Location=new Point(80, 212);
			this.lblFCrc.Margin=new Padding(0);
			this.lblFCrc.Name="lblFCrc";
			this.lblFCrc.Size=new Size(224, 24);
			this.lblFCrc.TabIndex=34;
			this.lblFCrc.Text="-";
			this.lblFCrc.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMImage
			// 
			this.lblMImage.AutoSize=true;
			this.lblMImage.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMImage.Dock=DockStyle.Fill;
			this.lblMImage.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMImage.Location=new Point(394, 62);
			this.lblMImage.Margin=new Padding(0);
			this.lblMImage.Name="lblMImage";
			this.lblMImage.Size=new Size(224, 30);
			this.lblMImage.TabIndex=29;
			this.lblMImage.Text="-";
			this.lblMImage.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMImageTitle
			// 
			this.lblMImageTitle.AutoSize=true;
			this.lblMImageTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMImageTitle.Dock=DockStyle.Fill;
			this.lblMImageTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMImageTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMImageTitle.Location=new Point(314, 62);
			this.lblMImageTitle.Margin=new Padding(0);
			this.lblMImageTitle.Name="lblMImageTitle";
			this.lblMImageTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMImageTitle.Size=new Size(80, 30);
			this.lblMImageTitle.TabIndex=23;
			this.lblMImageTitle.Text="Image";
			this.lblMImageTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFName
			// 
			this.lblFName.AutoEllipsis=true;
			this.lblFName.AutoSize=true;
			this.lblFName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFName.Dock=DockStyle.Fill;
			this.lblFName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFName.Location=new Point(80, 62);
			this.lblFName.Margin=new Padding(0);
			this.lblFName.Name="lblFName";
			this.lblFName.Size=new Size(224, 30);
			this.lblFName.TabIndex=29;
			this.lblFName.Text="-";
			this.lblFName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFNameTitle
			// 
			this.lblFNameTitle.AutoSize=true;
			this.lblFNameTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFNameTitle.Dock=DockStyle.Fill;
			this.lblFNameTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFNameTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFNameTitle.Location=new Point(0, 62);
			this.lblFNameTitle.Margin=new Padding(0);
			this.lblFNameTitle.Name="lblFNameTitle";
			this.lblFNameTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFNameTitle.Size=new Size(80, 30);
			this.lblFNameTitle.TabIndex=23;
			this.lblFNameTitle.Text="File name";
			this.lblFNameTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMDevTypeName
			// 
			this.lblMDevTypeName.AutoSize=true;
			this.lblMDevTypeName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMDevTypeName.Dock=DockStyle.Fill;
			this.lblMDevTypeName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMDevTypeName.Location=new Point(394, 152);
			this.lblMDevTypeName.Margin=new Padding(0);
			this.lblMDevTypeName.Name="lblMDevTypeName";
			this.lblMDevTypeName.Size=new Size(224, 30);
			this.lblMDevTypeName.TabIndex=32;
			this.lblMDevTypeName.Text="-";
			this.lblMDevTypeName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMRoleTitle
			// 
			this.lblMRoleTitle.AutoSize=true;
			this.lblMRoleTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMRoleTitle.Dock=DockStyle.Fill;
			this.lblMRoleTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMRoleTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMRoleTitle.Location=new Point(314, 152);
			this.lblMRoleTitle.Margin=new Padding(0);
			this.lblMRoleTitle.Name="lblMRoleTitle";
			this.lblMRoleTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMRoleTitle.Size=new Size(80, 30);
			this.lblMRoleTitle.TabIndex=26;
			this.lblMRoleTitle.Text="Role";
			this.lblMRoleTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFDevTypeName
			// 
			this.lblFDevTypeName.AutoSize=true;
			this.lblFDevTypeName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFDevTypeName.Dock=DockStyle.Fill;
			this.lblFDevTypeName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFDevTypeName.Location=new Point(80, 152);
			this.lblFDevTypeName.Margin=new Padding(0);
			this.lblFDevTypeName.Name="lblFDevTypeName";
			this.lblFDevTypeName.Size=new Size(224, 30);
			this.lblFDevTypeName.TabIndex=32;
			this.lblFDevTypeName.Text="-";
			this.lblFDevTypeName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFRoleTitle
			// 
			this.lblFRoleTitle.AutoSize=true;
			this.lblFRoleTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFRoleTitle.Dock=DockStyle.Fill;
			this.lblFRoleTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFRoleTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFRoleTitle.Location=new Point(0, 152);
			this.lblFRoleTitle.Margin=new Padding(0);
			this.lblFRoleTitle.Name="lblFRoleTitle";
			this.lblFRoleTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFRoleTitle.Size=new Size(80, 30);
			this.lblFRoleTitle.TabIndex=26;
			this.lblFRoleTitle.Text="Role";
			this.lblFRoleTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFBlverTitle
			// 
			this.lblFBlverTitle.AutoSize=true;
			this.lblFBlverTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFBlverTitle.Dock=DockStyle.Fill;
			this.lblFBlverTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFBlverTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFBlverTitle.Location=new Point(0, 182);
			this.lblFBlverTitle.Margin=new Padding(0);
			this.lblFBlverTitle.Name="lblFBlverTitle";
			this.lblFBlverTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFBlverTitle.Size=new Size(80, 30);
			this.lblFBlverTitle.TabIndex=27;
			this.lblFBlverTitle.Text="BSL Ver";
			this.lblFBlverTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMBlverTitle
			// 
			this.lblMBlverTitle.AutoSize=true;
			this.lblMBlverTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMBlverTitle.Dock=DockStyle.Fill;
			this.lblMBlverTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMBlverTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMBlverTitle.Location=new Point(314, 182);
			this.lblMBlverTitle.Margin=new Padding(0);
			this.lblMBlverTitle.Name="lblMBlverTitle";
			this.lblMBlverTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMBlverTitle.Size=new Size(80, 30);
			this.lblMBlverTitle.TabIndex=27;
			this.lblMBlverTitle.Text="BSL Ver";
			this.lblMBlverTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFTalkVersion
			// 
			this.lblFTalkVersion.AutoSize=true;
			this.lblFTalkVersion.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFTalkVersion.Dock=DockStyle.Fill;
			this.lblFTalkVersion.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFTalkVersion.Location=new Point(80, 182);
			this.lblFTalkVersion.Margin=new Padding(0);
			this.lblFTalkVersion.Name="lblFTalkVersion";
			this.lblFTalkVersion.Size=new Size(224, 30);
			this.lblFTalkVersion.TabIndex=33;
			this.lblFTalkVersion.Text="-";
			this.lblFTalkVersion.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFModuleTitle
			// 
			this.lblFModuleTitle.AutoSize=true;
			this.lblFModuleTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFModuleTitle.Dock=DockStyle.Fill;
			this.lblFModuleTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFModuleTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFModuleTitle.Location=new Point(0, 32);
			this.lblFModuleTitle.Margin=new Padding(0);
			this.lblFModuleTitle.Name="lblFModuleTitle";
			this.lblFModuleTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFModuleTitle.Size=new Size(80, 30);
			this.lblFModuleTitle.TabIndex=0;
			this.lblFModuleTitle.Text="Board";
			this.lblFModuleTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFCrcTitle
			// 
			this.lblFCrcTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFCrcTitle.Dock=DockStyle.Fill;
			this.lblFCrcTitle.Font=new Font("Segoe UI", 9.75F);
			this.lblFCrcTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFCrcTitle.Location=new Point(0, 212);
			this.lblFCrcTitle.Margin=new Padding(0);
			this.lblFCrcTitle.Name="lblFCrcTitle";
			this.lblFCrcTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFCrcTitle.Size=new Size(80, 24);
			this.lblFCrcTitle.TabIndex=21;
			this.lblFCrcTitle.Text="Fw ID";
			this.lblFCrcTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMTalkVersion
			// 
			this.lblMTalkVersion.AutoSize=true;
			this.lblMTalkVersion.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMTalkVersion.Dock=DockStyle.Fill;
			this.lblMTalkVersion.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMTalkVersion.Location=new Point(394, 182);
			this.lblMTalkVersion.Margin=new Padding(0);
			this.lblMTalkVersion.Name="lblMTalkVersion";
			this.lblMTalkVersion.Size=new Size(224, 30);
			this.lblMTalkVersion.TabIndex=33;
			this.lblMTalkVersion.Text="-";
			this.lblMTalkVersion.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMCrcTitle
			// 
			this.lblMCrcTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMCrcTitle.Dock=DockStyle.Fill;
			this.lblMCrcTitle.Font=new Font("Segoe UI", 9.75F);
			this.lblMCrcTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMCrcTitle.Location=new Point(314, 212);
			this.lblMCrcTitle.Margin=new Padding(0);
			this.lblMCrcTitle.Name="lblMCrcTitle";
			this.lblMCrcTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMCrcTitle.Size=new Size(80, 24);
			this.lblMCrcTitle.TabIndex=17;
			this.lblMCrcTitle.Text="Fw ID";
			this.lblMCrcTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFModuleName
			// 
			this.lblFModuleName.AutoSize=true;
			this.lblFModuleName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFModuleName.Dock=DockStyle.Fill;
			this.lblFModuleName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFModuleName.Location=new Point(80, 32);
			this.lblFModuleName.Margin=new Padding(0);
			this.lblFModuleName.Name="lblFModuleName";
			this.lblFModuleName.Size=new Size(224, 30);
			this.lblFModuleName.TabIndex=28;
			this.lblFModuleName.Text="-";
			this.lblFModuleName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMModuleTitle
			// 
			this.lblMModuleTitle.AutoSize=true;
			this.lblMModuleTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMModuleTitle.Dock=DockStyle.Fill;
			this.lblMModuleTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMModuleTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMModuleTitle.Location=new Point(314, 32);
			this.lblMModuleTitle.Margin=new Padding(0);
			this.lblMModuleTitle.Name="lblMModuleTitle";
			this.lblMModuleTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMModuleTitle.Size=new Size(80, 30);
			this.lblMModuleTitle.TabIndex=0;
			this.lblMModuleTitle.Text="Board";
			this.lblMModuleTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMProjectTitle
			// 
			this.lblMProjectTitle.AutoSize=true;
			this.lblMProjectTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMProjectTitle.Dock=DockStyle.Fill;
			this.lblMProjectTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMProjectTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMProjectTitle.Location=new Point(314, 122);
			this.lblMProjectTitle.Margin=new Padding(0);
			this.lblMProjectTitle.Name="lblMProjectTitle";
			this.lblMProjectTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMProjectTitle.Size=new Size(80, 30);
			this.lblMProjectTitle.TabIndex=25;
			this.lblMProjectTitle.Text="Project";
			this.lblMProjectTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMProjectName
			// 
			this.lblMProjectName.AutoSize=true;
			this.lblMProjectName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMProjectName.Dock=DockStyle.Fill;
			this.lblMProjectName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMProjectName.Location=new Point(394, 122);
			this.lblMProjectName.Margin=new Padding(0);
			this.lblMProjectName.Name="lblMProjectName";
			this.lblMProjectName.Size=new Size(224, 30);
			this.lblMProjectName.TabIndex=31;
			this.lblMProjectName.Text="-";
			this.lblMProjectName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFProjectTitle
			// 
			this.lblFProjectTitle.AutoSize=true;
			this.lblFProjectTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFProjectTitle.Dock=DockStyle.Fill;
			this.lblFProjectTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFProjectTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFProjectTitle.Location=new Point(0, 122);
			this.lblFProjectTitle.Margin=new Padding(0);
			this.lblFProjectTitle.Name="lblFProjectTitle";
			this.lblFProjectTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFProjectTitle.Size=new Size(80, 30);
			this.lblFProjectTitle.TabIndex=25;
			this.lblFProjectTitle.Text="Project";
			this.lblFProjectTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFProjectName
			// 
			this.lblFProjectName.AutoSize=true;
			this.lblFProjectName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFProjectName.Dock=DockStyle.Fill;
			this.lblFProjectName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFProjectName.Location=new Point(80, 122);
			this.lblFProjectName.Margin=new Padding(0);
			this.lblFProjectName.Name="lblFProjectName";
			this.lblFProjectName.Size=new Size(224, 30);
			this.lblFProjectName.TabIndex=31;
			this.lblFProjectName.Text="-";
			this.lblFProjectName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMModuleName
			// 
			this.lblMModuleName.AutoSize=true;
			this.lblMModuleName.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMModuleName.Dock=DockStyle.Fill;
			this.lblMModuleName.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMModuleName.Location=new Point(394, 32);
			this.lblMModuleName.Margin=new Padding(0);
			this.lblMModuleName.Name="lblMModuleName";
			this.lblMModuleName.Size=new Size(224, 30);
			this.lblMModuleName.TabIndex=28;
			this.lblMModuleName.Text="-";
			this.lblMModuleName.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFBuildTitle
			// 
			this.lblFBuildTitle.AutoSize=true;
			this.lblFBuildTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblFBuildTitle.Dock=DockStyle.Fill;
			this.lblFBuildTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFBuildTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFBuildTitle.Location=new Point(0, 92);
			this.lblFBuildTitle.Margin=new Padding(0);
			this.lblFBuildTitle.Name="lblFBuildTitle";
			this.lblFBuildTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblFBuildTitle.Size=new Size(80, 30);
			this.lblFBuildTitle.TabIndex=24;
			this.lblFBuildTitle.Text="Build";
			this.lblFBuildTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMBuildTitle
			// 
			this.lblMBuildTitle.AutoSize=true;
			this.lblMBuildTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.lblMBuildTitle.Dock=DockStyle.Fill;
			this.lblMBuildTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMBuildTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblMBuildTitle.Location=new Point(314, 92);
			this.lblMBuildTitle.Margin=new Padding(0);
			this.lblMBuildTitle.Name="lblMBuildTitle";
			this.lblMBuildTitle.Padding=new Padding(4, 0, 0, 0);
			this.lblMBuildTitle.Size=new Size(80, 30);
			this.lblMBuildTitle.TabIndex=24;
			this.lblMBuildTitle.Text="Build";
			this.lblMBuildTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFBuildStamp
			// 
			this.lblFBuildStamp.AutoSize=true;
			this.lblFBuildStamp.BackColor=Color.FromArgb(62, 62, 62);
			this.lblFBuildStamp.Dock=DockStyle.Fill;
			this.lblFBuildStamp.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFBuildStamp.Location=new Point(80, 92);
			this.lblFBuildStamp.Margin=new Padding(0);
			this.lblFBuildStamp.Name="lblFBuildStamp";
			this.lblFBuildStamp.Size=new Size(224, 30);
			this.lblFBuildStamp.TabIndex=30;
			this.lblFBuildStamp.Text="-";
			this.lblFBuildStamp.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMBuildStamp
			// 
			this.lblMBuildStamp.AutoSize=true;
			this.lblMBuildStamp.BackColor=Color.FromArgb(62, 62, 62);
			this.lblMBuildStamp.Dock=DockStyle.Fill;
			this.lblMBuildStamp.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMBuildStamp.Location=new Point(394, 92);
			this.lblMBuildStamp.Margin=new Padding(0);
			this.lblMBuildStamp.Name="lblMBuildStamp";
			this.lblMBuildStamp.Size=new Size(224, 30);
			this.lblMBuildStamp.TabIndex=30;
			this.lblMBuildStamp.Text="-";
			this.lblMBuildStamp.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblMCrc
			// 
			this.lblMCrc.AutoSize=true;
			this.lblMCrc.BackColor=Color.Transparent;
			this.lblMCrc.Dock=DockStyle.Fill;
			this.lblMCrc.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblMCrc.Location=new Point(394, 212);
			this.lblMCrc.Margin=new Padding(0);
			this.lblMCrc.Name="lblMCrc";
			this.lblMCrc.Size=new Size(224, 24);
			this.lblMCrc.TabIndex=35;
			this.lblMCrc.Text="-";
			this.lblMCrc.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblFirmwareImageTitle
			// 
			this.lblFirmwareImageTitle.AutoSize=true;
			this.lblFirmwareImageTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.tlpBslView.SetColumnSpan(this.lblFirmwareImageTitle, 2);
			this.lblFirmwareImageTitle.Dock=DockStyle.Fill;
			this.lblFirmwareImageTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblFirmwareImageTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblFirmwareImageTitle.Location=new Point(0, 0);
			this.lblFirmwareImageTitle.Margin=new Padding(0, 0, 0, 2);
			this.lblFirmwareImageTitle.Name="lblFirmwareImageTitle";
			this.lblFirmwareImageTitle.Padding=new Padding(8, 4, 8, 4);
			this.lblFirmwareImageTitle.Size=new Size(304, 30);
			this.lblFirmwareImageTitle.TabIndex=36;
			this.lblFirmwareImageTitle.Text="Firmware file info";
			this.lblFirmwareImageTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// lblModuleImageTitle
			// 
			this.lblModuleImageTitle.AutoSize=true;
			this.lblModuleImageTitle.BackColor=Color.FromArgb(58, 58, 58);
			this.tlpBslView.SetColumnSpan(this.lblModuleImageTitle, 2);
			this.lblModuleImageTitle.Dock=DockStyle.Fill;
			this.lblModuleImageTitle.Font=new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblModuleImageTitle.ForeColor=Color.FromArgb(141, 151, 141);
			this.lblModuleImageTitle.Location=new Point(314, 0);
			this.lblModuleImageTitle.Margin=new Padding(0, 0, 0, 2);
			this.lblModuleImageTitle.Name="lblModuleImageTitle";
			this.lblModuleImageTitle.Padding=new Padding(8, 4, 8, 4);
			this.lblModuleImageTitle.Size=new Size(304, 30);
			this.lblModuleImageTitle.TabIndex=37;
			this.lblModuleImageTitle.Text="Module firmware";
			this.lblModuleImageTitle.TextAlign=ContentAlignment.MiddleLeft;
			// 
			// cmsMain
			// 
			this.cmsMain.BackColor=Color.FromArgb(62, 62, 62);
			this.cmsMain.Items.AddRange(new ToolStripItem[] {
				this.tsmiClearView,
				this.tsmiOptions,
				this.tsmiAbout});
			this.cmsMain.Name="cmsMain";
			this.cmsMain.ShowItemToolTips=false;
			this.cmsMain.Size=new Size(130, 70);
			// 
			// tsmiClearView
			// 
			this.tsmiClearView.BackColor=SystemColors.GrayText;
			this.tsmiClearView.ForeColor=SystemColors.ButtonHighlight;
			this.tsmiClearView.Image=Sellezo.MBee.DumblFour.Properties.Resources.clean_icon_16;
			this.tsmiClearView.Name="tsmiClearView";
			this.tsmiClearView.Size=new Size(129, 22);
			this.tsmiClearView.Text="Clear View";
			// 
			// tsmiOptions
			// 
			this.tsmiOptions.BackColor=SystemColors.GrayText;
			this.tsmiOptions.ForeColor=SystemColors.ButtonHighlight;
			this.tsmiOptions.Image=((Image)(resources.GetObject("tsmiOptions.Image")));
			this.tsmiOptions.ImageAlign=ContentAlignment.MiddleLeft;
			this.tsmiOptions.Name="tsmiOptions";
			this.tsmiOptions.Size=new Size(129, 22);
			this.tsmiOptions.Text="Options";
			// 
			// tsmiAbout
			// 
			this.tsmiAbout.BackColor=SystemColors.GrayText;
			this.tsmiAbout.ForeColor=SystemColors.ButtonHighlight;
			this.tsmiAbout.Image=Sellezo.MBee.DumblFour.Properties.Resources.about_icon_16;
			this.tsmiAbout.Name="tsmiAbout";
			this.tsmiAbout.Size=new Size(129, 22);
			this.tsmiAbout.Text="About";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions=new SizeF(7F, 15F);
			this.ClientSize=new Size(636, 329);
			this.ContextMenuStrip=this.cmsMain;
			this.Controls.Add(this.tlpBslView);
			this.Controls.Add(this.tlpTopMenu);
			this.Icon=((Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize=new Size(652, 352);
			this.Name="FormMain";
			this.ProgressBackColor=Color.FromArgb(41, 41, 41);
			this.Text="Bootloader";
			this.Controls.SetChildIndex(this.tlpTopMenu, 0);
			this.Controls.SetChildIndex(this.tlpBslView, 0);
			this.tlpTopMenu.ResumeLayout(false);
			this.tlpTopMenu.PerformLayout();
			this.pnlLogo.ResumeLayout(false);
			this.pnlLogo.PerformLayout();
			this.tlpBslView.ResumeLayout(false);
			this.tlpBslView.PerformLayout();
			this.cmsMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
