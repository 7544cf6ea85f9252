/*
 * Lets the WinForms app start only when the 32-bit registry view reports .NET Framework 4.7.2 or
 * later through its Release value. Otherwise the user may download the offline installer into the
 * temp folder, with a progress window kept alive by pumping messages. InstallFramework then runs
 * the installer elevated and silently, and judges success by its exit code. A successful install
 * launches a fresh copy of the app, and every outcome of a failed check ends Main without opening
 * frmGiris.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;

namespace GibUserAccount.WinForm
{
    static class Program
    {
        // .NET Framework 4.7.2 Release numarası: 461808
        private const string NET_FRAMEWORK_472_RELEASE = "461808";
        private const string DOWNLOAD_URL = "https://download.microsoft.com/download/f/3/a/f3a6af84-da23-40a5-8d1c-49cc10c8e76f/NDP472-KB4054530-x86-x64-AllOS-ENU.exe";
        private const string INSTALLER_NAME = "NDP472-KB4054530-x86-x64-AllOS-ENU.exe";

        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window or message box is created, which is why
            // they precede the framework check's dialogs.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // .NET Framework 4.7.2 kontrolü
            if (!IsNetFramework472OrLaterInstalled())
            {
                DialogResult result = MessageBox.Show(
                    "Bu uygulama .NET Framework 4.7.2 gerektirir ancak sisteminizde yüklü değil.\n\n" +
                    "Şimdi indirip yüklemek ister misiniz?\n\n" +
                    "Not: Yükleme işlemi yönetici yetkileri gerektirir ve yaklaşık 60MB indirilecek.",
                    "Gerekli Bileşen Eksik",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (DownloadAndInstallFramework())
                    {
                        MessageBox.Show(
                            "Yükleme tamamlandı. Uygulama yeniden başlatılacak.",
                            "Yükleme Tamamlandı",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        RestartApplication();
                    }
                    else
                    {
                        MessageBox.Show(
                            "Yükleme başarısız oldu. Lütfen manuel olarak .NET Framework 4.7.2'yi yükleyin.",
                            "Yükleme Hatası",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(
                        "Uygulama .NET Framework 4.7.2 olmadan çalışamaz. Çıkılıyor...",
                        "Gerekli Bileşen",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                // Also reached after a successful install: the relaunched copy repeats the check,
                // and this instance ends without showing frmGiris.
                return;
            }

            // Normal uygulama başlatma
            Application.Run(new frmGiris());
        }

        /// <summary>
        /// Registry üzerinden .NET Framework 4.7.2 kontrolü yapar
        /// </summary>
        private static bool IsNetFramework472OrLaterInstalled()
        {
            try
            {
                // Registry32 reads the 32-bit view whatever the process bitness; OpenSubKey
                // returns null for a missing key, and a using block accepts a null resource.
                using (var ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(
                    Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry32)
                    .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
                {
                    if (ndpKey != null)
                    {
                        object releaseValue = ndpKey.GetValue("Release");
                        if (releaseValue != null)
                        {
                            // Release is stored as a DWORD, which unboxes to int; any other value
                            // type throws InvalidCastException and the catch makes the result
                            // false. For example, 470000 passes against 461808 while 460000 fails.
                            int releaseKey = (int)releaseValue;
                            int requiredRelease = int.Parse(NET_FRAMEWORK_472_RELEASE);
                            return releaseKey >= requiredRelease;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Registry okuma hatası: {ex.Message}");
            }

            // A missing key, a missing Release value and a registry error all land here and count
            // as not installed.
            return false;
        }

        /// <summary>
        /// .NET Framework 4.7.2 indirir ve yükler
        /// </summary>
        private static bool DownloadAndInstallFramework()
        {
            try
            {
                // Geçici klasör yolu
                string tempPath = Path.GetTempPath();
                // The file name is fixed, so a copy left by an earlier attempt is deleted first; a
                // locked file makes Delete throw into the catch below.
                string installerPath = Path.Combine(tempPath, INSTALLER_NAME);

                // Eğer daha önce indirilmişse sil
                if (File.Exists(installerPath))
                {
                    File.Delete(installerPath);
                }

                // İndirme ilerleme formu göster
                using (var progressForm = new DownloadProgressForm())
                {
                    // No message loop runs yet, so after the modeless Show, DoEvents lets the form
                    // paint before the download begins.
                    progressForm.Show();
                    Application.DoEvents();

                    // İndirme işlemi
                    using (var webClient = new WebClient())
                    {
                        bool downloadCompleted = false;
                        Exception downloadError = null;

                        webClient.DownloadProgressChanged += (s, e) =>
                        {
                            // Dividing by 1024 twice in integer arithmetic truncates to whole
                            // megabytes: 15,728,640 of 62,914,560 bytes shows as 15 MB / 60 MB,
                            // and an unknown length of -1 shows as 0 MB.
                            progressForm.UpdateProgress(e.ProgressPercentage, 
                                $"İndiriliyor... %{e.ProgressPercentage} ({e.BytesReceived / 1024 / 1024} MB / {e.TotalBytesToReceive / 1024 / 1024} MB)");
                        };

                        webClient.DownloadFileCompleted += (s, e) =>
                        {
                            downloadError = e.Error;
                            downloadCompleted = true;
                        };

                        webClient.DownloadFileAsync(new Uri(DOWNLOAD_URL), installerPath);

                        // İndirme tamamlanana kadar bekle
                        while (!downloadCompleted)
                        {
                            // The loop runs on the UI thread until the completion handler sets the
                            // flag; DoEvents keeps the window and its progress updates responsive,
                            // and the 100 ms sleep keeps the wait from spinning.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                        }

                        if (downloadError != null)
                        {
                            // Rethrowing sends the failure to the outer catch, which shows it and
                            // returns false; a partial file stays until the next attempt deletes
                            // it.
                            throw downloadError;
                        }
                    }

                    progressForm.UpdateProgress(100, "İndirme tamamlandı. Yükleme başlatılıyor...");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                }

                // Yükleme işlemi
                return InstallFramework(installerPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    $"İndirme sırasında hata: {ex.Message}",
                    "Hata",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// İndirilen .NET Framework yükleyicisini çalıştırır
        /// </summary>
        private static bool InstallFramework(string installerPath)
        {
            try
            {
                // runas raises the elevation prompt only when UseShellExecute is true; declining
                // the prompt makes Process.Start throw, and the catch below reports that as a
                // failure.
                var startInfo = new ProcessStartInfo
                {
                    FileName = installerPath,
                    Arguments = "/quiet /norestart", // Sessiz kurulum, yeniden başlatma yok
                    UseShellExecute = true,
                    Verb = "runas" // Yönetici yetkisi ile çalıştır
                };

                using (var process = Process.Start(startInfo))
                {
                    // Blocks the UI thread, with no message pumping, until the installer exits, so
                    // ExitCode is read only after the process ends.
                    process.WaitForExit();

                    // Temizlik: İndirilen dosyayı sil
                    try
                    {
                        // The installer is removed whatever the result, and a failed delete is
                        // swallowed so it cannot hide the exit code check.
                        File.Delete(installerPath);
                    }
                    catch { }

                    // Exit code 0: Başarılı
                    // Exit code 1641 veya 3010: Başarılı ama yeniden başlatma gerekli
                    if (process.ExitCode == 0 || process.ExitCode == 1641 || process.ExitCode == 3010)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(
                            $"Yükleme hatası. Exit code: {process.ExitCode}",
                            "Yükleme Hatası",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    $"Yükleme sırasında hata: {ex.Message}",
                    "Hata",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Uygulamayı yeniden başlatır
        /// </summary>
        private static void RestartApplication()
        {
            try
            {
                // The new instance starts before this one exits; with no message loop running,
                // Main simply returns afterward.
                Process.Start(Application.ExecutablePath);
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    $"Uygulama yeniden başlatılırken hata: {ex.Message}",
                    "Hata",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
