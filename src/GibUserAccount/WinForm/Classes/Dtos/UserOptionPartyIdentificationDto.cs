/*
 * Pairs a service license id with a user option code, its display text and a party identifier
 * value.
 */
using System;

namespace GibUserAccount.WinForm.Classes.Dtos
{
    public class UserOptionPartyIdentificationDto
    {
        public Guid HizmetLisansId { get; set; }
        public string UserOptionCode { get; set; }
        public string UserOptionText { get; set; }
        public string PartyIdentifierValue { get; set; }
    }
}
