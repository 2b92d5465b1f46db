/*
 * Obtains an OAuth2 access token through the client credentials grant, authenticating the client
 * with a JWT bearer assertion instead of a secret. GetTokenAsync first downloads the OpenID
 * discovery document from the configured authority. It stores the token, issuer and JWKS endpoints
 * in static fields and checks that each is present. It then validates the AuthInfo and posts the
 * token request to the discovered token endpoint. An error or non-OK response becomes an
 * AuthenticationException.
 */
using Duende.IdentityModel;
using Duende.IdentityModel.Client;
using LanneVio.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading.Tasks;

namespace LanneVio.OAuth2.ClientCredentialsFlow
{
    /// <summary>
    /// Demo for Client Credentials Flow with explicitly handling discovery endpoint and request token endpoint
    /// </summary>
    public class ClientCredentialsFlow
    {
        /// <summary>
        /// Read once, when the class is first used, from the oidc:authority appSettings key, and
        /// joined to DiscoveryUrl by plain string concatenation.
        /// </summary>
        private static readonly string AuthorityUrl = System.Configuration.ConfigurationManager.AppSettings["oidc:authority"];
        private static readonly string DiscoveryUrl = "/.well-known/openid-configuration";
        /// <summary>
        /// Each instance keeps its own AuthInfo; the endpoints from discovery are static, so all
        /// instances share them.
        /// </summary>
        private readonly AuthInfo _authInfo;
        /// <summary>
        /// Rewritten on every GetTokenAsync call, because discovery is fetched each time rather
        /// than cached.
        /// </summary>
        private static string _tokenEndpoint;
        private static string _issuer;
        private static string _jwksEndpoint;

        public ClientCredentialsFlow(AuthInfo authInfo)
        {
            _authInfo = authInfo;
        }

        public async Task<Duende.IdentityModel.Client.TokenResponse> GetTokenAsync()
        {
            // Discovery runs before AuthInfo validation, so discovery failures surface first, and
            // a null AuthInfo or empty ClientId is reported only after that network call succeeds.
            await GetDiscoveryDocument();
            ValidateAuthInfo(_authInfo);

            // The request below sends ClientId in the form body and authenticates with
            // AuthInfo.Token as a JWT bearer client assertion.
            using (var client = new HttpClient())
            {
                // Implementation for Client Credentials flow
                var tokenRequest = new ClientCredentialsTokenRequest
                {
                    Address = _tokenEndpoint,
                    ClientId = _authInfo.ClientId,
                    ClientCredentialStyle = ClientCredentialStyle.PostBody,
                    ClientAssertion = new ClientAssertion
                    {
                        Type = OidcConstants.ClientAssertionTypes.JwtBearer,
                        Value = _authInfo.Token
                    }
                };

                // IdentityModel reports HTTP and protocol errors inside the returned response
                // instead of throwing, which is why the next check is needed.
                var response = await client.RequestClientCredentialsTokenAsync(tokenRequest);
                // Both tests apply: an OAuth error is a failure even on HTTP 200, and so is any
                // non-200 status.
                if (response.IsError || response.HttpStatusCode != HttpStatusCode.OK)
                {
                    throw new AuthenticationException($"Token request failed! {response.HttpStatusCode}: {response.ErrorDescription}", response.Exception);
                }

                return response;
            }
        }

        private static void ValidateOidcConfig()
        {
            if (String.IsNullOrEmpty(_issuer))
            {
                throw new NullReferenceException("NullReferenceException: issuer must be not null!");
            }

            if (String.IsNullOrEmpty(_tokenEndpoint))
            {
                throw new NullReferenceException("NullReferenceException: token_endpoint must be not null!");
            }

            if (String.IsNullOrEmpty(_jwksEndpoint))
            {
                throw new NullReferenceException("NullReferenceException: jwks_uri must be not null!");
            }
        }

        private static void ValidateAuthInfo(AuthInfo authInfo)
        {
            if (authInfo == null)
            {
                throw new NullReferenceException("NullReferenceException: authInfo must be not null!");
            }

            if (String.IsNullOrEmpty(authInfo.ClientId))
            {
                throw new NullReferenceException("NullReferenceException: ClientId must be not null!");
            }
        }

        private static async Task GetDiscoveryDocument()
        {
            using (var httpClient = new HttpClient())
            {
                string url = AuthorityUrl + DiscoveryUrl;
                string json = await httpClient.GetStringAsync(url);
                // On a dynamic JObject a missing property reads as null, which ValidateOidcConfig
                // turns into an exception.
                dynamic data = JObject.Parse(json);
                _tokenEndpoint = data.token_endpoint;
                _issuer = data.issuer;
                _jwksEndpoint = data.jwks_uri;

                ValidateOidcConfig();
            }
        }
    }
}
