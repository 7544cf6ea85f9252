/*
 * Holds five fixed option records, each pairing a license Guid, a party identifier value, an
 * option code and a display text. GetUserOptionCodes gathers the five static fields into a list,
 * which callers can use as one complete set of options.
 */
using GibUserAccount.WinForm.Classes.Dtos;
using System;
using System.Collections.Generic;

namespace GibUserAccount.WinForm.Classes.Constants
{
    public static class UserOptionCodeConstant
    {
        /// <summary>
        /// Builds a new list on every call, so callers may add or remove entries freely. The
        /// elements are the shared field instances, though, so setting a property on one changes it
        /// for every caller. The order is e-Fatura, e-Arşiv, e-İrsaliye, e-MM, e-SMM.
        /// </summary>
        public static List<UserOptionPartyIdentificationDto> GetUserOptionCodes()
            => new List<UserOptionPartyIdentificationDto> { EFatura, EArsiv, EIrsaliye, EMM, ESMM };
        /// <summary>
        /// These fields are not readonly, so assigning a new object to one changes what later
        /// GetUserOptionCodes calls return.
        /// </summary>
        public static UserOptionPartyIdentificationDto EFatura = new UserOptionPartyIdentificationDto
        {
            HizmetLisansId = new Guid("869fb216-64a3-41eb-9810-90aaecee1261"),
            PartyIdentifierValue = "usergb",
            UserOptionCode = "2",
            UserOptionText = "e-Fatura"
        };
        public static UserOptionPartyIdentificationDto EArsiv = new UserOptionPartyIdentificationDto
        {
            HizmetLisansId = new Guid("f0feae20-6af6-4458-84bb-792ace6bfe09"),
            PartyIdentifierValue = "earchive",
            UserOptionCode = "22",
            UserOptionText = "e-Arşiv"
        };
        public static UserOptionPartyIdentificationDto EIrsaliye = new UserOptionPartyIdentificationDto
        {
            HizmetLisansId = new Guid("e16d9bb5-db0b-4a4d-bc16-3885faf8fe36"),
            PartyIdentifierValue = "edespatch",
            UserOptionCode = "52",
            UserOptionText = "e-İrsaliye"
        };
        public static UserOptionPartyIdentificationDto EMM = new UserOptionPartyIdentificationDto
        {
            HizmetLisansId = new Guid("6a1281b1-5455-43a3-b98a-223214ee4d97"),
            PartyIdentifierValue = "epreceipt",
            UserOptionCode = "82",
            UserOptionText = "e-MM"
        };
        /// <summary>
        /// Across the five records the UserOptionCode values ("2", "22", "52", "82", "72") are all
        /// distinct.
        /// </summary>
        public static UserOptionPartyIdentificationDto ESMM = new UserOptionPartyIdentificationDto
        {
            HizmetLisansId = new Guid("a91e9bb5-db0b-4a4d-bc16-3885faf8fc82"),
            PartyIdentifierValue = "esevoucher",
            UserOptionCode = "72",
            UserOptionText = "e-SMM"
        };
    }
}
