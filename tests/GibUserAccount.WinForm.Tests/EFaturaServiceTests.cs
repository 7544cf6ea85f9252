/*
 * Calls the static EFaturaService.ApplicationQueryAsync with an identity number and checks the
 * result: a filled application record for a number the portal knows, and null for an unknown or
 * malformed one.
 */
using System.Threading.Tasks;
using GibUserAccount.WinForm.Classes;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    /// <summary>
    /// ApplicationQueryAsync against the e-belge portal stand-in.
    /// </summary>
    public class EFaturaServiceTests
    {
        [Fact]
        public async Task KnownNumber_GivesItsApplication()
        {
            var result = await EFaturaService.ApplicationQueryAsync("12345678901");

            Assert.Equal("4", result.STATUS);
            Assert.True(result.SUCCESS);
            Assert.Equal(2, result.BasvuruTipi);
            Assert.Contains("onaylanmıştır", result.MSG);
        }

        [Fact]
        public async Task UnknownNumberAndHttpError_GiveNull()
        {
            Assert.Null(await EFaturaService.ApplicationQueryAsync("99999999999"));
            // A malformed number also gives null instead of throwing, so callers only need to
            // check the result for null.
            Assert.Null(await EFaturaService.ApplicationQueryAsync("12AB"));
        }
    }
}
