/*
 * Builds a fixed, centred window with no control box that shows an image, a status line and a
 * progress bar; UpdateProgress replaces both bar value and text in one call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GibUserAccount.WinForm
{
    /// <summary>
    /// Shows the progress of the .NET Framework download that Program starts; it has no buttons
    /// and closes when Program disposes it.
    /// </summary>
    public class DownloadProgressForm : Form
    {
        private PictureBox pictureBox;
        private Label statusLabel;
        private ProgressBar progressBar;

        public DownloadProgressForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.statusLabel = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // DownloadProgressForm
            // 
            this.Text = ".NET Framework 4.7.2 İndiriliyor";
            this.ClientSize = new Size(420, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.BackColor = Color.White;
            // 
            // Picture
            // 
            this.pictureBox.Image = Properties.Resources.indir;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.Location = new Point(15, 15);
            this.pictureBox.Size = new Size(64, 64);
            // 
            // Status Label
            // 
            this.statusLabel.Font = new Font("Segoe UI", 9F);
            this.statusLabel.Location = new Point(95, 15);
            this.statusLabel.Size = new Size(310, 35);
            this.statusLabel.Text = "İndirme başlatılıyor...";
            // 
            // Progress Bar
            // 
            this.progressBar.Location = new Point(95, 55);
            this.progressBar.Size = new Size(310, 24);
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
            // 
            // Controls
            // 
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.ResumeLayout(false);
        }

        public void UpdateProgress(int percent, string text)
        {
            // Must stay within 0 to 100, or ProgressBar throws.
            this.progressBar.Value = percent;
            this.statusLabel.Text = text;
        }
    }
}
