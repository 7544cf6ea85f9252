/*
 * Works with a smart card through the PKCS#11 layer of the ESYA API to list terminals, open a
 * signing session and read signature certificates. OpenSmartCardSession loads the license, opens
 * the terminal's slot, caches the signature certificate, logs in with the PIN and builds a signer.
 * It keeps all of these in static fields, and GetSigner and GetCertificiate return them, null
 * until a session has been opened. GetCertificateInfoWithoutPin reads the first certificate
 * through a local session without a PIN and leaves those fields untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.common.util;
using tr.gov.tubitak.uekae.esya.api.common.util.bag;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;

namespace GibUserAccount.WinForm.Tools
{
    public class SmartCardManager
    {
        public static SmartCardManager mSCManager;
        /// <summary>
        /// Card session used by getSignatureECertificate to read certificates; it is set only by
        /// OpenSmartCardSession.
        /// </summary>
        protected static IBaseSmartCard bsc = null;

        protected static BaseSigner mSigner;
        /// <summary>
        /// Certificate cache; once it is set, getSignatureECertificate returns it without asking
        /// the card again.
        /// </summary>
        private static ECertificate mSignatureCert;

        public static List<string> GetTerminals()
        {
            var terminals = SmartOp.getCardTerminals();
            return terminals.ToList();
        }

        /// <summary>
        /// Runs on a pool thread because the card calls block; a second call replaces the shared
        /// session, certificate and signer.
        /// </summary>
        public static async Task OpenSmartCardSession(string terminal, string password)
        {
            await Task.Run(() =>
            {
                var home = AppDomain.CurrentDomain.BaseDirectory;
                // The license path is fixed relative to the application folder, so a missing file
                // throws before any card access.
                var dest = Path.Combine(home, "SignLibrary", "lisans", "lisans.xml");
                LicenseUtil.setLicenseXml(new FileStream(dest, FileMode.Open, FileAccess.Read));
                // The pair holds the slot id first and the card type second; the type picks the
                // PKCS#11 driver and the id picks the slot to open.
                Pair<long, CardType> cardSlotIdPair = SmartOp.getSlotAndCardType(terminal);
                bsc = new P11SmartCard(cardSlotIdPair.getmObj2());
                bsc.openSession(cardSlotIdPair.getmObj1());
                // The certificate is read before login; the cache is cleared first, so each open reads
                // the certificate of the card it opens.
                mSignatureCert = null;
                mSignatureCert = getSignatureECertificate(false, false);
                bsc.login(password);
                // Exactly "RSA" in frmGiris.certInfo.PublicKeyAlgorithm gives RSA with SHA-256;
                // any other value gives ECDSA with SHA-384.
                mSigner = bsc.getSigner(mSignatureCert, frmGiris.certInfo.PublicKeyAlgorithm == "RSA" ? Algorithms.SIGNATURE_RSA_SHA256 : Algorithms.SIGNATURE_ECDSA_SHA384);
            });
        }

        public static BaseSigner GetSigner()
        {
            return mSigner;
        }

        [System.Diagnostics.DebuggerDisplay("SlotId={SlotId}, SlotName={SlotName}, CardTypeName={CardTypeName}, CertSerialNumber={CertSerialNumber}, CertIdentifier={CertIdentifier}, CertSubject={CertSubject}")]
        public class CertificateInfo
        {
            public CardType CardType { get; set; }
            public string CardTypeName { get; set; }
            public long SlotId { get; set; }
            public string SlotName { get; set; }
            public string CertIdentifier { get; set; }
            public string CertSubject { get; set; }
            public string CertSerialNumber { get; set; }
            public ECertificate Certificate { get; set; }
            public DateTime CertStartDate { get; set; }
            public DateTime CertEndDate { get; set; }
            public string Subject { get; set; }
            public string TcknVkn { get; set; }
            public string PublicKeyAlgorithm { get; set; }
        }

        /// <summary>
        /// Opens a separate session without login, which is enough to read certificates, so the
        /// shared signer and session stay as they were.
        /// </summary>
        public static CertificateInfo GetCertificateInfoWithoutPin(string terminal)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            var dest = Path.Combine(home, "SignLibrary", "lisans", "lisans.xml");
            LicenseUtil.setLicenseXml(new FileStream(dest, FileMode.Open, FileAccess.Read));
            var cardSlotIdPair = SmartOp.getSlotAndCardType(terminal);
            var bscLocal = new P11SmartCard(cardSlotIdPair.getmObj2());
            bscLocal.openSession(cardSlotIdPair.getmObj1());
            // No qualified filter applies here: the first certificate is taken even when the card
            // holds several.
            var certBytes = bscLocal.getSignatureCertificates();
            if (certBytes == null || certBytes.Count == 0)
                throw new Exception("Kartta sertifika bulunamadı.");

            var ecert = new ECertificate(certBytes[0]);
            var x509 = new X509Certificate2(certBytes[0]);
            var publicKey = x509.PublicKey;

            string algo = publicKey.Oid.FriendlyName; 

            // CertIdentifier and CertSerialNumber get the same serial number, and a missing
            // validity date becomes DateTime.MinValue.
            var info = new CertificateInfo
            {
                CardType = cardSlotIdPair.getmObj2(),
                CardTypeName = cardSlotIdPair.getmObj2().ToString(),
                SlotId = cardSlotIdPair.getmObj1(),
                SlotName = terminal,
                CertIdentifier = ecert.getSerialNumber().ToString(),
                CertSubject = ecert.getSubject().getCommonNameAttribute(),
                CertSerialNumber = ecert.getSerialNumber().ToString(),
                Certificate = ecert,
                CertStartDate = ecert.getNotBefore() ?? DateTime.MinValue,
                CertEndDate = ecert.getNotAfter() ?? DateTime.MinValue,
                Subject = ecert.getSubject().getCommonNameAttribute(),
                TcknVkn = ecert.getSubject().getSerialNumberAttribute(),
                PublicKeyAlgorithm = algo
            };

            return info;
        }

        public static ECertificate GetCertificiate()
        {
            return mSignatureCert;
        }
        /// <summary>
        /// The flags matter only when the cache is empty; once a certificate is cached they are
        /// ignored.
        /// </summary>
        public static ECertificate getSignatureECertificate(bool checkIsQualified, bool checkBeingNonQualified)
        {
            if (mSignatureCert == null)
            {
                List<byte[]> certificateList = bsc.getSignatureCertificates();
                mSignatureCert = selectECertificate(checkIsQualified, checkBeingNonQualified, certificateList);
            }
            return mSignatureCert;
        }
        private static ECertificate selectECertificate(bool checkIsQualified, bool checkBeingNonQualified, List<byte[]> aCerts)
        {
            if (aCerts != null && aCerts.Count == 0)
            {
                throw new ESYAException("Kartta sertifika bulunmuyor");
            }

            // Asking for both qualified and non-qualified at once is rejected before any
            // certificate is parsed.
            if (checkIsQualified && checkBeingNonQualified)
            {
                throw new ESYAException("Bir sertifika ya nitelikli sertifikadir, ya niteliksiz sertifikadir. Hem nitelikli hem niteliksiz olamaz");
            }

            List<ECertificate> eCertList = new List<ECertificate>();

            // Keeps only qualified certificates, only non-qualified ones, or all of them when
            // neither flag is set.
            foreach (var cert in aCerts)
            {
                ECertificate e = new ECertificate(cert);
                if (checkIsQualified)
                {
                    if (e.isQualifiedCertificate())
                    {
                        eCertList.Add(e);
                    }
                }
                else if (checkBeingNonQualified)
                {
                    if (!e.isQualifiedCertificate())
                    {
                        eCertList.Add(e);
                    }
                }
                else
                {
                    eCertList.Add(e);
                }
            }
            // Stays null unless exactly one certificate matches; with two matches and no filter,
            // null is returned, and the next getSignatureECertificate call reads the card again.
            ECertificate selectedECert = null;

            // An empty list here can only come from a filter, since with no filter every
            // certificate is kept and an empty input has already thrown.
            if (eCertList.Count == 0)
            {
                if (checkIsQualified)
                {
                    throw new ESYAException("Kartta nitelikli sertifika bulunmuyor");
                }
                else if (checkBeingNonQualified)
                {
                    throw new ESYAException("Kartta niteliksiz sertifika bulunmuyor");
                }
            }
            else if (eCertList.Count == 1)
            {
                selectedECert = eCertList[0];
            }
            return selectedECert;
        }
    }
}
