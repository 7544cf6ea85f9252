/*
 * Per-service activation outcome: ids, a result message, a mail address, a zip file as Base64
 * text, success and mailbox flags, the envelope id and an optional activation date.
 */
using System;

namespace GibUserAccount.WinForm.Classes.RequestModels.Dtos
{
    public class FirmaHizmetAktivasyonRequestDto
    {
        public Guid FirmaHizmetId { get; set; }
        public Guid HizmetLisansId { get; set; }
        public string ResultMessage { get; set; }
        public string MailAdres { get; set; }
        public string AktivasyonFileZipBase64 { get; set; }
        public bool IsSuccess { get; set; }
        public Guid EnvelopeId { get; set; }
        public bool IsPostaKutusu { get; set; }
        public DateTime? AktivasyonDate { get; set; }
    }
}
