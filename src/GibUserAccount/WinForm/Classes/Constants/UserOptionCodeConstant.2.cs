using GibUserAccount.WinForm.Classes.Dtos;
using System;
using System.Collections.Generic;

namespace GibUserAccount.WinForm.Classes.Constants
{
    /// <summary>
    /// Fixed service options; codes and party identifiers are strings and are used exactly as
    /// written.
    /// </summary>
    public static class UserOptionCodeConstant
    {
        /// <summary>
        /// Builds a new list on each call, but its items are the same shared instances, so changing
        /// an item's property affects every caller.
        /// </summary>
        public static List<UserOptionPartyIdentificationDto> GetUserOptionCodes() => new List<UserOptionPartyIdentificationDto>() { EFatura, EArsiv, EIrsaliye, EMM, ESMM };

        /// <summary>
        /// Public mutable static fields; reassigning one does not affect lists already returned by
        /// GetUserOptionCodes.
        /// </summary>
        public static UserOptionPartyIdentificationDto EFatura = new UserOptionPartyIdentificationDto()
        {
            HizmetLisansId = Guid.Parse("869fb216-64a3-41eb-9810-90aaecee1261"),
            PartyIdentifierValue = "usergb",
            UserOptionCode = "2",
            UserOptionText = "e-Fatura"
        };

        public static UserOptionPartyIdentificationDto EArsiv = new UserOptionPartyIdentificationDto()
        {
            HizmetLisansId = Guid.Parse("f0feae20-6af6-4458-84bb-792ace6bfe09"),
            PartyIdentifierValue = "earchive",
            UserOptionCode = "22",
            UserOptionText = "e-Arşiv"
        };

        public static UserOptionPartyIdentificationDto EIrsaliye = new UserOptionPartyIdentificationDto()
        {
            HizmetLisansId = Guid.Parse("e16d9bb5-db0b-4a4d-bc16-3885faf8fe36"),
            PartyIdentifierValue = "edespatch",
            UserOptionCode = "52",
            UserOptionText = "e-İrsaliye"
        };

        public static UserOptionPartyIdentificationDto EMM = new UserOptionPartyIdentificationDto()
        {
            HizmetLisansId = Guid.Parse("6a1281b1-5455-43a3-b98a-223214ee4d97"),
            PartyIdentifierValue = "epreceipt",
            UserOptionCode = "82",
            UserOptionText = "e-MM"
        };

        public static UserOptionPartyIdentificationDto ESMM = new UserOptionPartyIdentificationDto()
        {
            HizmetLisansId = Guid.Parse("a91e9bb5-db0b-4a4d-bc16-3885faf8fc82"),
            PartyIdentifierValue = "esevoucher",
            UserOptionCode = "72",
            UserOptionText = "e-SMM"
        };
    }
}
