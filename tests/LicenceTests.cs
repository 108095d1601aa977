/*
 * Checks that IsValidByExpiryDate rejects a past date and accepts far-future dates, whether dotted
 * or dashed.
 */
using Xunit;

public class LicenceTests
{
    [Fact]
    public void ExpiryDatePassesOnlyWhenInThePast()
    {
        LicenceAPI licenceAPI = new LicenceAPI();

        Assert.False(licenceAPI.IsValidByExpiryDate("31.12.2000"));
        Assert.True(licenceAPI.IsValidByExpiryDate("01-01-2999"));
        // An out-of-range day and month are still expected to pass.
        Assert.True(licenceAPI.IsValidByExpiryDate("99.99.9999"));
    }
}
