/*
 * Checks that IsSuccess depends only on the public error code: Ok succeeds even with an internal
 * code and message set.
 */
using LicenseArchitectureNet;
using Xunit;

public class ErrorCodeTests
{
    [Fact]
    public void OnlyThePublicStatusDecidesSuccess()
    {
        Assert.True(new ErrorCode().IsSuccess());
        Assert.False(new ErrorCode(KnownPublicErrorCode.LicenseExpired, 0, "expired").IsSuccess());
        Assert.False(new ErrorCode(KnownPublicErrorCode.UsageLimit, 12, "limit").IsSuccess());
        Assert.True(new ErrorCode(KnownPublicErrorCode.Ok, 7, "cached").IsSuccess());
    }
}
