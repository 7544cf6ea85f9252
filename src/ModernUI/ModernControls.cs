/*
 * Shows a borderless modal message dialog built from three docked panels: a header with a painted
 * icon and title, a content area, and a row of up to three buttons. The static Show methods create
 * a fresh dialog for each call and set it up in a fixed order: title, message text, icon, buttons,
 * sound, then plain or highlighted message, then position. After that the dialog is shown modally
 * and disposed. The button click handlers and the Escape key record the chosen answer in Result
 * before closing. Button placement is worked out from the Tag of each button whenever the button
 * panel changes size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ModernUI
{
    /// <summary>
    /// A WinForms form with no border that is used as a styled message box; it is normally reached
    /// through the static Show methods rather than being built directly.
    /// </summary>
    public class ModernMessageBox : Form
    {
        private Panel headerPanel;
        private Panel contentPanel;
        private Panel buttonPanel;
        private Label titleLabel;
        private Label messageLabel;
        private RichTextBox messageRichTextBox;
        private PictureBox iconPictureBox;
        private Button primaryButton;
        private Button secondaryButton;
        private Button tertiaryButton;

        // Modern renk paleti
        private readonly Color primaryColor = Color.FromArgb(0, 123, 255);
        private readonly Color successColor = Color.FromArgb(40, 167, 69);
        private readonly Color warningColor = Color.FromArgb(255, 193, 7);
        private readonly Color errorColor = Color.FromArgb(220, 53, 69);
        private readonly Color backgroundColor = Color.FromArgb(248, 249, 250);
        private readonly Color headerColor = Color.FromArgb(233, 236, 239);
        private readonly Color textColor = Color.FromArgb(33, 37, 41);
        /// <summary>
        /// Used only as the hover color of the filled primary button; the outlined secondary and
        /// tertiary buttons use backgroundColor on hover.
        /// </summary>
        private readonly Color buttonHoverColor = Color.FromArgb(0, 105, 217);
        /// <summary>
        /// Shared by the secondary and tertiary button borders and by the 2-pixel separator lines
        /// painted under the header and above the button row.
        /// </summary>
        private readonly Color separatorColor = Color.FromArgb(200, 206, 212);

        /// <summary>
        /// Stays DialogResult.None until a button handler or the Escape key sets it; Show falls
        /// back to the ShowDialog return value only while it is still None.
        /// </summary>
        public DialogResult Result { get; private set; }

        // API'den Windows Move signal'ı almak için
        private void headerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // With no border there is no title bar, so mouse capture is released and WM_SYSCOMMAND
            // is sent with a move command, which lets the system move loop drag the whole form
            // from the header panel.
            ReleaseCapture();
            SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        // Windows API'leri
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// InitializeComponent must run before SetupModernStyle, because the latter attaches Paint
        /// handlers to panels that the former creates.
        /// </summary>
        public ModernMessageBox()
        {
            InitializeComponent();
            SetupModernStyle();
        }

        /// <summary>
        /// Builds the controls without a designer file; the sizes chosen here (450 by 250 form,
        /// 60-pixel header, 70-pixel button row) are the base for the button and icon positions
        /// computed later.
        /// </summary>
        private void InitializeComponent()
        {
            // Form ayarları
            this.headerPanel = new Panel();
            this.contentPanel = new Panel();
            this.buttonPanel = new Panel();
            this.titleLabel = new Label();
            this.messageLabel = new Label();
            this.messageRichTextBox = new RichTextBox();
            this.iconPictureBox = new PictureBox();
            this.primaryButton = new Button();
            this.secondaryButton = new Button();
            this.tertiaryButton = new Button();
            this.SuspendLayout();
            // 
            // ModernMessageBox
            // 
            this.Size = new Size(450, 250);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            // 
            // Header Panel
            // 
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 60;
            this.headerPanel.BackColor = headerColor;
            this.headerPanel.Padding = new Padding(15, 10, 15, 10);
            // 
            // Title Label
            // 
            this.titleLabel.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = textColor;
            this.titleLabel.Location = new Point(50, 15);
            this.titleLabel.AutoSize = true;
            // 
            // Icon PictureBox
            // 
            this.iconPictureBox.Size = new Size(32, 32);
            this.iconPictureBox.Location = new Point(12, 14);
            this.iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // Content Panel
            // 
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.BackColor = backgroundColor;
            this.contentPanel.Padding = new Padding(15, 15, 15, 15);
            // 
            // Message Label
            // 
            this.messageLabel.Font = new Font("Segoe UI", 10F);
            this.messageLabel.ForeColor = textColor;
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.messageLabel.AutoSize = false;
            // 
            // RichTextBox
            // 
            messageRichTextBox.Font = new Font("Segoe UI", 10F);
            messageRichTextBox.ForeColor = textColor;
            messageRichTextBox.Dock = DockStyle.Fill;
            messageRichTextBox.BorderStyle = BorderStyle.None;
            messageRichTextBox.BackColor = backgroundColor;
            messageRichTextBox.ReadOnly = true;
            messageRichTextBox.Visible = false; // Başlangıçta gizli
            // 
            // Button Panel
            // 
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 70;
            this.buttonPanel.BackColor = Color.White;
            this.buttonPanel.Padding = new Padding(15, 15, 15, 15);
            // 
            // Butonlar
            // 
            SetupButtons();
            // 
            // Controls
            // 
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.iconPictureBox);
            this.contentPanel.Controls.Add(this.messageLabel);
            this.contentPanel.Controls.Add(this.messageRichTextBox);
            this.buttonPanel.Controls.Add(this.primaryButton);
            this.buttonPanel.Controls.Add(this.secondaryButton);
            this.buttonPanel.Controls.Add(this.tertiaryButton);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.headerPanel);
            // Events
            this.headerPanel.MouseDown += new MouseEventHandler(headerPanel_MouseDown);
            this.buttonPanel.Resize += new EventHandler(ButtonPanel_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Keeps the buttons right-aligned each time the docked button panel gets a new size, for
        /// example when docking lays it out before the form is first shown.
        /// </summary>
        private void ButtonPanel_Resize(object sender, EventArgs e)
        {
            RepositionButtons();
        }

        /// <summary>
        /// Each Paint handler creates and disposes its own pen on every repaint, drawing a 2-pixel
        /// line along the bottom edge of the header and the top edge of the button row.
        /// </summary>
        private void SetupModernStyle()
        {
            // Modern bordür ekle
            headerPanel.Paint += (s, e) =>
            {
                using (var pen = new Pen(separatorColor, 2))
                {
                    // The line starts at Height - 2, so it is drawn inside the panel's bottom edge
                    // and is not cut off.
                    e.Graphics.DrawLine(pen, 0, headerPanel.Height - 2, headerPanel.Width, headerPanel.Height - 2);
                }
            };

            buttonPanel.Paint += (s, e) =>
            {
                using (var pen = new Pen(separatorColor, 2))
                {
                    e.Graphics.DrawLine(pen, 0, 0, buttonPanel.Width, 0);
                }
            };
        }

        /// <summary>
        /// All three buttons start hidden and are placed later; only RepositionButtons makes a
        /// button visible, and only if SetButtons gave it a Tag.
        /// </summary>
        private void SetupButtons()
        {
            // Buton stil ayarları
            int buttonWidth = 90;
            int buttonHeight = 35;

            // Primary buton
            primaryButton.Size = new Size(buttonWidth, buttonHeight);
            // Y pozisyonunu RepositionButtons metodunda ayarlayacağız
            primaryButton.FlatStyle = FlatStyle.Flat;
            // A border size of 0 makes the primary button a plain filled block, while the other
            // two keep a 2-pixel outline.
            primaryButton.FlatAppearance.BorderSize = 0;
            primaryButton.BackColor = primaryColor;
            primaryButton.ForeColor = Color.White;
            primaryButton.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            primaryButton.Cursor = Cursors.Hand;
            primaryButton.Visible = false;

            // Secondary buton  
            secondaryButton.Size = new Size(buttonWidth, buttonHeight);
            // Y pozisyonunu RepositionButtons metodunda ayarlayacağız
            secondaryButton.FlatStyle = FlatStyle.Flat;
            secondaryButton.FlatAppearance.BorderSize = 2;
            secondaryButton.FlatAppearance.BorderColor = separatorColor;
            secondaryButton.BackColor = Color.White;
            secondaryButton.ForeColor = textColor;
            secondaryButton.Font = new Font("Segoe UI", 9F);
            secondaryButton.Cursor = Cursors.Hand;
            secondaryButton.Visible = false;

            // Tertiary buton
            tertiaryButton.Size = new Size(buttonWidth, buttonHeight);
            // Y pozisyonunu RepositionButtons metodunda ayarlayacağız
            tertiaryButton.FlatStyle = FlatStyle.Flat;
            tertiaryButton.FlatAppearance.BorderSize = 2;
            tertiaryButton.FlatAppearance.BorderColor = separatorColor;
            tertiaryButton.BackColor = Color.White;
            tertiaryButton.ForeColor = textColor;
            tertiaryButton.Font = new Font("Segoe UI", 9F);
            tertiaryButton.Cursor = Cursors.Hand;
            tertiaryButton.Visible = false;

            // Hover efektleri
            AddButtonHoverEffect(primaryButton, primaryColor, buttonHoverColor);
            // The normal colors passed here must match the BackColor set above; otherwise
            // MouseLeave would change the button's look the first time the pointer leaves it.
            AddButtonHoverEffect(secondaryButton, Color.White, backgroundColor);
            AddButtonHoverEffect(tertiaryButton, Color.White, backgroundColor);
        }

        /// <summary>
        /// Adds enter and leave handlers that only swap BackColor between two fixed colors; nothing
        /// else tracks hover state.
        /// </summary>
        private void AddButtonHoverEffect(Button button, Color normalColor, Color hoverColor)
        {
            button.MouseEnter += (s, e) => button.BackColor = hoverColor;
            button.MouseLeave += (s, e) => button.BackColor = normalColor;
        }

        /// <summary>
        /// Places the tagged buttons in a row against the right edge. It uses Tag and not Visible
        /// to decide which buttons take part, because every button is hidden first.
        /// </summary>
        private void RepositionButtons()
        {
            int buttonWidth = 90;
            int buttonHeight = 35;
            // These values repeat the button size used in SetupButtons; the buttons are resized
            // here to match.
            int buttonSpacing = 10;
            int rightMargin = 15;

            // Buton paneli yüksekliğinin ortasında kalacak şekilde Y pozisyonu hesapla
            int buttonY = (buttonPanel.Height - buttonHeight) / 2;

            // Önce hepsini gizle
            primaryButton.Visible = false;
            secondaryButton.Visible = false;
            tertiaryButton.Visible = false;

            // Görünür butonları belirle ve pozisyonla
            var visibleButtons = new System.Collections.Generic.List<Button>();

            // Any non-null Tag marks a button as wanted. Checking in primary, secondary, tertiary
            // order fixes the left-to-right order of the row.
            if (primaryButton.Tag != null)
                visibleButtons.Add(primaryButton);
            if (secondaryButton.Tag != null)
                visibleButtons.Add(secondaryButton);
            if (tertiaryButton.Tag != null)
                visibleButtons.Add(tertiaryButton);

            // Butonları panel genişliğinin sağ tarafına hizala
            for (int i = 0; i < visibleButtons.Count; i++)
            {
                // The last wanted button takes the rightmost slot. For YesNoCancel on a 450-pixel
                // panel with height 70, buttonY is (70 - 35) / 2 = 17, and the x positions are 345
                // for Cancel, 245 for No and 145 for Yes.
                var button = visibleButtons[visibleButtons.Count - 1 - i]; // Tersten, en sağdan başla
                int x = buttonPanel.Width - rightMargin - buttonWidth - (i * (buttonWidth + buttonSpacing));
                button.Location = new Point(x, buttonY);
                button.Size = new Size(buttonWidth, buttonHeight);
                button.Visible = true;
            }
        }

        /// <summary>
        /// Draws the icon onto a new 32-pixel bitmap. The Graphics object is disposed before the
        /// bitmap is handed to the PictureBox. An enum value with no matching case leaves the
        /// bitmap blank and transparent.
        /// </summary>
        private void SetIcon(ModernMessageBoxIcon icon)
        {
            int iconSize = 32;
            // The bitmap is handed to the PictureBox and stays in use while the dialog is open, so
            // it is disposed with the dialog, not here.
            var bitmap = new Bitmap(iconSize, iconSize);

            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                switch (icon)
                {
                    case ModernMessageBoxIcon.Information:
                        DrawInfoIcon(g, iconSize, primaryColor);
                        break;
                    case ModernMessageBoxIcon.Warning:
                        DrawWarningIcon(g, iconSize, warningColor);
                        break;
                    case ModernMessageBoxIcon.Error:
                        DrawErrorIcon(g, iconSize, errorColor);
                        break;
                    case ModernMessageBoxIcon.Question:
                        DrawQuestionIcon(g, iconSize, primaryColor);
                        break;
                    case ModernMessageBoxIcon.Success:
                        DrawSuccessIcon(g, iconSize, successColor);
                        break;
                }
            }

            iconPictureBox.Image = bitmap;
            this.Disposed += (sender, e) => bitmap.Dispose();
        }

        /// <summary>
        /// The text offsets assume size 32 and place the glyph at (10, 4). The Draw methods that
        /// use text hard-code the font size, so they do not scale if iconSize changes.
        /// </summary>
        private void DrawInfoIcon(Graphics g, int size, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                // Daire
                g.FillEllipse(brush, 0, 0, size, size);

                // "i" harfi
                using (var font = new Font("Segoe UI", 16, FontStyle.Bold))
                using (var textBrush = new SolidBrush(Color.White))
                {
                    g.DrawString("i", font, textBrush, size / 2 - 6, size / 2 - 12);
                }
            }
        }

        private void DrawWarningIcon(Graphics g, int size, Color color)
        {
            // The triangle runs from (16, 2) down to (2, 30) and (30, 30), leaving a 2-pixel inset
            // on each side.
            var points = new Point[]
            {
                new Point(size / 2, 2),
                new Point(2, size - 2),
                new Point(size - 2, size - 2)
            };

            using (var brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, points);

                // "!" işareti
                using (var font = new Font("Segoe UI", 14, FontStyle.Bold))
                using (var textBrush = new SolidBrush(Color.White))
                {
                    g.DrawString("!", font, textBrush, size / 2 - 4, size / 2 - 8);
                }
            }
        }

        private void DrawErrorIcon(Graphics g, int size, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                // Daire
                g.FillEllipse(brush, 0, 0, size, size);

                // "X" işareti
                using (var pen = new Pen(Color.White, 3))
                {
                    // At size 32 the two strokes run from (8, 8) to (24, 24) and from (24, 8) to
                    // (8, 24), crossing at the center.
                    g.DrawLine(pen, 8, 8, size - 8, size - 8);
                    g.DrawLine(pen, size - 8, 8, 8, size - 8);
                }
            }
        }

        private void DrawQuestionIcon(Graphics g, int size, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, 0, 0, size, size);

                using (var font = new Font("Segoe UI", 16, FontStyle.Bold))
                using (var textBrush = new SolidBrush(Color.White))
                {
                    g.DrawString("?", font, textBrush, size / 2 - 6, size / 2 - 12);
                }
            }
        }

        private void DrawSuccessIcon(Graphics g, int size, Color color)
        {
            using (var brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, 0, 0, size, size);

                // Check işareti
                using (var pen = new Pen(Color.White, 3))
                {
                    // At size 32 the check mark goes through (8, 16), (14, 22) and (26, 8): a
                    // short stroke down and a long stroke up to the right.
                    var points = new Point[]
                    {
                        new Point(8, size / 2),
                        new Point(size / 2 - 2, size - 10),
                        new Point(size - 6, 8)
                    };
                    g.DrawLines(pen, points);
                }
            }
        }

        /// <summary>
        /// Clears every Tag, then tags and labels the buttons for the chosen set, so any button
        /// left without a Tag stays hidden. Click handlers are added, never removed; Show calls
        /// this once on each new dialog.
        /// </summary>
        private void SetButtons(ModernMessageBoxButtons buttons)
        {
            // Tüm butonları temizle
            primaryButton.Tag = null;
            secondaryButton.Tag = null;
            tertiaryButton.Tag = null;

            // The first answer is always on the primary button. For example, YesNo gives Yes to
            // primary and No to secondary, and RepositionButtons then shows them left to right.
            switch (buttons)
            {
                case ModernMessageBoxButtons.OK:
                    primaryButton.Text = "Tamam";
                    primaryButton.Tag = "visible";
                    primaryButton.Click += (s, e) => { Result = DialogResult.OK; Close(); };
                    break;
                case ModernMessageBoxButtons.OKCancel:
                    primaryButton.Text = "Tamam";
                    primaryButton.Tag = "visible";
                    primaryButton.Click += (s, e) => { Result = DialogResult.OK; Close(); };
                    secondaryButton.Text = "İptal";
                    secondaryButton.Tag = "visible";
                    secondaryButton.Click += (s, e) => { Result = DialogResult.Cancel; Close(); };
                    break;
                case ModernMessageBoxButtons.YesNo:
                    primaryButton.Text = "Evet";
                    primaryButton.Tag = "visible";
                    primaryButton.Click += (s, e) => { Result = DialogResult.Yes; Close(); };
                    secondaryButton.Text = "Hayır";
                    secondaryButton.Tag = "visible";
                    secondaryButton.Click += (s, e) => { Result = DialogResult.No; Close(); };
                    break;
                case ModernMessageBoxButtons.YesNoCancel:
                    primaryButton.Text = "Evet";
                    primaryButton.Tag = "visible";
                    primaryButton.Click += (s, e) => { Result = DialogResult.Yes; Close(); };
                    secondaryButton.Text = "Hayır";
                    secondaryButton.Tag = "visible";
                    secondaryButton.Click += (s, e) => { Result = DialogResult.No; Close(); };
                    tertiaryButton.Text = "İptal";
                    tertiaryButton.Tag = "visible";
                    tertiaryButton.Click += (s, e) => { Result = DialogResult.Cancel; Close(); };
                    break;
            }

            // Butonları akıllı pozisyonlandırmak için
            RepositionButtons();
        }

        /// <summary>
        /// Information and Success share the Asterisk sound; an icon value outside these cases
        /// plays no sound.
        /// </summary>
        private void PlaySound(ModernMessageBoxIcon icon)
        {
            switch (icon)
            {
                case ModernMessageBoxIcon.Information:
                case ModernMessageBoxIcon.Success:
                    System.Media.SystemSounds.Asterisk.Play();
                    break;
                case ModernMessageBoxIcon.Warning:
                    System.Media.SystemSounds.Exclamation.Play();
                    break;
                case ModernMessageBoxIcon.Error:
                    System.Media.SystemSounds.Hand.Play();
                    break;
                case ModernMessageBoxIcon.Question:
                    System.Media.SystemSounds.Question.Play();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the RichTextBox from MessageText, which is read from the label, so the message
        /// must be set before this is called. Each highlight is appended after a space, using its
        /// own color and style.
        /// </summary>
        public void ApplyHighlights((string text, Color? color, FontStyle? style)[] highlights)
        {
            // Label'ı gizle, RichTextBox'ı göster
            messageLabel.Visible = false;
            messageRichTextBox.Visible = true;

            // RichTextBox'a mesajı ekle
            messageRichTextBox.Clear();
            // The selection color and font set before each AppendText apply to the text being
            // appended. For example, message "Saved:" with highlight ("A1", Red, Bold) gives
            // "Saved: A1 ", with "A1" and its trailing space in red bold.
            messageRichTextBox.SelectionColor = textColor;
            messageRichTextBox.SelectionFont = new Font("Segoe UI", 10F, FontStyle.Regular);
            messageRichTextBox.AppendText(this.MessageText + " ");

            // Her highlight'a özel format uygula
            foreach (var highlight in highlights)
            {
                // A null color falls back to the normal text color. A null style becomes
                // FontStyle.Regular through GetValueOrDefault, because that enum's zero value is
                // Regular.
                messageRichTextBox.SelectionColor = highlight.color != null ? highlight.color.GetValueOrDefault() : textColor;
                messageRichTextBox.SelectionFont = new Font("Segoe UI", 10F, highlight.style.GetValueOrDefault());
                messageRichTextBox.AppendText(highlight.text + " ");
            }

            // Cursorı root'ta bırak
            messageRichTextBox.SelectionStart = 0;
            messageRichTextBox.SelectionLength = 0;
        }

        /// <summary>
        /// Creates a new dialog for each call and disposes it on return; the Disposed handler from
        /// SetIcon then frees the icon bitmap. The message must be set before ApplyHighlights runs,
        /// because that method reads it.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string title,
            ModernMessageBoxButtons buttons, ModernMessageBoxIcon icon,
            (string text, Color? color, FontStyle? style)[] highlights = null)
        {
            using (var msgBox = new ModernMessageBox())
            {
                msgBox.titleLabel.Text = title;
                msgBox.MessageText = message;
                msgBox.SetIcon(icon);
                msgBox.SetButtons(buttons);
                msgBox.PlaySound(icon);

                // Highlight varsa uygula, yoksa normal label kullan
                if (highlights != null)
                {
                    msgBox.ApplyHighlights(highlights);
                }
                else
                {
                    // Normal label göster
                    msgBox.messageLabel.Visible = true;
                    msgBox.messageRichTextBox.Visible = false;
                }

                // Owner ayarları ve dialog gösterme
                msgBox.SetOwnerAndPosition(owner);
                var dialogResult = owner != null ? msgBox.ShowDialog(owner) : msgBox.ShowDialog();
                // The click and Escape handlers close the form without setting its DialogResult
                // property, so the recorded Result takes priority. The return value of ShowDialog
                // is used only when the form was closed some other way.
                return msgBox.Result != DialogResult.None ? msgBox.Result : dialogResult;
            }
        }

        /// <summary>
        /// Passes a null owner, so the dialog is centered on the screen and shown without an owner.
        /// </summary>
        public static DialogResult Show(string message, string title = "Bilgi", ModernMessageBoxButtons buttons = ModernMessageBoxButtons.OK, ModernMessageBoxIcon icon = ModernMessageBoxIcon.Information,
            (string text, Color? color, FontStyle? style)[] highlights = null)
        {
            return Show(null, message, title, buttons, icon, highlights);
        }

        /// <summary>
        /// Centers the dialog on a Form owner and keeps it inside that screen's working area. For
        /// example, an owner at Left 100 and Width 800 has its center at x 500, which puts a
        /// 450-wide dialog at x 275 before clamping. An owner that is not a Form, or null, gives
        /// screen centering.
        /// </summary>
        private void SetOwnerAndPosition(IWin32Window owner)
        {
            if (owner is Form ownerForm)
            {
                // Parent pencereyi ortala
                var screen = Screen.FromControl(ownerForm);
                int x = ownerForm.Left + (ownerForm.Width / 2);
                int y = ownerForm.Top + (ownerForm.Height / 2);

                // Dialog'u parent'ın ortasına yerleştir
                int dialogX = x - (this.Width / 2);
                int dialogY = y - (this.Height / 2);

                // Ekran sınırları kontrolü
                dialogX = Math.Max(dialogX, screen.WorkingArea.Left);
                dialogY = Math.Max(dialogY, screen.WorkingArea.Top);
                // The Min checks run after the Max checks, so if the dialog is larger than the
                // working area the right and bottom limits win.
                dialogX = Math.Min(dialogX, screen.WorkingArea.Right - this.Width);
                dialogY = Math.Min(dialogY, screen.WorkingArea.Bottom - this.Height);

                // Manual placement overrides the CenterParent start position set in
                // InitializeComponent; without it the Location set here would be ignored.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(dialogX, dialogY);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Escape records Cancel and closes the dialog for every button set, including OK only.
        /// Returning true marks the key as handled so it is not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Result = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Public property for setting message
        public string MessageText
        {
            // The message is kept in the label even when the RichTextBox is showing, so
            // ApplyHighlights can rebuild from it.
            get => messageLabel.Text;
            set => messageLabel.Text = value;
        }

        // RichTextBox'a erişim için public property
        public RichTextBox MessageRichTextBox => messageRichTextBox;
        /// <summary>
        /// Exposes the label, as the property above exposes the RichTextBox, so callers can change
        /// either control after creating the dialog.
        /// </summary>
        public Label MessageLabel => messageLabel;
    }
}
