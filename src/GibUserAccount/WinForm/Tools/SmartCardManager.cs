/*
 * Wraps a PKCS#11 smart card driver so the application can list card slots, read the card's
 * certificate, and sign precomputed hashes with the card's private key. Every PKCS#11 call first
 * goes through EnsureLibraryLoaded, which finds the driver DLL on disk and loads it once for the
 * whole process. GetTerminals turns each slot that holds a token into a display string and records
 * which slot id that string stands for. ResolveSlotId later maps a string chosen in the UI back to
 * its slot id. OpenSmartCardSession logs in with the PIN and stores the session, key handle,
 * certificate and an IExternalSigner in static fields. GetSigner and GetCertificiate return those
 * stored values, and CloseSession clears all of them together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using GibUserAccount.WinForm.Tools.Xades;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace GibUserAccount.WinForm.Tools
{
    /// <summary>
    /// PKCS#11 (akisp11.dll) tabanli akilli kart yoneticisi.
    /// </summary>
    public class SmartCardManager
    {
        public static SmartCardManager mSCManager;
        /// <summary>
        /// Only EnsureLibraryLoaded takes this lock. Nothing else in the class uses it around the
        /// session fields.
        /// </summary>
        private static readonly object s_libGate = new object();

        // Yuklu kutuphane/oturum durumu
        private static Pkcs11InteropFactories s_factories;
        /// <summary>
        /// Stays null until a load succeeds. Nothing in the class sets it back to null, so the
        /// loaded library is reused for the rest of the process.
        /// </summary>
        private static IPkcs11Library s_library;
        /// <summary>
        /// This field and the next three are assigned together at the end of a successful
        /// OpenSmartCardSession and reset together by CloseSession.
        /// </summary>
        private static ISession s_session;
        private static IObjectHandle s_privateKeyHandle;
        private static X509Certificate2 s_certificate;
        private static IExternalSigner s_signer;

        // UI'de gorunen terminal string'leri -> slotId eslesmesi
        private static Dictionary<string, ulong> s_terminalToSlotId = new Dictionary<string, ulong>(
            StringComparer.Ordinal);

        #region Signing Abstraction

        /// <summary>
        /// XadesSigner'in kullanacagi ham imzalama arayuzu.
        /// hash zaten hesaplanmis olarak gelir, ExternalSigner sadece private key op yapar
        /// (DigestInfo wrap PKCS#11 mekanizmasi tarafindan yapilir ya da ECDSA raw).
        /// </summary>
        public interface IExternalSigner
        {
            /// <summary>
            /// Tells the caller which signature suite matches the card key. OpenSmartCardSession
            /// sets it to Rsa when the certificate has an RSA public key and to Ec otherwise.
            /// </summary>
            XmlSignatureSuite Suite { get; }
            X509Certificate2 Certificate { get; }
            /// <summary>
            /// Takes a hash the caller has already computed. The card never hashes the data itself;
            /// it only runs the private-key operation.
            /// </summary>
            byte[] SignHash(byte[] hash, HashAlgorithmName hashAlgorithm);
        }

        /// <summary>
        /// Signs through an ISession it does not own. CloseSession logs out and disposes that
        /// session, so an instance kept after that call is no longer tied to an open session.
        /// </summary>
        private sealed class Pkcs11ExternalSigner : IExternalSigner
        {
            private readonly ISession _session;
            private readonly IObjectHandle _privateKey;
            private readonly X509Certificate2 _cert;
            private readonly XmlSignatureSuite _suite;
            private readonly bool _isRsa;

            public Pkcs11ExternalSigner(ISession session, IObjectHandle pk, X509Certificate2 cert, XmlSignatureSuite suite)
            {
                _session = session;
                _privateKey = pk;
                _cert = cert;
                _suite = suite;
                // The key type is decided once, here. If the certificate has no RSA public key,
                // the key is treated as ECDSA, with no further check.
                using (var rsa = cert.GetRSAPublicKey())
                {
                    _isRsa = (rsa != null);
                }
            }

            public XmlSignatureSuite Suite { get { return _suite; } }
            public X509Certificate2 Certificate { get { return _cert; } }

            public byte[] SignHash(byte[] hash, HashAlgorithmName hashAlgorithm)
            {
                if (_isRsa)
                {
                    // RSA: DigestInfo sarmalanmis halini C_Sign'a ver.
                    byte[] digestInfo;
                    // Chooses the DigestInfo header from the hash algorithm name only. Nothing
                    // checks that the hash length matches the algorithm.
                    if (hashAlgorithm == HashAlgorithmName.SHA256)
                        digestInfo = BuildRsaPkcs1DigestInfoSha256(hash);
                    else if (hashAlgorithm == HashAlgorithmName.SHA384)
                        digestInfo = BuildRsaPkcs1DigestInfoSha384(hash);
                    else if (hashAlgorithm == HashAlgorithmName.SHA512)
                        digestInfo = BuildRsaPkcs1DigestInfoSha512(hash);
                    else
                        throw new NotSupportedException("Unsupported hash algorithm for RSA-PKCS1: " + hashAlgorithm.Name);

                    // CKM_RSA_PKCS applies PKCS#1 v1.5 padding to whatever data it is given but
                    // does not hash it. That is why the DigestInfo structure has to be built here
                    // first.
                    IMechanism mech = _session.Factories.MechanismFactory.Create(CKM.CKM_RSA_PKCS);
                    return _session.Sign(mech, _privateKey, digestInfo);
                }
                else
                {
                    // ECDSA: CKM_ECDSA DigestInfo olmadan sadece ham hash alir.
                    IMechanism mech = _session.Factories.MechanismFactory.Create(CKM.CKM_ECDSA);
                    // The raw hash is passed with no prefix. The signature is returned in whatever
                    // format the token produces for CKM_ECDSA.
                    return _session.Sign(mech, _privateKey, hash);
                }
            }

            /// <summary>
            /// The DigestInfo headers are fixed 19-byte tables, and the hash is appended directly
            /// after them. For example, a 32-byte SHA-256 hash becomes a 51-byte block (19 + 32).
            /// </summary>
            private static readonly byte[] s_sha256Prefix = new byte[] {
                0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05,
                0x00, 0x04, 0x20
            };
            private static readonly byte[] s_sha384Prefix = new byte[] {
                0x30, 0x41, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x02, 0x05,
                0x00, 0x04, 0x30
            };
            private static readonly byte[] s_sha512Prefix = new byte[] {
                0x30, 0x51, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x03, 0x05,
                0x00, 0x04, 0x40
            };

            private static byte[] BuildRsaPkcs1DigestInfoSha256(byte[] hash)
            {
                return Concat(s_sha256Prefix, hash);
            }

            private static byte[] BuildRsaPkcs1DigestInfoSha384(byte[] hash)
            {
                return Concat(s_sha384Prefix, hash);
            }

            private static byte[] BuildRsaPkcs1DigestInfoSha512(byte[] hash)
            {
                return Concat(s_sha512Prefix, hash);
            }

            /// <summary>
            /// Allocates one array of the combined length and copies `a` first, then `b`.
            /// </summary>
            private static byte[] Concat(byte[] a, byte[] b)
            {
                var result = new byte[a.Length + b.Length];
                Buffer.BlockCopy(a, 0, result, 0, a.Length);
                Buffer.BlockCopy(b, 0, result, a.Length, b.Length);
                return result;
            }
        }

        #endregion

        #region Public API

        /// <summary>
        /// Bagli AKIS slot'larini listeler. Geri donus metni UI tarafindan gorsel olarak
        /// kullanilacagindan "[slotId] Slot description - Token label" formatinda uretir.
        /// Internal map'e slotId da yazilir; OpenSmartCardSession bu listeyi okuyarak ilgili slot'u bulur.
        /// </summary>
        public static List<string> GetTerminals()
        {
            // Loads the driver on the first call. If no driver DLL is found, FileNotFoundException
            // is thrown from here.
            EnsureLibraryLoaded();

            // Only slots that currently hold a token are listed, so empty readers never appear.
            List<ISlot> slots = s_library.GetSlotList(SlotsType.WithTokenPresent);
            // The map is rebuilt from scratch on every call. Strings returned by an earlier call
            // that no longer match a slot are forgotten.
            s_terminalToSlotId = new Dictionary<string, ulong>(StringComparer.Ordinal);

            var result = new List<string>();
            foreach (ISlot slot in slots)
            {
                // Slot info / token info okumasi bazen AKIS'te sorun cikartabiliyor; defensive.
                ISlotInfo info = SafeGetSlotInfo(slot);
                string tokenLabel = SafeGetTokenLabel(slot);
                string display = BuildTerminalDisplay(slot.SlotId, info, tokenLabel);

                // Ayni etiket birden fazla slot'ta olursa slotId farkli ama ekrana ayni gelir; cakismayi onle
                string uniqueKey = display;
                // Suffixes start at 2 when a display string repeats. For example, a second "X"
                // becomes "X #2" and a third becomes "X #3".
                int dupCounter = 2;
                while (s_terminalToSlotId.ContainsKey(uniqueKey))
                {
                    uniqueKey = display + " #" + (dupCounter++);
                }
                // The map key is exactly the string added to the result, so the UI must pass it
                // back unchanged. Lookups are ordinal, which makes them case-sensitive.
                s_terminalToSlotId[uniqueKey] = slot.SlotId;
                result.Add(uniqueKey);
            }
            return result;
        }

        /// <summary>
        /// PIN gerektirmeden secilen slottaki ilk sertifikanin herkese acik bilgilerini doner.
        /// </summary>
        public static CertificateInfo GetCertificateInfoWithoutPin(string terminal)
        {
            EnsureLibraryLoaded();
            ulong slotId = ResolveSlotId(terminal);
            ISlot slot = FindSlot(slotId);

            // Opens a read-only session with no login. The session is disposed when the block
            // ends, but the certificate object built from the bytes read stays usable in the
            // returned result.
            using (ISession session = slot.OpenSession(SessionType.ReadOnly))
            {
                IObjectHandle certHandle = FindFirstCertificate(session);
                X509Certificate2 cert = ReadCertificate(session, certHandle);

                // Returns "RSA" or "ECDSA" when those public keys can be loaded. Otherwise it
                // falls back to the OID friendly name, or "Unknown" if that is not available.
                string publicKeyAlg;
                using (var rsa = cert.GetRSAPublicKey())
                {
                    if (rsa != null) publicKeyAlg = "RSA";
                    else
                    {
                        using (var ecdsa = cert.GetECDsaPublicKey())
                        {
                            publicKeyAlg = (ecdsa != null) ? "ECDSA" :
                                (cert.PublicKey != null && cert.PublicKey.Oid != null
                                    ? cert.PublicKey.Oid.FriendlyName
                                    : "Unknown");
                        }
                    }
                }

                // The serial number fills both CertIdentifier and CertSerialNumber, and the
                // subject CN fills both CertSubject and Subject. TcknVkn comes from the subject's
                // SERIALNUMBER attribute, so it is null if the subject has none.
                return new CertificateInfo
                {
                    SlotId = (long)slotId,
                    SlotName = terminal,
                    CertIdentifier = cert.SerialNumber,
                    CertSubject = X500NameHelper.GetCn(cert),
                    CertSerialNumber = cert.SerialNumber,
                    Certificate = cert,
                    CertStartDate = cert.NotBefore,
                    CertEndDate = cert.NotAfter,
                    Subject = X500NameHelper.GetCn(cert),
                    TcknVkn = X500NameHelper.GetSerialNumber(cert),
                    PublicKeyAlgorithm = publicKeyAlg
                };
            }
        }

        /// <summary>
        /// PIN ile karta oturum acar, oturumu tutar. Imzalama esnasinda bu oturumu kullanir.
        /// Acik olan onceki oturum varsa kapatip yeni acar.
        /// </summary>
        public static async Task OpenSmartCardSession(string terminal, string password)
        {
            // Runs the blocking PKCS#11 calls on a thread-pool thread. Because of
            // ConfigureAwait(false), the caller's code after the await may resume off the UI
            // thread.
            await Task.Run(() =>
            {
                EnsureLibraryLoaded();
                // The previous session is closed before the new login is tried. If the login
                // fails, the caller is left with no open session at all.
                CloseSession();

                ulong slotId = ResolveSlotId(terminal);
                ISlot slot = FindSlot(slotId);

                // Karti imzalamak icin R/W oturum ac (private key CKA_SIGN=true olan objelerden gelir).
                ISession session = slot.OpenSession(SessionType.ReadWrite);
                try
                {
                    try
                    {
                        // A wrong PIN or a locked card throws a Pkcs11Exception. It passes out of
                        // this method after the finally block has disposed the new session.
                        session.Login(CKU.CKU_USER, password);
                    }
                    catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        // Zaten login durumundaysak sorun degil, devam et.
                    }

                    IObjectHandle certHandle = FindFirstCertificate(session);
                    X509Certificate2 cert = ReadCertificate(session, certHandle);

                    // Sertifikanin CKA_ID bilgisinden eslesen private key'i bul.
                    IObjectAttribute idAttr = session.GetAttributeValue(certHandle, new List<CKA> { CKA.CKA_ID })[0];
                    byte[] ckaId = idAttr.GetValueAsByteArray();
                    if (ckaId == null || ckaId.Length == 0)
                        throw new InvalidOperationException("Sertifikanin CKA_ID degeri bos; eslesen private key bulunamiyor.");

                    IObjectHandle privateKeyHandle = FindPrivateKeyById(session, ckaId);

                    // Acik anahtar RSA mi ECDSA mi karar ver, suite'i buna gore belirle.
                    XmlSignatureSuite suite;
                    using (var rsa = cert.GetRSAPublicKey())
                    {
                        suite = (rsa != null) ? XmlSignatureSuite.Rsa : XmlSignatureSuite.Ec;
                    }

                    // Static alanlari ata.
                    s_session = session;
                    s_privateKeyHandle = privateKeyHandle;
                    s_certificate = cert;
                    s_signer = new Pkcs11ExternalSigner(session, privateKeyHandle, cert, suite);

                    // Setting the local variable to null tells the finally block that the static
                    // fields now own the session, so it is not disposed there.
                    session = null; // ownership devredildi, dispose etme
                }
                finally
                {
                    if (session != null)
                    {
                        // Errors during dispose are swallowed, so the exception that caused the
                        // failure is the one the caller sees.
                        try { session.Dispose(); } catch { }
                    }
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns null until OpenSmartCardSession has succeeded, and again after CloseSession.
        /// </summary>
        public static X509Certificate2 GetCertificiate() => s_certificate;

        public static IExternalSigner GetSigner() => s_signer;

        /// <summary>
        /// Calling this with no open session only sets the fields to null. Errors from logout and
        /// dispose are ignored, so the fields are always cleared.
        /// </summary>
        public static void CloseSession()
        {
            if (s_session != null)
            {
                try { s_session.Logout(); } catch { }
                try { s_session.Dispose(); } catch { }
            }
            s_session = null;
            s_privateKeyHandle = null;
            s_signer = null;
            s_certificate = null;
        }

        #endregion

        #region Internal helpers

        /// <summary>
        /// Double-checked locking. The check outside the lock skips locking once the library is
        /// loaded, and the check inside stops two threads from loading it twice.
        /// </summary>
        private static void EnsureLibraryLoaded()
        {
            if (s_library != null) return;
            lock (s_libGate)
            {
                if (s_library != null) return;

                string dllPath = ResolvePkcs11LibraryPath();
                System.Diagnostics.Debug.WriteLine("[SmartCardManager] PKCS#11 library yukleniyor: " + dllPath);

                var factories = new Pkcs11InteropFactories();
                IPkcs11Library loaded;
                // Once MultiThreaded dene (genelde AKIS buradan basarili oluyor). Hata olursa SingleThreaded'a dus.
                try
                {
                    // Tries multi-threaded initialization first. Only the three return codes in
                    // the filter below trigger a retry in single-threaded mode; any other failure
                    // propagates to the caller.
                    loaded = factories.Pkcs11LibraryFactory.LoadPkcs11Library(
                        factories, dllPath, AppType.MultiThreaded);
                }
                catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_NEED_TO_CREATE_THREADS || ex.RV == CKR.CKR_CANT_LOCK || ex.RV == CKR.CKR_FUNCTION_FAILED)
                {
                    System.Diagnostics.Debug.WriteLine("[SmartCardManager] MultiThreaded init basarisiz (" + ex.RV + "), SingleThreaded deneniyor.");
                    loaded = factories.Pkcs11LibraryFactory.LoadPkcs11Library(
                        factories, dllPath, AppType.SingleThreaded);
                }

                // The fields are set only after a successful load. A failed load leaves s_library
                // null, so the next call searches for the DLL and tries again.
                s_factories = factories;
                s_library = loaded;
            }
        }

        /// <summary>
        /// Builds an ordered list of candidate paths, drops duplicates case-insensitively, and
        /// returns the first path that exists on disk. The search order is: the configured setting,
        /// the application's lib folders, system and default install folders, then folders for the
        /// opposite bitness.
        /// </summary>
        private static string ResolvePkcs11LibraryPath()
        {
            var triedPaths = new List<string>();

            Action<string> add = (string p) =>
            {
                if (!string.IsNullOrWhiteSpace(p) && !triedPaths.Contains(p, StringComparer.OrdinalIgnoreCase))
                {
                    triedPaths.Add(p);
                }
            };

            // 1) App.config override - varsa once onu dene.
            string configured = System.Configuration.ConfigurationManager.AppSettings["AkisPkcs11LibraryPath"];
            if (!string.IsNullOrWhiteSpace(configured))
            {
                // A relative configured path is resolved against the application base directory,
                // not the current working directory.
                string resolved = Path.IsPathRooted(configured)
                    ? configured
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configured);
                add(resolved);
            }

            // 2) Uygulamanin yanindaki "lib" (manuel kopyalanmis)
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string libDir = Path.Combine(baseDir, "lib");
            string[] dllNames = new[] { "akisp11.dll", "akispkcs11.dll", "akispkcs1.dll" };
            foreach (string dll in dllNames)
            {
                add(Path.Combine(libDir, dll));
                // IntPtr.Size is 8 in a 64-bit process, so the subfolder matching the process
                // bitness is searched first.
                add(Path.Combine(libDir, IntPtr.Size == 8 ? "x64" : "x86", dll));
            }

            // 3) Sistem ve varsayilan AKIS kurulum yollari
            foreach (string dll in dllNames)
            {
                string windowsDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
                add(windowsDir + "\\" + dll);
                add(@"C:\Akis\" + (IntPtr.Size == 8 ? "x64" : "x86") + "\\" + dll);
                add(@"C:\Akis\" + dll);
                add(@"C:\Program Files\TUBITAK\AKIS\" + (IntPtr.Size == 8 ? "x64" : "x86") + "\\" + dll);
                add(@"C:\Program Files\TUBITAK\AKIS\" + dll);
                add(@"C:\Program Files (x86)\TUBITAK\AKIS\" + dll);
            }

            // 4) Karsi bit-genisligi yollari (son care)
            foreach (string dll in dllNames)
            {
                // Folders for the opposite bitness are tried last. A DLL found there usually
                // cannot be loaded into this process, but it is still returned if no earlier
                // candidate exists.
                add(Path.Combine(libDir, IntPtr.Size == 8 ? "x86" : "x64", dll));
                add(@"C:\Akis\" + (IntPtr.Size == 8 ? "x86" : "x64") + "\\" + dll);
                add(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) + "\\" + dll);
            }

            foreach (string p in triedPaths)
            {
                if (File.Exists(p)) return p;
            }

            string bitness = (IntPtr.Size == 8) ? "64-bit" : "32-bit";
            // The message lists every path that was tried, in search order, so a missing driver
            // can be traced back to the exact folders checked.
            throw new FileNotFoundException(
                "AKIS PKCS#11 surucusu (akisp11.dll/akispkcs11.dll/akispkcs1.dll) bulunamadi.\r\n"
                + "Process bit-genisligi: " + bitness + ".\r\n\r\n"
                + "Aranan yollar:\r\n - " + string.Join("\r\n - ", triedPaths) + "\r\n\r\n"
                + "Cozum: AKIS surucusunu kurun ya da app.config icindeki "
                + "'AkisPkcs11LibraryPath' degerini mutlak yola guncelleyin (or. C:\\Windows\\System32\\akisp11.dll).");
        }

        private static ISlot FindSlot(ulong slotId)
        {
            // Enumerates the slots again each time. A card pulled out after GetTerminals makes
            // this throw instead of returning a stale slot.
            List<ISlot> slots = s_library.GetSlotList(SlotsType.WithTokenPresent);
            ISlot match = slots.FirstOrDefault(s => s.SlotId == slotId);
            if (match == null)
                throw new InvalidOperationException(
                    "Slot bulunamadi (SlotId=" + slotId + "). Karti cikarip yeniden takip dener misiniz?");
            return match;
        }

        /// <summary>
        /// UI'den gelen terminal string'ini slotId'ye cevirir.
        /// Map'te bulunursa direkt doner; bulunmazsa yeniden slot taramasi yapip ekleme yapar.
        /// </summary>
        private static ulong ResolveSlotId(string terminal)
        {
            // A null or empty terminal string is rejected before any lookup.
            if (string.IsNullOrEmpty(terminal))
                throw new ArgumentException("Terminal/slot bos olamaz.", nameof(terminal));

            ulong slotId;
            if (s_terminalToSlotId.TryGetValue(terminal, out slotId)) return slotId;

            // Map'te yoksa yeniden tara (kart cikarilip takilmis olabilir veya UI string'i eski)
            GetTerminals();
            if (s_terminalToSlotId.TryGetValue(terminal, out slotId)) return slotId;

            throw new InvalidOperationException("Secilen terminal/slot bulunamadi: " + terminal);
        }

        /// <summary>
        /// Karttaki X.509 sertifikalarindan ilkini dondurur.
        /// </summary>
        private static IObjectHandle FindFirstCertificate(ISession session)
        {
            List<IObjectAttribute> template = new List<IObjectAttribute>
            {
                session.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE),
                session.Factories.ObjectAttributeFactory.Create(CKA.CKA_CERTIFICATE_TYPE, CKC.CKC_X_509)
            };

            // FindObjectsInit and FindObjectsFinal must be called as a pair around FindObjects. At
            // most 10 handles are fetched, and the first one wins, in whatever order the token
            // returns them.
            session.FindObjectsInit(template);
            List<IObjectHandle> found = session.FindObjects(10);
            session.FindObjectsFinal();

            if (found.Count == 0)
                throw new InvalidOperationException("Kartta X.509 sertifika bulunamadi.");

            return found[0];
        }

        private static X509Certificate2 ReadCertificate(ISession session, IObjectHandle certHandle)
        {
            // CKA_VALUE holds the DER-encoded certificate, which the X509Certificate2 constructor
            // parses directly.
            List<IObjectAttribute> values = session.GetAttributeValue(certHandle, new List<CKA> { CKA.CKA_VALUE });
            byte[] der = values[0].GetValueAsByteArray();
            if (der == null || der.Length == 0)
                throw new InvalidOperationException("CKA_VALUE bos sertifika dondurdu.");
            return new X509Certificate2(der);
        }

        private static IObjectHandle FindPrivateKeyById(ISession session, byte[] ckaId)
        {
            List<IObjectAttribute> template = new List<IObjectAttribute>
            {
                session.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY),
                session.Factories.ObjectAttributeFactory.Create(CKA.CKA_ID, ckaId)
            };

            session.FindObjectsInit(template);
            // If several private keys share the CKA_ID, the first handle the token returns is
            // used.
            List<IObjectHandle> found = session.FindObjects(5);
            session.FindObjectsFinal();

            if (found.Count == 0)
                throw new InvalidOperationException("Sertifikanin CKA_ID'sine ait private key bulunamadi.");

            return found[0];
        }

        private static ISlotInfo SafeGetSlotInfo(ISlot slot)
        {
            try { return slot.GetSlotInfo(); }
            catch { return null; }
        }

        private static string SafeGetTokenLabel(ISlot slot)
        {
            try { return slot.GetTokenInfo()?.Label; }
            catch { return null; }
        }

        /// <summary>
        /// Builds the display string from whichever parts are present. For example, slot 1 with
        /// description " Reader " and label "Card" gives "[1] Reader - Card"; with neither part it
        /// gives "[Slot 1]".
        /// </summary>
        private static string BuildTerminalDisplay(ulong slotId, ISlotInfo info, string tokenLabel)
        {
            string slotDescription = info != null ? info.SlotDescription : null;
            bool hasToken = !string.IsNullOrWhiteSpace(tokenLabel);
            bool hasSlot = !string.IsNullOrWhiteSpace(slotDescription);

            if (hasSlot && hasToken)
                return "[" + slotId + "] " + slotDescription.Trim() + " - " + tokenLabel.Trim();
            if (hasSlot)
                return "[" + slotId + "] " + slotDescription.Trim();
            if (hasToken)
                return "[" + slotId + "] " + tokenLabel.Trim();
            return "[Slot " + slotId + "]";
        }

        #endregion

        #region Nested types

        /// <summary>
        /// A plain data holder filled by GetCertificateInfoWithoutPin. SlotName keeps the exact
        /// terminal string the caller passed in.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("SlotId={SlotId}, SlotName={SlotName}, CertSerialNumber={CertSerialNumber}, CertIdentifier={CertIdentifier}, CertSubject={CertSubject}")]
        public class CertificateInfo
        {
            public long SlotId { get; set; }
            public string SlotName { get; set; }
            public string CertIdentifier { get; set; }
            public string CertSubject { get; set; }
            public string CertSerialNumber { get; set; }
            public X509Certificate2 Certificate { get; set; }
            public DateTime CertStartDate { get; set; }
            public DateTime CertEndDate { get; set; }
            public string Subject { get; set; }
            public string TcknVkn { get; set; }
            public string PublicKeyAlgorithm { get; set; }
        }

        #endregion
    }
}
