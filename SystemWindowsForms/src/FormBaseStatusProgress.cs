/*
 * Base form with a bottom status strip made of a thin progress bar above a status label. Derived
 * forms drive the strip through the protected RefreshProgress, RefreshStatus and
 * RefreshStatusError methods. Each method that touches a control checks InvokeRequired. Off the UI
 * thread it reposts itself with BeginInvoke and returns, and it drops the update if the control is
 * disposed or has no handle yet. All status text goes through one private overload that chooses
 * error or normal colors from the status kind and flattens line breaks. The progress-bar color
 * properties pass straight through to the bar, while the status colors are only read at the next
 * status update.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public partial class FormBaseStatusProgress : FormBaseColorScheme
    {
        #region СТАТУСЫ
        /// <summary>
        /// Entries follow the order of FamiliarStatus, because the enum value cast to int is the
        /// index. Reordering one without the other shows the wrong text, and Empty maps to the
        /// empty string.
        /// </summary>
        private static readonly string[] FamiliarStatusText = new string[]
        {
            "Отменено",
            "Выполнено",
            "",
            "Ошибка",
            "Запрос...",
            "Значение не определено"
        };
        protected enum FamiliarStatus
        {
            Canceled,
            Done,
            Empty,
            Error,
            Request,
            Unknown
        };
        #endregion

        #region ИНИЦИАЛИЗАЦИЯ
        public FormBaseStatusProgress()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, because the label exists only
            // from then on.
            this.lblStatus.DoubleClick += this.LblStatus_DoubleClick;
            this.lblStatus.MouseClick += this.LblStatus_MouseClick;
        }
        #endregion

        #region КОНТРОЛЫ И ОБРАБОТКА СОБЫТИЙ
        private void LblStatus_DoubleClick(object sender, EventArgs e)
        {
            // A double-click clears the text and restores the normal colors.
            this.RefreshStatus(FamiliarStatus.Empty);
        }
        private void LblStatus_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button cycles the alignment; other clicks do nothing.
            if (e.Button == MouseButtons.Right)
                this.RollTextAlignment();
        }
        #endregion

        #region СВОЙСТВА
        /// <summary>
        /// Has no storage of its own and reads and writes the bar's BackColor directly.
        /// </summary>
        [DefaultValue(typeof(Color), "0, 41, 41, 41")]
        [Category("Color Set")]
        [Description("Background color of progress bar")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ProgressBackColor
        {
            get => this.pblStatus.BackColor;
            set => this.pblStatus.BackColor = value;
        }

        [DefaultValue(typeof(Color), "0, 72, 61, 139")]
        [Category("Color Set")]
        [Description("Foreground color of progress bar")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ProgressForeColor
        {
            get => this.pblStatus.ForeColor;
            set => this.pblStatus.ForeColor = value;
        }

        [DefaultValue(typeof(Color), "0, 32, 32, 32")]
        [Category("Color Set")]
        [Description("Color of progress bar underline")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ProgressUnderlineColor
        {
            get => this.pblStatus.UnderlineColor;
            set => this.pblStatus.UnderlineColor = value;
        }

        /// <summary>
        /// The status colors are only read inside RefreshStatus, so a change shows on the label at
        /// the next status update.
        /// </summary>
        [DefaultValue(typeof(Color), "255, 0, 0, 0")]
        [Category("Color Set")]
        [Description("Background color of normal status")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color NormalStatusBackColor { get; set; } = Color.FromKnownColor(KnownColor.Transparent);

        [DefaultValue(typeof(Color), "0, 240, 240, 240")]
        [Category("Color Set")]
        [Description("Text color of normal status")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color NormalStatusForeColor { get; set; } = Color.FromArgb(240, 240, 240);

        [DefaultValue(typeof(Color), "0, 255, 140, 0")]
        [Category("Color Set")]
        [Description("Background color of error status")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ErrorStatusBackColor { get; set; } = Color.FromKnownColor(KnownColor.DarkOrange);

        [DefaultValue(typeof(Color), "0, 36, 36, 36")]
        [Category("Color Set")]
        [Description("Text color of error status")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ErrorStatusForeColor { get; set; } = Color.FromArgb(36, 36, 36);
        #endregion

        #region ПРОГРЕСС И СОСТОЯНИЕ
        /// <summary>Обновление прогресса</summary>
        /// <param name="value">Текущая позиция (от нуля до максимума)</param>
        protected void RefreshProgress(int value)
        {
            // The progress bar decides which thread is used; the status update that follows makes
            // the same check on the label.
            Control c = this.pblStatus;
            if (c.InvokeRequired)
            {
                // событие вызвано не из потока графического интерфейса
                var action = new Action<int>(this.RefreshProgress);
                // BeginInvoke queues the call and returns at once, and a bar without a handle, or
                // already disposed, loses this update.
                if (!c.IsDisposed && c.IsHandleCreated)
                    c.BeginInvoke(action, value);
                return;
            }
            this.pblStatus.Value = value;
            // Writes text such as "30 of 100". The bar's Value setter throws for an out-of-range
            // value, and the status is then not changed.
            this.RefreshStatus($"{value} of {this.pblStatus.Maximum}");
        }

        /// <summary>Установка состояния и обновление прогресса</summary>
        /// <param name="value">Текущая позиция (от нуля до максимума)</param>
        /// <param name="status">Текст состояния</param>
        protected void RefreshProgressAndStatus(int value, string status)
        {
            Control c = this.pblStatus;
            if (c.InvokeRequired)
            {
                // событие вызвано не из потока графического интерфейса
                var action = new Action<int, string>(this.RefreshProgressAndStatus);
                if (!c.IsDisposed && c.IsHandleCreated)
                    c.BeginInvoke(action, value, status);
                return;
            }
            // Sets the bar first; an out-of-range value throws before the status text is applied.
            this.pblStatus.Value = value;
            this.RefreshStatus(status);
        }

        /// <summary>Обновление состояния</summary>
        protected void RefreshStatus()
        {
            // Clearing the status means showing the empty text with normal colors.
            this.RefreshStatus(FamiliarStatus.Empty);
        }
        protected void RefreshStatus(string message)
        {
            // A free-form message counts as Unknown, so it gets the normal colors.
            this.RefreshStatus(message, FamiliarStatus.Unknown);
        }
        protected void RefreshStatus(FamiliarStatus status)
        {
            // The enum value picks its fixed text from FamiliarStatusText.
            this.RefreshStatus(FamiliarStatusText[(int)status], status);
        }
        /// <summary>
        /// All public status calls end here. The thread check here is made on the label, not on the
        /// bar.
        /// </summary>
        private void RefreshStatus(string message, FamiliarStatus status)
        {
            Control c = this.lblStatus;
            if (c.InvokeRequired)
            {
                // событие вызвано не из потока графического интерфейса
                var action = new Action<string, FamiliarStatus>(this.RefreshStatus);
                if (!c.IsDisposed && c.IsHandleCreated)
                    c.BeginInvoke(action, message, status);
                return;
            }
            // событие вызвано из потока графического интерфейса
            if (status == FamiliarStatus.Error || status == FamiliarStatus.Canceled)
            {
                // Canceled shares the error colors with Error.
                c.BackColor = this.ErrorStatusBackColor;
                c.ForeColor = this.ErrorStatusForeColor;
            }
            else
            {
                c.BackColor = this.NormalStatusBackColor;
                c.ForeColor = this.NormalStatusForeColor;
            }
            // The message must not be null, because ReplaceLineBreaks calls Replace on it.
            c.Text = FormBaseStatusProgress.ReplaceLineBreaks(message, " ");
            // Refresh repaints the label right away instead of waiting for the message queue.
            c.Refresh();
        }

        protected void RefreshStatusError()
        {
            this.RefreshStatus(FamiliarStatus.Error);
        }
        protected void RefreshStatusError(string message)
        {
            this.RefreshStatus(message, FamiliarStatus.Error);
        }
        protected void RefreshStatusError(Exception e)
        {
            // When the message is blank, the exception's full type name is shown instead.
            if (string.IsNullOrWhiteSpace(e.Message))
                this.RefreshStatusError(e.GetType().ToString());
            else
                this.RefreshStatusError(e.Message);
        }
        #endregion

        private static string ReplaceLineBreaks(string lines, string replacement)
        {
            // CRLF is replaced first so that one pair becomes a single replacement. For example,
            // "a\r\nb" becomes "a b", not "a  b".
            return lines.Replace("\r\n", replacement).Replace("\r", replacement).Replace("\n", replacement);
        }

        protected void InitializeColorScheme()
        {
        }
        private void RollTextAlignment()
        {
            Label l = this.lblStatus;
            // Cycles Left → Center → Right → Left; any other alignment goes back to Left.
            switch (l.TextAlign)
            {
                case Drawing.ContentAlignment.MiddleLeft:
                    l.TextAlign = Drawing.ContentAlignment.MiddleCenter;
                    break;
                case Drawing.ContentAlignment.MiddleCenter:
                    l.TextAlign = Drawing.ContentAlignment.MiddleRight;
                    break;
                default:
                    l.TextAlign = Drawing.ContentAlignment.MiddleLeft;
                    break;
            }
        }
    }
}
