/*
 * Two JSON shapes for the application query: an outer envelope whose Result field is itself JSON
 * text, and the inner result that text decodes to.
 */
namespace GibUserAccount.WinForm.Classes
{
    public class EFaturaResponse
    {
        public string Status { get; set; }
        public string Message { get; set; }
        public string Result { get; set; }
    }

    public class EFaturaResult
    {
        public string MSG { get; set; }
        public string STATUS { get; set; }
        public bool SUCCESS { get; set; }
        public int BasvuruTipi { get; set; }
    }
}
