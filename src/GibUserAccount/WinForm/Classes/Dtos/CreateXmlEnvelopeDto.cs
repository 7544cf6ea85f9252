/*
 * Carries the inputs for building an XML envelope: a user option code, an IsAcma flag, the
 * envelope id and a party identifier value.
 */
namespace GibUserAccount.WinForm.Classes.Dtos
{
    public class CreateXmlEnvelopeDto
    {
        public string UserOptionCode { get; set; }
        public bool IsAcma { get; set; }
        public string EnvelopeId { get; set; }
        public string PartyIdentiferValue { get; set; }
    }
}
