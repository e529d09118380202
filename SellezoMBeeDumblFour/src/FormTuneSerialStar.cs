/*
 * A settings dialog that reads and writes the UART, transmit-power and network-address settings of
 * a connected module over an IBslPort. Read and Write each open the port, ping the module, and use
 * the device build descriptor's DbtSettings flags to decide which blocks apply. Read fills the
 * controls from the ping and an IP-block read. Write pings again and sends only the values that
 * differ from the module, in the order UART, TxPower, then addressing. The numeric boxes rebuild
 * an MnaSerialStar868 through GetAddress on every change, so validation labels track the whole
 * address.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sellezo.MBee.BootloaderCore;
using Sellezo.MBee.BootloaderCore.Bootstrap;
using Sellezo.MBee.BootloaderCore.Bootstrap.NetAddressing;
using Sellezo.MBee.BootloaderCore.Bootstrap.TransmitterPower;
using Sellezo.MBee.BootloaderCore.Frame;
using Sellezo.MBee.BootloaderCore.Frame.PortComm;
using Sellezo.MBee.BootloaderCore.Image;
using DeviceBuildType = Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType;

namespace Sellezo.MBee.DumblFour
{
	public class FormTuneSerialStar : FormBaseStatusProgress
	{
		/// <summary>
		/// May be null; then both buttons stay disabled, OnLoad skips the automatic read, and no
		/// handler touches the port.
		/// </summary>
		private readonly IBslPort _port;
		private IContainer components;
		private TableLayoutPanel tlpTune;
		private Label lblTxIdDescription;
		private Label lblUartCaption;
		private Label lblBaudRate;
		private Label lblFlowControl;
		private ComboBoxLucid cboBaudRate;
		private ComboBoxLucid cboFlowControl;
		private Label lblTxPowerCaption;
		private ComboBoxLucid cboTxPower;
		private Label lblTxPowerDescription;
		private Label lblNetAddressingCaption;
		private Label lblMyId;
		private Label lblNetId;
		private Label lblTxId;
		private Label lblMyIdDescription;
		private Label lblNetIdDescription;
		private TableLayoutPanel tlpTopMenu;
		private Panel pnlLogo;
		private Label lblDumblLogoBig;
		private Label lblDumblLogoSmall;
		private Button btnRead;
		private Button btnWrite;
		private Label lblBaudRateDescription;
		private Label lblFlowControlDescription;
		private ToolTip toolTip;
		private LinkLabel lnkClaiming;
		private Label lblLoab;
		private Label lblLoabDescription;
		private NumericUpDownHex nudMyId;
		private NumericUpDownHex nudLoab;
		private NumericUpDownHex nudTxId;
		private NumericUpDownHex nudSysId;
		private NumericUpDownHex nudNetId;

		public FormTuneSerialStar(IBslPort port = null)
		{
			_port = port;
			InitializeComponent();
			InitializeAsSizeble();
			lnkClaiming.Text = String.Empty;
			cboTxPower.Suffix = "dBm";
			FillBaudRateCombo();
			FillFlowControlCombo();
			// ClearView runs before any handler is attached, so zeroing the numeric boxes here
			// raises no validation messages.
			RefreshStatus();
			ClearView();
			btnRead.Enabled = port != null;
			btnWrite.Enabled = port != null;
			btnRead.Click += BtnRead_Click;
			btnWrite.Click += BtnWrite_Click;
			lnkClaiming.Click += LnkClaiming_Click;
			cboBaudRate.SelectedIndexChanged += CboBaudRate_SelectedIndexChanged;
			cboFlowControl.SelectedIndexChanged += CboFlowControl_SelectedIndexChanged;
			cboTxPower.SelectedIndexChanged += CboTxPower_SelectedIndexChanged;
			nudMyId.ValueChanged += NudMyId_ValueChanged;
			nudNetId.ValueChanged += NudNetId_ValueChanged;
			// SysId shares the NetId handler because both values are validated together under one
			// label.
			nudSysId.ValueChanged += NudNetId_ValueChanged;
			nudTxId.ValueChanged += NudTxId_ValueChanged;
			nudLoab.ValueChanged += NudLoab_ValueChanged;
			// KeyPreview lets Escape close the form even while a child control has focus.
			KeyPreview = true;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Escape) Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Polls the module as soon as the form opens, so a port passed in gets its values
			// filled without a click.
			if (_port != null) BtnRead_Click(btnRead, EventArgs.Empty);
		}

		#region Handlers

		/// <summary>
		/// Every failure ends as one status message; the finally block closes the port whether Read
		/// succeeded or threw.
		/// </summary>
		private void BtnRead_Click(object sender, EventArgs e)
		{
			try
			{
				_port.Open();
				Read();
			}
			catch (InvalidProjectConstantException ex)
			{
				// Shows the inner exception's message when there is one, since it carries the more
				// specific text.
				if (ex.InnerException != null)
					RefreshStatusError(ex.InnerException.Message);
				else
					RefreshStatusError(ex.Message);
			}
			catch (FirmwareConstraintsException ex)
			{
				RefreshStatusError(ex.Message);
			}
			catch (TimeoutException)
			{
				RefreshStatusError("Module is not responding");
			}
			catch (UnauthorizedAccessException)
			{
				RefreshStatusError(_port.PortName + " is busy");
			}
			catch (Exception)
			{
				RefreshStatusError("Error");
			}
			finally { _port.Close(); }
		}

		private void BtnWrite_Click(object sender, EventArgs e)
		{
			try
			{
				_port.Open();
				Write();
			}
			catch (InvalidProjectConstantException ex)
			{
				if (ex.InnerException != null)
					RefreshStatusError(ex.InnerException.Message);
				else
					RefreshStatusError(ex.Message);
			}
			catch (FirmwareConstraintsException ex)
			{
				RefreshStatusError(ex.Message);
			}
			catch (TimeoutException)
			{
				RefreshStatusError("Module is not responding");
			}
			catch (UnauthorizedAccessException)
			{
				RefreshStatusError(_port.PortName + " is busy");
			}
			catch (Exception)
			{
				RefreshStatusError("Error");
			}
			finally { _port.Close(); }
		}

		private void LnkClaiming_Click(object sender, EventArgs e)
		{
			using (var dlg = new FormWarning())
			{
				dlg.lblMessage.Text =
					"Выбранное значение выходной мощности нарушает требования ГКРЧ от 7 мая 2007г. № 07-20-03-001";
				dlg.ShowDialog(this);
			}
		}

		private void CboBaudRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((sender as ComboBoxLucid).SelectedIndex > -1)
				FormResources.ValueNormal(lblBaudRateDescription, String.Empty);
		}

		private void CboFlowControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((sender as ComboBoxLucid).SelectedIndex > -1)
				FormResources.ValueNormal(lblFlowControlDescription, String.Empty);
		}

		/// <summary>
		/// Tag holds the board id set by RefreshTxPowerCombo; while it is null no power table has
		/// loaded and the warning link is left alone.
		/// </summary>
		private void CboTxPower_SelectedIndexChanged(object sender, EventArgs e)
		{
			var cbo = sender as ComboBoxLucid;
			if (cbo.SelectedIndex > -1)
			{
				FormResources.ValueNormal(lblTxPowerDescription, String.Empty);
				if (cbo.Tag != null)
				{
					var boardId = (Byte) cbo.Tag;
					var value = (Byte) cbo.SelectedValue;
					RefreshTxPowerClaim(boardId, value);
				}
			}
		}

		/// <summary>
		/// Each of these handlers builds a full address from all boxes, then checks only the field
		/// or pair it covers.
		/// </summary>
		private void NudMyId_ValueChanged(object sender, EventArgs e)
		{
			var na = GetAddress();
			ValidateMyId(na.ValidMyId);
		}
		private void NudNetId_ValueChanged(object sender, EventArgs e)
		{
			var na = GetAddress();
			ValidateNetSysId(na.ValidNetId && na.ValidSysId);
		}
		private void NudTxId_ValueChanged(object sender, EventArgs e)
		{
			var na = GetAddress();
			ValidateTxId(na.ValidTxId);
		}
		private void NudLoab_ValueChanged(object sender, EventArgs e)
		{
			var na = GetAddress();
			ValidateLoab(na.ValidLoab);
		}
		#endregion

		private void Read()
		{
			RefreshStatus("Module is being polled...");
			// Clears the view first, so a failed poll leaves empty controls rather than values
			// from an earlier module.
			ClearView();
			var fp = new BlpFramePing().Request(_port);
			var pingFrame = (SELLEZO_Defs) fp;
			if (!pingFrame.FlashImagePresented)
				throw new FirmwareConstraintsException("Module does not contain the firmware");
			RefreshPingResponse(pingFrame);
			var dt = DeviceBuildType.Role.GetDescriptor(
				pingFrame.ProjectId, pingFrame.DevTypeId);
			// When the descriptor lacks NetworkAddress the address boxes stay at the zeros
			// ClearView set.
			if (dt.Settings.HasFlag(DbtSettings.NetworkAddress))
			{
				fp = new BlpFrameIpRead(
					Cc430IPsIndex.LapMnaSerialStar868, 0, MnaSerialStar868.SIZE_OF)
					.Request(_port);
				// Parses the address from the payload bytes starting at offset zero.
				var addr = new MnaSerialStar868(fp.GetPayloadBytes(), 0);
				RefreshNetAddressing(addr);
			}
			RefreshStatus();
		}

		private void Write()
		{
			RefreshStatus("Module is being polled...");
			// Pings again instead of reusing Read's result, so the comparisons below run against
			// the module's current state.
			var pingFrame = (SELLEZO_Defs)new BlpFramePing().Request(_port);
			if (!pingFrame.FlashImagePresented)
				throw new FirmwareConstraintsException("Module does not contain the firmware");

			var dt = DeviceBuildType.Role.GetDescriptor(
				pingFrame.ProjectId, pingFrame.DevTypeId);
			// A descriptor with no settings flags permits no block at all, so the write stops
			// before sending anything.
			if (dt.Settings == DbtSettings.None)
				throw new FirmwareConstraintsException("Module does not support a required action");

			// Runs in this order; an exception in one step skips the later ones, while blocks
			// already written stay on the module.
			WriteUartConfig(dt.Settings, pingFrame);
			WriteTxPowerConfig(dt.Settings, pingFrame);
			WriteNetAddress(dt.Settings);

			RefreshStatus();
		}

		private void WriteNetAddress(DbtSettings dbtSettings)
		{
			// All four address labels are marked together, because the address is written as one
			// block.
			Label[] lbl = {lblMyIdDescription, lblNetIdDescription, lblTxIdDescription, lblLoabDescription};
			if (dbtSettings.HasFlag(DbtSettings.NetworkAddress))
			{
				var toSave = GetAddress();
				// The whole address must pass before anything is sent; a single bad field blocks
				// the write.
				if (!toSave.Valid)
					throw new FirmwareConstraintsException("Wrong addressing");
				var fp = new BlpFrameIpRead(
					Cc430IPsIndex.LapMnaSerialStar868, 0, MnaSerialStar868.SIZE_OF)
					.Request(_port);
				var addr = new MnaSerialStar868(fp.GetPayloadBytes(), 0);
				RefreshStatus("Writing NET addressing...");
				// Compared with MnaSerialStar868's != operator; when they are equal no frame is
				// sent, yet the labels still read "saved".
				if (toSave != addr)
				{
					new BlpFrameIpWrite(
						Cc430IPsIndex.LapMnaSerialStar868, 0, toSave.Serialize())
						.Request(_port);
				}
				RefreshAction(lbl, "saved");
			}
			else RefreshAction(lbl, "restricted");
		}

		private void WriteTxPowerConfig(DbtSettings dbtSettings, SELLEZO_Defs act)
		{
			Label[] lbl = {lblTxPowerDescription};
			if (dbtSettings.HasFlag(DbtSettings.TxPower))
			{
				if (cboTxPower.SelectedIndex == -1)
					throw new FirmwareConstraintsException("Wrong TxPower settings");
				// Rejects the write when the power table in the combo came from a different board
				// than the one now answering the ping.
				if ((byte) cboTxPower.Tag != act.BoardHwId)
					throw new FirmwareConstraintsException("Wrong TxPower table/board");
				RefreshStatus("Writing TxPower settings...");
				var value = (byte) cboTxPower.SelectedValue;
				// Sends a frame only when the selected power id differs from the one reported in
				// the ping.
				if (value != act.TxPowerId)
					new BlpFrameWriteTxPower(value).Request(_port);
				RefreshAction(lbl, "saved");
			}
			else RefreshAction(lbl, "restricted");
		}

		private void WriteUartConfig(DbtSettings dbtSettings, SELLEZO_Defs act)
		{
			Label[] lbl = {lblBaudRateDescription, lblFlowControlDescription};
			if (dbtSettings.HasFlag(DbtSettings.Uart))
			{
				if (cboBaudRate.SelectedIndex == -1 || cboFlowControl.SelectedIndex == -1)
					throw new FirmwareConstraintsException("Wrong UART settings");
				RefreshStatus("Writing UART settings...");
				var baudRate = (byte) cboBaudRate.SelectedValue;
				var fc = (byte) cboFlowControl.SelectedValue;
				// Baud rate and flow control go in one SetParams frame, so a change to either
				// resends both, along with the ping's TalkVersion.
				if (act.UartConfig.BaudRateIndex != baudRate
				    || act.UartConfig.FlowControl != fc)
				{
					new BlpFrameSetParams(act.TalkVersion, baudRate, fc)
						.Request(_port);
				}
				RefreshAction(lbl, "saved");
			}
			else RefreshAction(lbl, "restricted");
		}

		#region View members

		private void ClearView()
		{
			cboBaudRate.SelectedIndex = -1;
			lblBaudRateDescription.Text = String.Empty;
			cboFlowControl.SelectedIndex = -1;
			lblFlowControlDescription.Text = String.Empty;
			cboTxPower.DataSource = null;
			lblTxPowerDescription.Text = String.Empty;
			// Setting Value can fire a ValueChanged handler that marks an error; the ValueNormal
			// call after each reset clears that label again.
			nudMyId.Value = 0;
			nudMyId.ResetText();
			FormResources.ValueNormal(lblMyIdDescription, String.Empty);
			nudNetId.Value = 0;
			nudSysId.Value = 0;
			nudNetId.ResetText();
			nudSysId.ResetText();
			FormResources.ValueNormal(lblNetIdDescription, String.Empty);
			nudTxId.Value = 0;
			nudTxId.ResetText();
			FormResources.ValueNormal(lblTxIdDescription, String.Empty);
			nudLoab.Value = 0;
			nudLoab.ResetText();
			FormResources.ValueNormal(lblLoabDescription, String.Empty);
		}

		private void RefreshPingResponse(SELLEZO_Defs sellezo)
		{
			// Marshals onto the UI thread with BeginInvoke, and skips the update if the form is
			// disposed or has no handle yet.
			if (InvokeRequired)
			{
				Action<SELLEZO_Defs> invk = RefreshPingResponse;
				if (!IsDisposed && IsHandleCreated)
					BeginInvoke(invk, sellezo);
			}
			else
			{
				if (sellezo.FlashImagePresented)
				{
					// Each combo's handler is detached while it is set from code, so the
					// description text RefreshComboValue writes is not overwritten by the handler.
					cboBaudRate.SelectedIndexChanged -= CboBaudRate_SelectedIndexChanged;
					RefreshComboValue(cboBaudRate, sellezo.UartConfig.BaudRateIndex, lblBaudRateDescription, String.Empty);
					cboBaudRate.SelectedIndexChanged += CboBaudRate_SelectedIndexChanged;
					cboFlowControl.SelectedIndexChanged -= CboFlowControl_SelectedIndexChanged;
					RefreshComboValue(cboFlowControl, sellezo.UartConfig.FlowControl, lblFlowControlDescription,
						String.Empty);
					cboFlowControl.SelectedIndexChanged += CboFlowControl_SelectedIndexChanged;
					cboTxPower.SelectedIndexChanged -= CboTxPower_SelectedIndexChanged;
					RefreshTxPowerCombo(sellezo.BoardHwId, sellezo.TxPowerId);
					cboTxPower.SelectedIndexChanged += CboTxPower_SelectedIndexChanged;
				}
			}
		}

		private void RefreshNetAddressing(MnaSerialStar868 addr)
		{
			nudMyId.Value = addr.MyId;
			nudNetId.Value = addr.NetId;
			nudSysId.Value = addr.SysId;
			nudTxId.Value = addr.TxId;
			nudLoab.Value = addr.Loab;
		}

		/// <summary>
		/// Writes the same text into every label given, e.g. "saved" or "restricted".
		/// </summary>
		private static void RefreshAction(Label[] lbls, String action)
		{
			foreach (var item in lbls)
			{
				item.Text = action;
			}
		}

		/// <summary>
		/// Selects the item whose key equals value; otherwise clears the selection and shows the
		/// hex code, e.g. 10 with no match shows "Unknown [0x0A]".
		/// </summary>
		private static void RefreshComboValue(ComboBoxLucid cbo, Byte value, Label lbl, String text)
		{
			if (cbo.Items.OfType<KeyValuePair<Byte, String>>().Any(d => d.Key == value))
			{
				cbo.SelectedValue = value;
				FormResources.ValueNormal(lbl, text);
			}
			else
			{
				cbo.SelectedIndex = -1;
				FormResources.ValueError(lbl, String.Format("Unknown [0x{0:X2}]", value));
			}
		}

		private void RefreshTxPowerCombo(Byte boardId, Byte patbl0)
		{
			ReadOnlyDictionary<Byte, String> vals = null;
			var c = cboTxPower;
			c.SuspendLayout();
			// Detaches the previous list first, so a board without a known table leaves the combo
			// empty rather than showing another board's values.
			c.DataSource = null;
			try
			{
				// A board id with no power table throws here; the exception is swallowed and vals
				// stays null.
				vals = TxPower.GetListDbm(boardId);
			}
			catch (InvalidProjectConstantException)
			{
			}
			if (vals != null)
			{
				// The form's BindingContext is assigned so the BindingSource binds even before the
				// combo is shown.
				c.BindingContext = BindingContext;
				c.DataSource = new BindingSource(vals, null);
				c.DisplayMember = "Value";
				c.ValueMember = "Key";
				// Records which board the list belongs to; both the change handler and
				// WriteTxPowerConfig read it back.
				c.Tag = boardId;
				RefreshComboValue(c, patbl0, lblTxPowerDescription, String.Empty);
				RefreshTxPowerClaim(boardId, patbl0);
			}
			c.ResumeLayout();
		}

		private void RefreshTxPowerClaim(byte boardId, byte patbl0)
		{
			// Looks up the descriptor for this board and power id; when its ClaimingWarning is
			// set, the link shows WARNING with a tooltip, otherwise both are cleared.
			if (TxPower.GetDescriptor(boardId, patbl0).ClaimingWarning)
			{
				lnkClaiming.Text = "WARNING";
				toolTip.SetToolTip(lnkClaiming,
					"Выбранное значение выходной мощности нарушает требования ГКРЧ от 7 мая 2007г. № 07-20-03-001");
			}
			else
			{
				lnkClaiming.Text = String.Empty;
				toolTip.SetToolTip(lnkClaiming, null);
			}
		}

		private void ValidateMyId(Boolean valid)
		{
			if (valid) FormResources.ValueNormal(lblMyIdDescription, String.Empty);
			else FormResources.ValueError(lblMyIdDescription, "1...FFFE");
		}

		private void ValidateNetSysId(Boolean valid)
		{
			// The range covers NetId and SysId together, with NetId as the leading byte and SysId
			// as the trailing two.
			if (valid) FormResources.ValueNormal(lblNetIdDescription, String.Empty);
			else FormResources.ValueError(lblNetIdDescription, "010001...FEFFFE");
		}

		private void ValidateTxId(Boolean valid)
		{
			if (valid) FormResources.ValueNormal(lblTxIdDescription, String.Empty);
			else FormResources.ValueError(lblTxIdDescription, "1...FFFF");
		}

		private void ValidateLoab(Boolean valid)
		{
			if (valid) FormResources.ValueNormal(lblLoabDescription, String.Empty);
			else FormResources.ValueError(lblLoabDescription, "reserved 01 only");
		}

		private MnaSerialStar868 GetAddress()
		{
			// The casts stay in range because the designer caps NetId and Loab at 255 and the
			// other boxes at 65535.
			return new MnaSerialStar868
			{
				Loab = (byte) nudLoab.Value,
				MyId = (ushort) nudMyId.Value,
				NetId = (byte) nudNetId.Value,
				SysId = (ushort) nudSysId.Value,
				TxId = (ushort) nudTxId.Value,
			};
		}

		#endregion

		#region Init members

		private void FillBaudRateCombo()
		{
			// The key is each rate's position in UartConfig.BaudRates, not the rate itself; the
			// third entry gets key 2, and that index is what WriteUartConfig sends.
			var dict =
				UartConfig.BaudRates.Select((v, i) => new {Key = (byte) i, Value = v.ToString()})
					.ToDictionary(x => x.Key, x => x.Value);
			var c = cboBaudRate;
			c.BindingContext = BindingContext;
			c.DataSource = new BindingSource(dict, null);
			c.DisplayMember = "Value";
			c.ValueMember = "Key";
		}

		private void FillFlowControlCombo()
		{
			// The key is each HardwareFlowControl member's numeric value cast to byte, and the
			// text shown is the member's name.
			var dict =
				Enum.GetValues(typeof (UartConfig.HardwareFlowControl)).Cast<UartConfig.HardwareFlowControl>()
					.ToDictionary(k => (byte) k, v => v.ToString());
			var c = cboFlowControl;
			c.BindingContext = BindingContext;
			c.DataSource = new BindingSource(dict, null);
			c.DisplayMember = "Value";
			c.ValueMember = "Key";
		}

		private void InitializeAsSizeble()
		{
			SuspendLayout();
			FormBorderStyle = FormBorderStyle.Sizable;
			SizeGripStyle = SizeGripStyle.Show;
			// Caps growth at 1.5 times the current size, replacing the designer's maximum; a
			// 330×400 window can grow to 495×600.
			MaximumSize = new Size((Int32) (Size.Width*1.5), (Int32) (Size.Height*1.5));

			var flags = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The top menu stretches only sideways, while the settings grid also grows downward.
			FormResources.Plasticize(tlpTopMenu, flags);

			flags = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			FormResources.Plasticize(tlpTune, flags);
			ResumeLayout();
		}

		#endregion

		#region Designer generated

		/// <summary>
		/// Disposes the designer container, which owns the tooltip.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and the grid; NetId and SysId share row 10 in columns 1 and 2, and
		/// the Maximum values set here bound the casts in GetAddress.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTuneSerialStar));
			this.tlpTune = new System.Windows.Forms.TableLayoutPanel();
			this.nudTxId = new System.Windows.Forms.NumericUpDownHex();
			this.nudSysId = new System.Windows.Forms.NumericUpDownHex();
			this.nudNetId = new System.Windows.Forms.NumericUpDownHex();
			this.nudMyId = new System.Windows.Forms.NumericUpDownHex();
			this.lblLoab = new System.Windows.Forms.Label();
			this.lblTxIdDescription = new System.Windows.Forms.Label();
			this.lblUartCaption = new System.Windows.Forms.Label();
			this.lblBaudRate = new System.Windows.Forms.Label();
			this.lblFlowControl = new System.Windows.Forms.Label();
			this.cboBaudRate = new System.Windows.Forms.ComboBoxLucid();
			this.cboFlowControl = new System.Windows.Forms.ComboBoxLucid();
			this.lblTxPowerCaption = new System.Windows.Forms.Label();
			this.cboTxPower = new System.Windows.Forms.ComboBoxLucid();
			this.lblTxPowerDescription = new System.Windows.Forms.Label();
			this.lblNetAddressingCaption = new System.Windows.Forms.Label();
			this.lblMyId = new System.Windows.Forms.Label();
			this.lblNetId = new System.Windows.Forms.Label();
			this.lblTxId = new System.Windows.Forms.Label();
			this.lblMyIdDescription = new System.Windows.Forms.Label();
			this.lblNetIdDescription = new System.Windows.Forms.Label();
			this.lblBaudRateDescription = new System.Windows.Forms.Label();
			this.lblFlowControlDescription = new System.Windows.Forms.Label();
			this.lnkClaiming = new System.Windows.Forms.LinkLabel();
			this.lblLoabDescription = new System.Windows.Forms.Label();
			this.nudLoab = new System.Windows.Forms.NumericUpDownHex();
			this.tlpTopMenu = new System.Windows.Forms.TableLayoutPanel();
			this.pnlLogo = new System.Windows.Forms.Panel();
			this.lblDumblLogoBig = new System.Windows.Forms.Label();
			this.lblDumblLogoSmall = new System.Windows.Forms.Label();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnWrite = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tlpTune.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTxId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSysId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNetId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMyId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLoab)).BeginInit();
			this.tlpTopMenu.SuspendLayout();
			this.pnlLogo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpTune
			// 
			this.tlpTune.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
			this.tlpTune.ColumnCount = 4;
			this.tlpTune.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tlpTune.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpTune.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tlpTune.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tlpTune.Controls.Add(this.nudTxId, 2, 11);
			this.tlpTune.Controls.Add(this.nudSysId, 2, 10);
			this.tlpTune.Controls.Add(this.nudNetId, 1, 10);
			this.tlpTune.Controls.Add(this.nudMyId, 2, 9);
			this.tlpTune.Controls.Add(this.lblLoab, 0, 12);
			this.tlpTune.Controls.Add(this.lblTxIdDescription, 3, 11);
			this.tlpTune.Controls.Add(this.lblUartCaption, 0, 1);
			this.tlpTune.Controls.Add(this.lblBaudRate, 0, 2);
			this.tlpTune.Controls.Add(this.lblFlowControl, 0, 3);
			this.tlpTune.Controls.Add(this.cboBaudRate, 2, 2);
			this.tlpTune.Controls.Add(this.cboFlowControl, 2, 3);
			this.tlpTune.Controls.Add(this.lblTxPowerCaption, 0, 5);
			this.tlpTune.Controls.Add(this.cboTxPower, 2, 6);
			this.tlpTune.Controls.Add(this.lblTxPowerDescription, 3, 6);
			this.tlpTune.Controls.Add(this.lblNetAddressingCaption, 0, 8);
			this.tlpTune.Controls.Add(this.lblMyId, 0, 9);
			this.tlpTune.Controls.Add(this.lblNetId, 0, 10);
			this.tlpTune.Controls.Add(this.lblTxId, 0, 11);
			this.tlpTune.Controls.Add(this.lblMyIdDescription, 3, 9);
			this.tlpTune.Controls.Add(this.lblNetIdDescription, 3, 10);
			this.tlpTune.Controls.Add(this.lblBaudRateDescription, 3, 2);
			this.tlpTune.Controls.Add(this.lblFlowControlDescription, 3, 3);
			this.tlpTune.Controls.Add(this.lnkClaiming, 2, 5);
			this.tlpTune.Controls.Add(this.lblLoabDescription, 3, 12);
			this.tlpTune.Controls.Add(this.nudLoab, 2, 12);
			this.tlpTune.Location = new System.Drawing.Point(9, 56);
			this.tlpTune.Name = "tlpTune";
			this.tlpTune.RowCount = 14;
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpTune.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tlpTune.Size = new System.Drawing.Size(296, 286);
			this.tlpTune.TabIndex = 53;
			// 
			// nudTxId
			// 
			this.nudTxId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.nudTxId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudTxId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.nudTxId.Hexadecimal = true;
			this.nudTxId.HexByteLength = 2;
			this.nudTxId.Location = new System.Drawing.Point(89, 237);
			this.nudTxId.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudTxId.Name = "nudTxId";
			this.nudTxId.Size = new System.Drawing.Size(90, 19);
			this.nudTxId.TabIndex = 57;
			// 
			// nudSysId
			// 
			this.nudSysId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.nudSysId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudSysId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.nudSysId.Hexadecimal = true;
			this.nudSysId.HexByteLength = 2;
			this.nudSysId.Location = new System.Drawing.Point(89, 213);
			this.nudSysId.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudSysId.Name = "nudSysId";
			this.nudSysId.Size = new System.Drawing.Size(90, 19);
			this.nudSysId.TabIndex = 56;
			// 
			// nudNetId
			// 
			this.nudNetId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.nudNetId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudNetId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.nudNetId.Hexadecimal = true;
			this.nudNetId.Location = new System.Drawing.Point(39, 213);
			this.nudNetId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.nudNetId.Name = "nudNetId";
			this.nudNetId.Size = new System.Drawing.Size(44, 19);
			this.nudNetId.TabIndex = 57;
			// 
			// nudMyId
			// 
			this.nudMyId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.nudMyId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudMyId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.nudMyId.Hexadecimal = true;
			this.nudMyId.HexByteLength = 2;
			this.nudMyId.Location = new System.Drawing.Point(89, 189);
			this.nudMyId.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudMyId.Name = "nudMyId";
			this.nudMyId.Size = new System.Drawing.Size(90, 19);
			this.nudMyId.TabIndex = 55;
			// 
			// lblLoab
			// 
			this.lblLoab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLoab.AutoSize = true;
			this.lblLoab.BackColor = System.Drawing.Color.Transparent;
			this.lblLoab.Location = new System.Drawing.Point(3, 262);
			this.lblLoab.Name = "lblLoab";
			this.lblLoab.Size = new System.Drawing.Size(28, 15);
			this.lblLoab.TabIndex = 63;
			this.lblLoab.Text = "LAB";
			this.lblLoab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTxIdDescription
			// 
			this.lblTxIdDescription.AutoSize = true;
			this.lblTxIdDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblTxIdDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTxIdDescription.Location = new System.Drawing.Point(186, 234);
			this.lblTxIdDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblTxIdDescription.Name = "lblTxIdDescription";
			this.lblTxIdDescription.Size = new System.Drawing.Size(106, 24);
			this.lblTxIdDescription.TabIndex = 54;
			this.lblTxIdDescription.Text = "Destination";
			this.lblTxIdDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUartCaption
			// 
			this.lblUartCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.tlpTune.SetColumnSpan(this.lblUartCaption, 4);
			this.lblUartCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUartCaption.Location = new System.Drawing.Point(4, 6);
			this.lblUartCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUartCaption.Name = "lblUartCaption";
			this.lblUartCaption.Size = new System.Drawing.Size(288, 24);
			this.lblUartCaption.TabIndex = 39;
			this.lblUartCaption.Text = "UART";
			this.lblUartCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaudRate
			// 
			this.lblBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBaudRate.AutoSize = true;
			this.lblBaudRate.BackColor = System.Drawing.Color.Transparent;
			this.tlpTune.SetColumnSpan(this.lblBaudRate, 2);
			this.lblBaudRate.Location = new System.Drawing.Point(3, 36);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(57, 15);
			this.lblBaudRate.TabIndex = 40;
			this.lblBaudRate.Text = "Baud rate";
			this.lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFlowControl
			// 
			this.lblFlowControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblFlowControl.AutoSize = true;
			this.lblFlowControl.BackColor = System.Drawing.Color.Transparent;
			this.tlpTune.SetColumnSpan(this.lblFlowControl, 2);
			this.lblFlowControl.Location = new System.Drawing.Point(3, 64);
			this.lblFlowControl.Name = "lblFlowControl";
			this.lblFlowControl.Size = new System.Drawing.Size(73, 15);
			this.lblFlowControl.TabIndex = 41;
			this.lblFlowControl.Text = "Flow control";
			this.lblFlowControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboBaudRate
			// 
			this.cboBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboBaudRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.cboBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBaudRate.Empty = "Empty";
			this.cboBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cboBaudRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboBaudRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.cboBaudRate.FormattingEnabled = true;
			this.cboBaudRate.Suffix = "";
			this.cboBaudRate.Location = new System.Drawing.Point(86, 32);
			this.cboBaudRate.Margin = new System.Windows.Forms.Padding(0);
			this.cboBaudRate.Name = "cboBaudRate";
			this.cboBaudRate.NotSelected = "Not selected";
			this.cboBaudRate.Size = new System.Drawing.Size(94, 24);
			this.cboBaudRate.TabIndex = 0;
			// 
			// cboFlowControl
			// 
			this.cboFlowControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboFlowControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.cboFlowControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFlowControl.Empty = "Empty";
			this.cboFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cboFlowControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboFlowControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.cboFlowControl.FormattingEnabled = true;
			this.cboFlowControl.Suffix = "";
			this.cboFlowControl.Location = new System.Drawing.Point(86, 60);
			this.cboFlowControl.Margin = new System.Windows.Forms.Padding(0);
			this.cboFlowControl.Name = "cboFlowControl";
			this.cboFlowControl.NotSelected = "Not selected";
			this.cboFlowControl.Size = new System.Drawing.Size(94, 24);
			this.cboFlowControl.TabIndex = 1;
			// 
			// lblTxPowerCaption
			// 
			this.lblTxPowerCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.tlpTune.SetColumnSpan(this.lblTxPowerCaption, 2);
			this.lblTxPowerCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTxPowerCaption.Location = new System.Drawing.Point(4, 98);
			this.lblTxPowerCaption.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.lblTxPowerCaption.Name = "lblTxPowerCaption";
			this.lblTxPowerCaption.Size = new System.Drawing.Size(82, 24);
			this.lblTxPowerCaption.TabIndex = 44;
			this.lblTxPowerCaption.Text = "Tx Power";
			this.lblTxPowerCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTxPower
			// 
			this.cboTxPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboTxPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.cboTxPower.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboTxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTxPower.Empty = "Empty";
			this.cboTxPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cboTxPower.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboTxPower.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.cboTxPower.FormattingEnabled = true;
			this.cboTxPower.Suffix = "";
			this.cboTxPower.Location = new System.Drawing.Point(86, 124);
			this.cboTxPower.Margin = new System.Windows.Forms.Padding(0);
			this.cboTxPower.Name = "cboTxPower";
			this.cboTxPower.NotSelected = "Not selected";
			this.cboTxPower.Size = new System.Drawing.Size(94, 24);
			this.cboTxPower.TabIndex = 2;
			// 
			// lblTxPowerDescription
			// 
			this.lblTxPowerDescription.AutoSize = true;
			this.lblTxPowerDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblTxPowerDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTxPowerDescription.Location = new System.Drawing.Point(186, 122);
			this.lblTxPowerDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblTxPowerDescription.Name = "lblTxPowerDescription";
			this.lblTxPowerDescription.Size = new System.Drawing.Size(106, 28);
			this.lblTxPowerDescription.TabIndex = 46;
			this.lblTxPowerDescription.Text = "-";
			this.lblTxPowerDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNetAddressingCaption
			// 
			this.lblNetAddressingCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.tlpTune.SetColumnSpan(this.lblNetAddressingCaption, 4);
			this.lblNetAddressingCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNetAddressingCaption.Location = new System.Drawing.Point(4, 162);
			this.lblNetAddressingCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNetAddressingCaption.Name = "lblNetAddressingCaption";
			this.lblNetAddressingCaption.Size = new System.Drawing.Size(288, 24);
			this.lblNetAddressingCaption.TabIndex = 47;
			this.lblNetAddressingCaption.Text = "NET Addressing";
			this.lblNetAddressingCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyId
			// 
			this.lblMyId.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMyId.AutoSize = true;
			this.lblMyId.BackColor = System.Drawing.Color.Transparent;
			this.lblMyId.Location = new System.Drawing.Point(3, 190);
			this.lblMyId.Name = "lblMyId";
			this.lblMyId.Size = new System.Drawing.Size(25, 15);
			this.lblMyId.TabIndex = 48;
			this.lblMyId.Text = "MY";
			this.lblMyId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNetId
			// 
			this.lblNetId.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblNetId.AutoSize = true;
			this.lblNetId.BackColor = System.Drawing.Color.Transparent;
			this.lblNetId.Location = new System.Drawing.Point(3, 214);
			this.lblNetId.Name = "lblNetId";
			this.lblNetId.Size = new System.Drawing.Size(18, 15);
			this.lblNetId.TabIndex = 49;
			this.lblNetId.Text = "ID";
			this.lblNetId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTxId
			// 
			this.lblTxId.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTxId.AutoSize = true;
			this.lblTxId.BackColor = System.Drawing.Color.Transparent;
			this.lblTxId.Location = new System.Drawing.Point(3, 238);
			this.lblTxId.Name = "lblTxId";
			this.lblTxId.Size = new System.Drawing.Size(20, 15);
			this.lblTxId.TabIndex = 52;
			this.lblTxId.Text = "TX";
			this.lblTxId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyIdDescription
			// 
			this.lblMyIdDescription.AutoSize = true;
			this.lblMyIdDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblMyIdDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMyIdDescription.Location = new System.Drawing.Point(186, 186);
			this.lblMyIdDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblMyIdDescription.Name = "lblMyIdDescription";
			this.lblMyIdDescription.Size = new System.Drawing.Size(106, 24);
			this.lblMyIdDescription.TabIndex = 57;
			this.lblMyIdDescription.Text = "Node Address";
			this.lblMyIdDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNetIdDescription
			// 
			this.lblNetIdDescription.AutoSize = true;
			this.lblNetIdDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblNetIdDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNetIdDescription.Location = new System.Drawing.Point(186, 210);
			this.lblNetIdDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblNetIdDescription.Name = "lblNetIdDescription";
			this.lblNetIdDescription.Size = new System.Drawing.Size(106, 24);
			this.lblNetIdDescription.TabIndex = 58;
			this.lblNetIdDescription.Text = "Network Identity";
			this.lblNetIdDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaudRateDescription
			// 
			this.lblBaudRateDescription.AutoSize = true;
			this.lblBaudRateDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblBaudRateDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBaudRateDescription.Location = new System.Drawing.Point(186, 30);
			this.lblBaudRateDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblBaudRateDescription.Name = "lblBaudRateDescription";
			this.lblBaudRateDescription.Size = new System.Drawing.Size(106, 28);
			this.lblBaudRateDescription.TabIndex = 59;
			this.lblBaudRateDescription.Text = "-";
			this.lblBaudRateDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFlowControlDescription
			// 
			this.lblFlowControlDescription.AutoSize = true;
			this.lblFlowControlDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblFlowControlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFlowControlDescription.Location = new System.Drawing.Point(186, 58);
			this.lblFlowControlDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblFlowControlDescription.Name = "lblFlowControlDescription";
			this.lblFlowControlDescription.Size = new System.Drawing.Size(106, 28);
			this.lblFlowControlDescription.TabIndex = 60;
			this.lblFlowControlDescription.Text = "-";
			this.lblFlowControlDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lnkClaiming
			// 
			this.lnkClaiming.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.tlpTune.SetColumnSpan(this.lnkClaiming, 2);
			this.lnkClaiming.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lnkClaiming.LinkColor = System.Drawing.Color.OrangeRed;
			this.lnkClaiming.Location = new System.Drawing.Point(86, 98);
			this.lnkClaiming.Margin = new System.Windows.Forms.Padding(0);
			this.lnkClaiming.Name = "lnkClaiming";
			this.lnkClaiming.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.lnkClaiming.Size = new System.Drawing.Size(210, 24);
			this.lnkClaiming.TabIndex = 61;
			this.lnkClaiming.TabStop = true;
			this.lnkClaiming.Text = "WARNING";
			this.lnkClaiming.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lnkClaiming.VisitedLinkColor = System.Drawing.Color.OrangeRed;
			// 
			// lblLoabDescription
			// 
			this.lblLoabDescription.AutoSize = true;
			this.lblLoabDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblLoabDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoabDescription.Location = new System.Drawing.Point(186, 258);
			this.lblLoabDescription.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.lblLoabDescription.Name = "lblLoabDescription";
			this.lblLoabDescription.Size = new System.Drawing.Size(106, 24);
			this.lblLoabDescription.TabIndex = 64;
			this.lblLoabDescription.Text = "Low address byte";
			this.lblLoabDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudLoab
			// 
			this.nudLoab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.nudLoab.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nudLoab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.nudLoab.Hexadecimal = true;
			this.nudLoab.Location = new System.Drawing.Point(89, 261);
			this.nudLoab.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.nudLoab.Name = "nudLoab";
			this.nudLoab.Size = new System.Drawing.Size(90, 19);
			this.nudLoab.TabIndex = 58;
			// 
			// tlpTopMenu
			// 
			this.tlpTopMenu.ColumnCount = 3;
			this.tlpTopMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.tlpTopMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpTopMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
			this.tlpTopMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpTopMenu.Controls.Add(this.pnlLogo, 0, 0);
			this.tlpTopMenu.Controls.Add(this.btnRead, 1, 1);
			this.tlpTopMenu.Controls.Add(this.btnWrite, 2, 1);
			this.tlpTopMenu.Location = new System.Drawing.Point(7, 0);
			this.tlpTopMenu.Name = "tlpTopMenu";
			this.tlpTopMenu.RowCount = 2;
			this.tlpTopMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tlpTopMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tlpTopMenu.Size = new System.Drawing.Size(298, 50);
			this.tlpTopMenu.TabIndex = 54;
			// 
			// pnlLogo
			// 
			this.pnlLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlLogo.BackColor = System.Drawing.Color.Transparent;
			this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlLogo.Controls.Add(this.lblDumblLogoBig);
			this.pnlLogo.Controls.Add(this.lblDumblLogoSmall);
			this.pnlLogo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pnlLogo.Location = new System.Drawing.Point(0, 3);
			this.pnlLogo.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLogo.Name = "pnlLogo";
			this.tlpTopMenu.SetRowSpan(this.pnlLogo, 2);
			this.pnlLogo.Size = new System.Drawing.Size(138, 44);
			this.pnlLogo.TabIndex = 28;
			// 
			// lblDumblLogoBig
			// 
			this.lblDumblLogoBig.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDumblLogoBig.AutoSize = true;
			this.lblDumblLogoBig.BackColor = System.Drawing.Color.Transparent;
			this.lblDumblLogoBig.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDumblLogoBig.Location = new System.Drawing.Point(0, 3);
			this.lblDumblLogoBig.Margin = new System.Windows.Forms.Padding(0);
			this.lblDumblLogoBig.Name = "lblDumblLogoBig";
			this.lblDumblLogoBig.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.lblDumblLogoBig.Size = new System.Drawing.Size(54, 21);
			this.lblDumblLogoBig.TabIndex = 3;
			this.lblDumblLogoBig.Text = "TUNE";
			this.lblDumblLogoBig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDumblLogoSmall
			// 
			this.lblDumblLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDumblLogoSmall.AutoSize = true;
			this.lblDumblLogoSmall.BackColor = System.Drawing.Color.Transparent;
			this.lblDumblLogoSmall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDumblLogoSmall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(151)))), ((int)(((byte)(141)))));
			this.lblDumblLogoSmall.Location = new System.Drawing.Point(0, 23);
			this.lblDumblLogoSmall.Margin = new System.Windows.Forms.Padding(0);
			this.lblDumblLogoSmall.Name = "lblDumblLogoSmall";
			this.lblDumblLogoSmall.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.lblDumblLogoSmall.Size = new System.Drawing.Size(93, 15);
			this.lblDumblLogoSmall.TabIndex = 24;
			this.lblDumblLogoSmall.Text = "MBee SerialStar";
			this.lblDumblLogoSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRead
			// 
			this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btnRead.FlatAppearance.BorderSize = 0;
			this.btnRead.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.HotTrack;
			this.btnRead.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Highlight;
			this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRead.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnRead.Location = new System.Drawing.Point(141, 22);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(74, 23);
			this.btnRead.TabIndex = 0;
			this.btnRead.Text = "Read";
			this.btnRead.UseVisualStyleBackColor = false;
			// 
			// btnWrite
			// 
			this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btnWrite.FlatAppearance.BorderSize = 0;
			this.btnWrite.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.HotTrack;
			this.btnWrite.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Highlight;
			this.btnWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWrite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnWrite.Location = new System.Drawing.Point(221, 22);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(74, 23);
			this.btnWrite.TabIndex = 1;
			this.btnWrite.Text = "Write";
			this.btnWrite.UseVisualStyleBackColor = false;
			// 
			// FormTuneSerialStar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(314, 373);
			this.Controls.Add(this.tlpTopMenu);
			this.Controls.Add(this.tlpTune);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(660, 800);
			this.MinimumSize = new System.Drawing.Size(330, 400);
			this.Name = "FormTuneSerialStar";
			this.ProgressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Module settings";
			this.Controls.SetChildIndex(this.tlpTune, 0);
			this.Controls.SetChildIndex(this.tlpTopMenu, 0);
			this.tlpTune.ResumeLayout(false);
			this.tlpTune.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTxId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSysId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNetId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMyId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLoab)).EndInit();
			this.tlpTopMenu.ResumeLayout(false);
			this.pnlLogo.ResumeLayout(false);
			this.pnlLogo.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
