/*
 * A batch of activation outcomes sent together with a Key. The list starts empty rather than null,
 * so items can be added straight away.
 */
using GibUserAccount.WinForm.Classes.RequestModels.Dtos;
using System.Collections.Generic;

namespace GibUserAccount.WinForm.Classes.RequestModels
{
    public class FirmaHizmetAktivasyonRequest
    {
        public string Key { get; set; }
        public List<FirmaHizmetAktivasyonRequestDto> FirmaHizmetAktivasyonRequestDtoList { get; set; } = new List<FirmaHizmetAktivasyonRequestDto>();
    }
}
