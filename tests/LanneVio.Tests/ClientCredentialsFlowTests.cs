using LanneVio.Models;
using LanneVio.OAuth2.ClientCredentialsFlow;
using System;
using System.Security.Authentication;
using System.Threading.Tasks;
using Xunit;

namespace LanneVio.Tests
{
    [Collection("stand-in")]
    public class ClientCredentialsFlowTests
    {
        [Fact]
        public async Task GetTokenAsync_ReturnsAccessToken()
        {
            var flow = new ClientCredentialsFlow(StandIn.Client());
            new ClientCredentialsFlow(new AuthInfo { ClientId = "other-client" });
            var token = await flow.GetTokenAsync();

            Assert.False(String.IsNullOrEmpty(token.AccessToken));
            Assert.Equal("Bearer", token.TokenType);
        }

        [Fact]
        public async Task GetTokenAsync_WithoutClientIdOrAssertion_Throws()
        {
            await Assert.ThrowsAsync<NullReferenceException>(() => new ClientCredentialsFlow(new AuthInfo { Token = "test-assertion" }).GetTokenAsync());
            var refused = await Assert.ThrowsAsync<AuthenticationException>(() => new ClientCredentialsFlow(new AuthInfo { ClientId = "tests" }).GetTokenAsync());
            Assert.Contains("BadRequest", refused.Message);
        }
    }
}
