/*
 * One row of service activation data: ids for the item, license and activation state with their
 * display names, a mail address, a company name, two flags and an optional activation date.
 */
using System;

namespace GibUserAccount.WinForm.Classes.Dtos
{
    public class FirmaHizmetAktivasyonItemDto
    {
        public Guid Id { get; set; }
        public Guid HizmetLisansId { get; set; }
        public string HizmetLisansAd { get; set; }
        public string MailAdres { get; set; }
        public Guid AktivasyonDurumId { get; set; }
        public string AktivasyonDurumAd { get; set; }
        public string FirmaAd { get; set; }
        public bool IsPostaKutusu { get; set; }
        public bool IsChecked { get; set; }
        /// <summary>
        /// Nullable, so an item without an activation date holds null here.
        /// </summary>
        public DateTime? AktivasyonTarihi { get; set; }
    }
}
