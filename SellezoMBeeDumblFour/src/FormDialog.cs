namespace Sellezo.MBee.DumblFour {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Base of the program's small dialogs: dark like its other windows, fixed and centred on the
	/// owner. Rows stack from the top; buttons, added after the rows, line up from the bottom right.
	/// </summary>
	public class FormDialog:FormBaseColorScheme {
		private const int EDGE=12;
		private const int ROW_GAP=6;
		private int _nextRowTop=EDGE;
		private int _nextButtonRight;

		public FormDialog() {
			this.FormBorderStyle=FormBorderStyle.FixedDialog;
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.CenterParent;
			_nextButtonRight=this.ClientSize.Width-EDGE;
		}

		protected Label AddMessage(string text, int height) {
			return this.AddRow(new Label { Text=text, Size=new Size(this.ClientSize.Width-2*EDGE, height), TextAlign=ContentAlignment.MiddleLeft });
		}

		protected CheckBox AddCheckBox(string text) {
			return this.AddRow(new CheckBox { Text=text, AutoSize=true });
		}

		/// <summary>
		/// OK becomes the accept button and Cancel the cancel button.
		/// </summary>
		protected Button AddButton(string text, DialogResult result) {
			var btn=new Button {
				Text=text,
				DialogResult=result,
				Size=new Size(74, 23),
				BackColor=Color.FromArgb(48, 52, 52),
				FlatStyle=FlatStyle.Flat,
				UseVisualStyleBackColor=false
			};
			btn.FlatAppearance.BorderSize=0;
			btn.FlatAppearance.MouseDownBackColor=SystemColors.HotTrack;
			btn.FlatAppearance.MouseOverBackColor=SystemColors.Highlight;
			btn.Location=new Point(_nextButtonRight-btn.Width, _nextRowTop+EDGE);
			_nextButtonRight=btn.Left-ROW_GAP;

			if(result==DialogResult.OK) this.AcceptButton=btn;
			if(result==DialogResult.Cancel) this.CancelButton=btn;

			this.Controls.Add(btn);
			this.ClientSize=new Size(this.ClientSize.Width, btn.Bottom+EDGE);
			return btn;
		}

		private T AddRow<T>(T control) where T:Control {
			control.Location=new Point(EDGE, _nextRowTop);
			this.Controls.Add(control);
			_nextRowTop=control.Bottom+ROW_GAP;
			return control;
		}
	}
}
