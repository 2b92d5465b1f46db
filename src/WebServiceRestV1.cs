/*
 * Client for the absence REST service. Every public call builds a RestSharp request named after
 * its operation and funnels into Send, which fetches a fresh bearer token, executes the request
 * against the configured base URL and returns the body text. Get deserializes that text with
 * Newtonsoft.Json into the requested type, and GetReport first serializes the ReportRequest as a
 * JSON POST body. The remaining-months and version calls return the body unparsed. The Language
 * property only holds the constructor value; the calls here take their language from an argument
 * or from the request.
 */
using LanneVio.Models;
using LanneVio.OAuth2.ClientCredentialsFlow;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LanneVio
{
    public class WebServiceRestV1 : IWebServiceRestV1
    {
        /// <summary>
        /// This is a static field, so the setting is read once per process, when the type is first
        /// used.
        /// </summary>
        private static readonly string BaseUrl = System.Configuration.ConfigurationManager.AppSettings["absences:url"];
        private readonly AuthInfo _authInfo;

        public WebServiceRestV1(AuthInfo authInfo, Languages language)
        {
            _authInfo = authInfo;
            Language = language;
        }

        public Languages Language { get; }

        public async Task<IEnumerable<AbsenceCode>> GetAbsenceCodes(Languages language)
        {
            // ToString sends the enum member's name, not its number, as the language query value.
            return await Get<AbsenceCode[]>(new RestRequest("GetAbsenceCodes").AddQueryParameter("language", language.ToString()));
        }

        public Task<Employee[]> GetEmployees(Languages language)
        {
            return Get<Employee[]>(new RestRequest("GetEmployees").AddQueryParameter("language", language.ToString()));
        }

        public Task<IEnumerable<WebserviceResultLine>> GetAbsenceReportExtendedWithParameters(ReportRequest reportRequest)
        {
            return GetReport("GetAbsenceReportExtendedWithParameters", reportRequest);
        }

        public Task<IEnumerable<WebserviceResultLine>> GetAbsenceReportExtendedWithSimpleParameters(ReportRequest request)
        {
            return GetReport("GetAbsenceReportExtendedWithSimpleParameters", request);
        }

        public Task<string> GetRemainingEmployeeMonthsForToday()
        {
            return Send(new RestRequest("GetRemainingEmployeeMonthsForToday"));
        }

        public Task<string> GetVersion()
        {
            return Send(new RestRequest("GetVersion"));
        }

        private async Task<IEnumerable<WebserviceResultLine>> GetReport(string operation, ReportRequest request)
        {
            var restRequest = new RestRequest(operation, Method.Post)
                .AddStringBody(JsonConvert.SerializeObject(request), DataFormat.Json);
            return await Get<WebserviceResultLine[]>(restRequest);
        }

        private async Task<T> Get<T>(RestRequest request)
        {
            return JsonConvert.DeserializeObject<T>(await Send(request));
        }

        /// <summary>
        /// Every call asks ClientCredentialsFlow for a new access token first. A status other than
        /// 2xx becomes an HttpRequestException carrying the status and the answer.
        /// </summary>
        private async Task<string> Send(RestRequest request)
        {
            // The token is not cached, so each call makes two round trips: one to the token
            // endpoint and one to the service.
            var token = await new ClientCredentialsFlow(_authInfo).GetTokenAsync();
            request.AddHeader("Authorization", "Bearer " + token.AccessToken);

            // A new RestClient is created for each call and disposed when the call ends.
            using (var client = new RestClient(BaseUrl))
            {
                var response = await client.ExecuteAsync(request);
                // IsSuccessful is also false when no response arrives; the status is then 0 and
                // ErrorException carries the cause.
                if (!response.IsSuccessful)
                {
                    // A 400 answer to GetVersion, for example, gives "GetVersion failed! 400
                    // BadRequest: " followed by the body.
                    throw new HttpRequestException($"{request.Resource} failed! {(int)response.StatusCode} {response.StatusCode}: {response.Content}", response.ErrorException);
                }

                return response.Content;
            }
        }
    }
}
