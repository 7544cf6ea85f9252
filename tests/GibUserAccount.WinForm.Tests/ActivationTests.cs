/*
 * Tests log in to the card, read the firm's rows through the API and call SendCheckedAsync
 * directly, setting the static IsOpen flag just as the form's buttons do. They then check the
 * envelope the integration service saved for each envelope id and the status the API reports on
 * reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using GibUserAccount.WinForm.Classes;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Tools;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    /// <summary>
    /// Opening and closing through frmGiris.SendCheckedAsync, as the form's buttons run it, against
    /// the stand-ins and the SoftHSM2 card.
    /// </summary>
    [Collection("card")]
    public class ActivationTests
    {
        /// <summary>
        /// Must be a key the server's firm data holds; any other key is refused with a status of
        /// false.
        /// </summary>
        private const string Key = "TEST-FIRMA-KEY";

        private static async Task<List<FirmaHizmetAktivasyonItemDto>> Rows()
        {
            var response = await HttpClientTool.HttpPostRequest<DataResult<List<FirmaHizmetAktivasyonItemDto>>>("FirmaHizmet/FirmaHizmetAktivasyonList", "{\"key\":\"" + Key + "\"}");
            return response.data.data;
        }

        /// <summary>
        /// The server saves an envelope file only when it accepts the envelope, so loading one for
        /// a refused envelope throws.
        /// </summary>
        private static string ReceivedElementType(Guid envelopeId)
        {
            var envelope = new XmlDocument();
            envelope.Load(Path.Combine(Environment.GetEnvironmentVariable("STUBS_STATE"), "integration", envelopeId + ".xml"));
            return envelope.GetElementsByTagName("ElementType")[0].InnerText;
        }

        [Fact]
        public async Task Open_SendsOneSignedProcessEnvelopePerCheckedRow_AndTheApiRecordsTheResults()
        {
            await SignerManagerTests.LogIn();
            // Expects exactly three non-e-İrsaliye rows in the test firm's data.
            var rows = (await Rows()).Where(r => r.HizmetLisansAd != "e-İrsaliye").ToList();
            Assert.Equal(3, rows.Count);

            IsOpenAndCloseActivation.IsOpen = true;
            var (request, report) = await frmGiris.SendCheckedAsync(rows, Key);

            // The row's ResultMessage is the assertion text, so a failure shows the service's
            // reason.
            Assert.All(request.FirmaHizmetAktivasyonRequestDtoList, r => Assert.True(r.IsSuccess, r.ResultMessage));
            Assert.All(request.FirmaHizmetAktivasyonRequestDtoList, r => Assert.Equal("PROCESSUSERACCOUNT", ReceivedElementType(r.EnvelopeId)));
            Assert.True(report.status && report.data.status, report.message);
            var reloaded = await Rows();
            Assert.All(rows, r => Assert.Equal("Açık", reloaded.Single(x => x.Id == r.Id).AktivasyonDurumAd));
        }

        [Fact]
        public async Task Close_SendsCancelEnvelope_AndClosingAgainIsRefusedAndReported()
        {
            await SignerManagerTests.LogIn();
            // The later Single calls require exactly one e-İrsaliye row.
            var rows = (await Rows()).Where(r => r.HizmetLisansAd == "e-İrsaliye").ToList();
            IsOpenAndCloseActivation.IsOpen = true;
            // Opened first, because the server refuses to close an account it has not opened.
            Assert.True((await frmGiris.SendCheckedAsync(rows, Key)).request.FirmaHizmetAktivasyonRequestDtoList.Single().IsSuccess);

            IsOpenAndCloseActivation.IsOpen = false;
            var closed = (await frmGiris.SendCheckedAsync(rows, Key)).request.FirmaHizmetAktivasyonRequestDtoList.Single();
            Assert.True(closed.IsSuccess, closed.ResultMessage);
            Assert.Equal("CANCELUSERACCOUNT", ReceivedElementType(closed.EnvelopeId));
            Assert.Equal("Kapalı", (await Rows()).Single(r => r.Id == rows[0].Id).AktivasyonDurumAd);

            // This account is already closed, so the server refuses the second cancel, and the API
            // records the row as Hata.
            var again = (await frmGiris.SendCheckedAsync(rows, Key)).request.FirmaHizmetAktivasyonRequestDtoList.Single();
            Assert.False(again.IsSuccess);
            Assert.Contains("açık değil", again.ResultMessage);
            Assert.Equal("Hata", (await Rows()).Single(r => r.Id == rows[0].Id).AktivasyonDurumAd);
        }
    }
}
