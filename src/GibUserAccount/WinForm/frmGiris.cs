/*
 * Drives a smart-card login and the opening or closing of a firm's user accounts. Choosing a
 * terminal reads that card's certificate into the static certInfo without a PIN. Logging in opens
 * a card session with the PIN, keeps the trimmed firm key and loads the firm's activations into
 * the grid. The open and close buttons set the shared IsOpenAndCloseActivation.IsOpen flag and
 * pass the checked rows to SendCheckedAsync, which builds, signs, sends and reports one envelope
 * per row; the list is then reloaded. The card session is closed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GibUserAccount.WinForm.Classes;
using GibUserAccount.WinForm.Classes.Business;
using GibUserAccount.WinForm.Classes.Constants;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Classes.RequestModels;
using GibUserAccount.WinForm.Classes.RequestModels.Dtos;
using GibUserAccount.WinForm.Tools;
using ModernUI;
using Net.Pkcs11Interop.Common;
using Newtonsoft.Json;

namespace GibUserAccount.WinForm
{
    /// <summary>
    /// Giriş formu: kart terminalini seçtirir, sertifikayı PIN'siz okur, firma anahtarı ile
    /// PIN'e göre kart oturumunu açar; sonra firmanın hizmet aktivasyonlarını listeler ve
    /// işaretlenenlerin kullanıcı hesaplarını açar ya da kapatır.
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
        private Button queryButton;
        private Button openButton;
        private Button closeButton;
        private DataGridView activationGrid;
        /// <summary>
        /// Set only after the card session has opened. LoadActivations and SendChecked use this
        /// value rather than the text box, so editing the key box after login changes nothing until
        /// the next login.
        /// </summary>
        private string loggedInKey;

        public frmGiris()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Open and close start disabled, and only a successful LoadActivations enables them, so
        /// SendChecked always finds a bound list. The PK/GB column turns the bool IsPostaKutusu
        /// into "PK" or "GB". Committing on CurrentCellDirtyStateChanged writes a checkbox click
        /// into the row's IsChecked at once, without waiting for the cell to lose focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.terminalComboBox = new ComboBox();
            this.certNameLabel = new Label();
            this.certTcknVknLabel = new Label();
            this.certDateLabel = new Label();
            this.keyTextBox = new TextBox();
            this.pinTextBox = new TextBox();
            this.loginButton = new Button();
            this.queryButton = new Button();
            this.openButton = new Button();
            this.closeButton = new Button();
            this.activationGrid = new DataGridView();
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
            // e-Fatura application status, open and close
            // 
            this.queryButton.Text = "e-Fatura Başvuru Sorgula";
            this.queryButton.Location = new Point(15, 165);
            this.queryButton.Size = new Size(200, 28);
            this.queryButton.Click += new EventHandler(QueryButton_Click);
            this.openButton.Text = "Seçilenleri Aç";
            this.openButton.Location = new Point(385, 165);
            this.openButton.Size = new Size(175, 28);
            this.openButton.Enabled = false;
            this.openButton.Click += (s, e) => SendChecked(true);
            this.closeButton.Text = "Seçilenleri Kapat";
            this.closeButton.Location = new Point(570, 165);
            this.closeButton.Size = new Size(175, 28);
            this.closeButton.Enabled = false;
            this.closeButton.Click += (s, e) => SendChecked(false);
            // 
            // Activations
            // 
            this.activationGrid.Location = new Point(15, 205);
            this.activationGrid.Size = new Size(730, 340);
            this.activationGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.activationGrid.AutoGenerateColumns = false;
            this.activationGrid.AllowUserToAddRows = false;
            this.activationGrid.RowHeadersVisible = false;
            this.activationGrid.BackgroundColor = Color.White;
            this.activationGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsChecked", HeaderText = "", Width = 30 });
            this.activationGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "HizmetLisansAd", HeaderText = "Hizmet", ReadOnly = true, Width = 100 });
            this.activationGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "MailAdres", HeaderText = "Etiket", ReadOnly = true, Width = 260 });
            this.activationGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "IsPostaKutusu", HeaderText = "PK/GB", ReadOnly = true, Width = 60 });
            this.activationGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AktivasyonDurumAd", HeaderText = "Durum", ReadOnly = true, Width = 120 });
            this.activationGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AktivasyonTarihi", HeaderText = "Tarih", ReadOnly = true, Width = 140 });
            this.activationGrid.CellFormatting += (s, e) =>
            {
                if (e.ColumnIndex == 3 && e.Value is bool isPostaKutusu) { e.Value = isPostaKutusu ? "PK" : "GB"; e.FormattingApplied = true; }
            };
            this.activationGrid.CurrentCellDirtyStateChanged += (s, e) => this.activationGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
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
            this.Controls.Add(this.queryButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.activationGrid);
            this.Load += new EventHandler(FrmGiris_Load);
            this.FormClosed += (s, e) => SmartCardManager.CloseSession();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These caption labels are added straight to Controls and are not kept in fields.
        /// </summary>
        private static Label NewLabel(string text, int x, int y)
        {
            return new Label { Text = text, Location = new Point(x, y), AutoSize = true };
        }

        private void FrmGiris_Load(object sender, EventArgs e)
        {
            try
            {
                // The items are terminal name strings, which the selection handler casts back.
                // Adding items selects none, so no certificate is read until the user picks a
                // terminal.
                this.terminalComboBox.Items.AddRange(SmartCardManager.GetTerminals().ToArray<object>());
                if (this.terminalComboBox.Items.Count == 0)
                    ModernMessageBox.Show(this, "Takılı kart bulunamadı.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // If listing the terminals throws, nothing has been added and the combo box stays
                // empty.
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
        }

        private void TerminalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // certInfo is static, so SendCheckedAsync and the signer read whichever
                // certificate was chosen here last.
                certInfo = SmartCardManager.GetCertificateInfoWithoutPin((string)this.terminalComboBox.SelectedItem);
                this.certNameLabel.Text = "Ad Soyad / Unvan: " + certInfo.Subject;
                this.certTcknVknLabel.Text = "TCKN/VKN: " + certInfo.TcknVkn;
                this.certDateLabel.Text = "Geçerlilik: " + certInfo.CertStartDate.ToString("dd.MM.yyyy") + " - " + certInfo.CertEndDate.ToString("dd.MM.yyyy");
            }
            catch (Exception ex)
            {
                // Cleared so that login and query refuse to run, rather than using the previous
                // terminal's certificate.
                certInfo = null;
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
        }

        private async void LoginButton_Click(object sender, EventArgs e)
        {
            // The key must contain non-space text, but the PIN is only checked for emptiness, so a
            // PIN made of spaces still reaches the card.
            if (certInfo == null || string.IsNullOrWhiteSpace(this.keyTextBox.Text) || string.IsNullOrEmpty(this.pinTextBox.Text))
            {
                ModernMessageBox.Show(this, "Kart terminali, firma anahtarı ve PIN girilmelidir.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
                return;
            }
            // Disabled while awaiting, so a second click cannot start a parallel login.
            this.loginButton.Enabled = false;
            try
            {
                await SmartCardManager.OpenSmartCardSession(certInfo.SlotName, this.pinTextBox.Text);
                // Stored only once the PIN has been accepted; a failed login leaves any earlier
                // key in place.
                this.loggedInKey = this.keyTextBox.Text.Trim();
                await LoadActivations();
            }
            catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_PIN_INCORRECT || ex.RV == CKR.CKR_PIN_INVALID || ex.RV == CKR.CKR_PIN_LEN_RANGE)
            {
                // The three PIN-related return values give one short message. Any other PKCS#11
                // error falls through to the general catch, which shows its own text.
                ModernMessageBox.Show(this, "PIN hatalı.", "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ModernMessageBox.Show(this, ex.Message, "Hata", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Error);
            }
            finally
            {
                // Re-enabled whatever the outcome, including a refused key shown by
                // LoadActivations.
                this.loginButton.Enabled = true;
            }
        }

        /// <summary>
        /// The firm's service activations for the logged-in key; a refused key shows the API's
        /// message.
        /// </summary>
        private async Task LoadActivations()
        {
            var response = await HttpClientTool.HttpPostRequest<DataResult<List<FirmaHizmetAktivasyonItemDto>>>("FirmaHizmet/FirmaHizmetAktivasyonList", JsonConvert.SerializeObject(new { key = this.loggedInKey }));
            // There are two levels of status: the outer one from the HTTP call and the inner one
            // from the API. If the outer status is false, its message is shown. If the outer is
            // true and the inner false, the API's message is shown, for example for a refused key.
            // Only when both are true is message null and the list bound.
            string message = !response.status ? response.message : !response.data.status ? response.data.message : null;
            if (message != null)
            {
                ModernMessageBox.Show(this, message, "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
                // Returns leaving the grid and the buttons as they were, so after a failed reload
                // the buttons can stay disabled.
                return;
            }
            // The grid edits these same DTO objects, so a checkbox sets IsChecked on the list that
            // SendChecked later reads back through DataSource.
            this.activationGrid.DataSource = response.data.data;
            this.openButton.Enabled = this.closeButton.Enabled = true;
        }

        private async void SendChecked(bool isOpen)
        {
            // Ends any edit still pending in the current cell, so the user's last checkbox click
            // is counted.
            this.activationGrid.EndEdit();
            // The cast holds because LoadActivations binds a List of this type.
            var rows = ((List<FirmaHizmetAktivasyonItemDto>)this.activationGrid.DataSource).Where(r => r.IsChecked).ToList();
            if (rows.Count == 0)
            {
                ModernMessageBox.Show(this, "Lütfen en az bir hizmet seçiniz.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
                return;
            }
            // Both buttons stay disabled until the reload at the end succeeds.
            this.openButton.Enabled = this.closeButton.Enabled = false;
            // SendCheckedAsync takes the direction from this static flag, not from an argument.
            IsOpenAndCloseActivation.IsOpen = isOpen;
            var (request, report) = await SendCheckedAsync(rows, this.loggedInKey);

            // For example, with 3 checked rows where one fails, the first line reads "Hesap açma:
            // 2 başarılı, 1 başarısız.".
            var summary = new StringBuilder((isOpen ? "Hesap açma" : "Hesap kapatma") + ": " + request.FirmaHizmetAktivasyonRequestDtoList.Count(r => r.IsSuccess) + " başarılı, " + request.FirmaHizmetAktivasyonRequestDtoList.Count(r => !r.IsSuccess) + " başarısız.\n");
            // Index i pairs each row with its result, because SendCheckedAsync adds exactly one
            // result per row, in row order.
            for (int i = 0; i < rows.Count; i++)
                if (!request.FirmaHizmetAktivasyonRequestDtoList[i].IsSuccess)
                    summary.Append("\n" + rows[i].HizmetLisansAd + " " + rows[i].MailAdres + ": " + request.FirmaHizmetAktivasyonRequestDtoList[i].ResultMessage);
            // Shows the API's own message when the report call got through; otherwise it shows the
            // transport message.
            summary.Append("\n\n" + (report.status ? report.data?.message : report.message));
            ModernMessageBox.Show(this, summary.ToString(), "Sonuç", ModernMessageBoxButtons.OK,
                request.FirmaHizmetAktivasyonRequestDtoList.All(r => r.IsSuccess) ? ModernMessageBoxIcon.Success : ModernMessageBoxIcon.Warning);
            // The reload gives fresh DTOs, so statuses are updated, all checkboxes are cleared and
            // the buttons are enabled again.
            await LoadActivations();
        }

        /// <summary>
        /// For each row, one signed PROCESSUSERACCOUNT (IsOpenAndCloseActivation.IsOpen) or
        /// CANCELUSERACCOUNT envelope is sent to the integration service; then every result is
        /// reported to the firm's API in one request.
        /// </summary>
        internal static async Task<(FirmaHizmetAktivasyonRequest request, DataResult<DataResult> report)> SendCheckedAsync(List<FirmaHizmetAktivasyonItemDto> rows, string key)
        {
            // Read once, so every row in this batch goes the same way even if the flag changes
            // during the awaits.
            bool isOpen = IsOpenAndCloseActivation.IsOpen;
            var request = new FirmaHizmetAktivasyonRequest { Key = key };
            foreach (var row in rows)
            {
                // A new id for each row. It names the envelope, the zip entry and the integration
                // call, and it is returned in the result so the sent envelope can be matched
                // later.
                var envelopeId = Guid.NewGuid();
                // Filled before the try block, so a row that fails is still reported with its
                // identity.
                var result = new FirmaHizmetAktivasyonRequestDto
                {
                    FirmaHizmetId = row.Id, HizmetLisansId = row.HizmetLisansId, MailAdres = row.MailAdres,
                    IsPostaKutusu = row.IsPostaKutusu, EnvelopeId = envelopeId
                };
                // Any exception raised while looking up, building, signing, zipping or sending
                // marks only this row as failed, and the loop goes on.
                try
                {
                    // First throws when no option code matches the row's license id, and that row
                    // fails with the exception's message.
                    var option = UserOptionCodeConstant.GetUserOptionCodes().First(o => o.HizmetLisansId == row.HizmetLisansId);
                    // MailAdres goes to exactly one of PostaKutusu or GondericiBirim, depending on
                    // IsPostaKutusu.
                    var user = new UserAccountDto
                    {
                        Unvan = certInfo.Subject,
                        Ad = X500NameHelper.GetGivenName(certInfo.Certificate),
                        Soyad = X500NameHelper.GetSurname(certInfo.Certificate),
                        VknTckn = certInfo.TcknVkn,
                        CertificateAttribute = certInfo.Certificate,
                        UserOptionCode = option.UserOptionCode,
                        PostaKutusu = row.IsPostaKutusu ? row.MailAdres : null,
                        GondericiBirim = row.IsPostaKutusu ? null : row.MailAdres
                    };
                    var document = isOpen ? XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateProcessUserXml(user))
                                          : XmlTool.ProcessAccountToXmlDocument(UserEnvelopeProcess.CreateCancelUserXml(user));
                    var envelope = UserEnvelopeProcess.CreateUserEnvelopeXml(new CreateXmlEnvelopeDto
                    {
                        UserOptionCode = option.UserOptionCode, IsAcma = isOpen, EnvelopeId = envelopeId.ToString(), PartyIdentiferValue = option.PartyIdentifierValue
                    });
                    var signed = await new SignerManager().SignCounterForUser(envelope, document, isOpen, key);
                    // A refused signature is turned into an exception so that the catch block
                    // records its message as the row's result.
                    if (!signed.status)
                        throw new InvalidOperationException(signed.message);
                    // The signed XML is zipped as UTF-8 into a single entry named after the
                    // envelope id, then base64-encoded. The same string is kept in the result, so
                    // the API receives the bytes that were sent.
                    result.AktivasyonFileZipBase64 = Convert.ToBase64String(ZipTool.CreateToByte(Encoding.UTF8.GetBytes(signed.data.OuterXml), envelopeId + ".xml"));
                    var userAccount = new GibService.UserAccountDto { SignedXmlByteArrayZip = result.AktivasyonFileZipBase64 };
                    // The integration client call is synchronous, so it runs on the thread pool to
                    // keep the UI thread free.
                    var response = await Task.Run(() => HttpClientTool.GetGibClient().SendUserAccountXml(userAccount, envelopeId.ToString()));
                    result.IsSuccess = response.IsSuccess;
                    result.ResultMessage = response.Message;
                }
                catch (Exception ex)
                {
                    result.IsSuccess = false;
                    result.ResultMessage = ex.Message;
                }
                // Stamped with local time for successes and failures alike.
                result.AktivasyonDate = DateTime.Now;
                request.FirmaHizmetAktivasyonRequestDtoList.Add(result);
            }
            // Sent once, with all results, even when every row failed. An exception here is not
            // caught, so it reaches the caller.
            var report = await HttpClientTool.HttpPostRequest<DataResult>("FirmaHizmet/FirmaHizmetAktivasyon", JsonConvert.SerializeObject(request));
            return (request, report);
        }

        /// <summary>
        /// Needs only the certificate chosen from the terminal, not a login.
        /// </summary>
        private async void QueryButton_Click(object sender, EventArgs e)
        {
            if (certInfo == null)
            {
                ModernMessageBox.Show(this, "Önce kart terminalini seçiniz.", "Bilgi", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
                return;
            }
            var result = await EFaturaService.ApplicationQueryAsync(certInfo.TcknVkn);
            // A null result means no application data could be obtained for this TCKN/VKN.
            if (result == null)
                ModernMessageBox.Show(this, certInfo.TcknVkn + " için e-Fatura başvuru bilgisi alınamadı.", "e-Fatura Başvuru", ModernMessageBoxButtons.OK, ModernMessageBoxIcon.Warning);
            else
                ModernMessageBox.Show(this, "Mesaj: " + result.MSG + "\nDurum: " + result.STATUS + "\nBaşvuru Tipi: " + result.BasvuruTipi + "\nBaşarılı: " + (result.SUCCESS ? "Evet" : "Hayır"),
                    "e-Fatura Başvuru", ModernMessageBoxButtons.OK, result.SUCCESS ? ModernMessageBoxIcon.Success : ModernMessageBoxIcon.Information);
        }
    }
}
