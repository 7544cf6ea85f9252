using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GibUserAccount.WinForm.Tools;
using ModernUI;
using Net.Pkcs11Interop.Common;

namespace GibUserAccount.WinForm
{
    /// <summary>
    /// Giriş formu: kart terminalini seçtirir, sertifikayı PIN'siz okur ve firma anahtarı ile
    /// PIN'e göre kart oturumunu açar.
    /// </summary>
    public class frmGiris : Form
    {
        /// <summary>
        /// The certificate of the chosen terminal, read without a PIN. SignerManager reads its key
        /// algorithm.
        /// </summary>
        public static SmartCardManager.CertificateInfo certInfo;

        private ComboBox terminalComboBox;
        private Label certNameLabel;
        private Label certTcknVknLabel;
        private Label certDateLabel;
        private TextBox keyTextBox;
        private TextBox pinTextBox;
        private Button loginButton;

        public frmGiris()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.terminalComboBox = new ComboBox();
            this.certNameLabel = new Label();
            this.certTcknVknLabel = new Label();
            this.certDateLabel = new Label();
            this.keyTextBox = new TextBox();
            this.pinTextBox = new TextBox();
            this.loginButton = new Button();
            this.SuspendLayout();
            // 
            // frmGiris
            // 
            this.Text = "GİB Kullanıcı Hesabı Açma / Kapatma";
            this.ClientSize = new Size(760, 560);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Font = new Font("Segoe UI", 9F);
            // 
            // Terminal
            // 
            this.Controls.Add(NewLabel("Kart Terminali", 15, 18));
            this.terminalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.terminalComboBox.Location = new Point(130, 15);
            this.terminalComboBox.Size = new Size(615, 24);
            this.terminalComboBox.SelectedIndexChanged += new EventHandler(TerminalComboBox_SelectedIndexChanged);
            // 
            // Certificate
            // 
            this.certNameLabel.Location = new Point(15, 50);
            this.certNameLabel.Size = new Size(730, 20);
            this.certTcknVknLabel.Location = new Point(15, 72);
            this.certTcknVknLabel.Size = new Size(730, 20);
            this.certDateLabel.Location = new Point(15, 94);
            this.certDateLabel.Size = new Size(730, 20);
            // 
            // Key, PIN and login
            // 
            this.Controls.Add(NewLabel("Firma Anahtarı", 15, 128));
            this.keyTextBox.Location = new Point(130, 125);
            this.keyTextBox.Size = new Size(250, 24);
            this.Controls.Add(NewLabel("PIN", 395, 128));
            this.pinTextBox.Location = new Point(430, 125);
            this.pinTextBox.Size = new Size(120, 24);
            this.pinTextBox.PasswordChar = '*';
            this.loginButton.Text = "Giriş";
            this.loginButton.Location = new Point(565, 123);
            this.loginButton.Size = new Size(180, 28);
            this.loginButton.Click += new EventHandler(LoginButton_Click);
            // 
            // Controls
            // 
            this.Controls.Add(this.terminalComboBox);
            this.Controls.Add(this.certNameLabel);
            this.Controls.Add(this.certTcknVknLabel);
            this.Controls.Add(this.certDateLabel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.pinTextBox);
            this.Controls.Add(this.loginButton);
            this.Load += new EventHandler(FrmGiris_Load);
            this.FormClosed += (s, e) => SmartCardManager.CloseSession();
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string text, int x, int y)
        {
            return new Label { Text = text, Location = new Point(x, y), AutoSize = true };
        }

        private void FrmGiris_Load(object sender, EventArgs e)
        {
            try
            {
                this.terminalComboBox.Items.AddRange(SmartCardManager.GetTerminals().ToArray<object>());
                if (this.terminalComboBox.Items.Count == 0)
                    ModernMessageBox.Show(this, "Takılı kart bulunamadı.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
        }

        private void TerminalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                certInfo = SmartCardManager.GetCertificateInfoWithoutPin((string)this.terminalComboBox.SelectedItem);
                this.certNameLabel.Text = "Ad Soyad / Unvan: " + certInfo.Subject;
                this.certTcknVknLabel.Text = "TCKN/VKN: " + certInfo.TcknVkn;
                this.certDateLabel.Text = "Geçerlilik: " + certInfo.CertStartDate.ToString("dd.MM.yyyy") + " - " + certInfo.CertEndDate.ToString("dd.MM.yyyy");
            }
            catch (Exception ex)
            {
                certInfo = null;
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
        }

        private async void LoginButton_Click(object sender, EventArgs e)
        {
            if (certInfo == null || string.IsNullOrWhiteSpace(this.keyTextBox.Text) || string.IsNullOrEmpty(this.pinTextBox.Text))
            {
                ModernMessageBox.Show(this, "Kart terminali, firma anahtarı ve PIN girilmelidir.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
                return;
            }
            this.loginButton.Enabled = false;
            try
            {
                await SmartCardManager.OpenSmartCardSession(certInfo.SlotName, this.pinTextBox.Text);
                ModernMessageBox.Show(this, "Kart oturumu açıldı.", "Giriş", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Success);
            }
            catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_PIN_INCORRECT || ex.RV == CKR.CKR_PIN_INVALID || ex.RV == CKR.CKR_PIN_LEN_RANGE)
            {
                ModernMessageBox.Show(this, "PIN hatalı.", "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
            finally
            {
                this.loginButton.Enabled = true;
            }
        }
    }
}
