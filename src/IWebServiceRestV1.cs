/*
 * Declares the asynchronous operations an absence service client offers: absence codes and
 * employees fetched in a chosen language, report queries driven by a ReportRequest, and two calls
 * that return plain strings.
 */
using Duende.IdentityModel.Client;
using LanneVio.Models;
using LanneVio.OAuth2.ClientCredentialsFlow;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanneVio
{
    public interface IWebServiceRestV1
    {
        /// <summary>
        /// Read-only here; how the value gets set is left to the implementing class.
        /// </summary>
        Languages Language { get; }

        Task<IEnumerable<AbsenceCode>> GetAbsenceCodes(Languages language);
        Task<Employee[]> GetEmployees(Languages language);
        Task<IEnumerable<WebserviceResultLine>> GetAbsenceReportExtendedWithParameters(ReportRequest reportRequest);
        Task<IEnumerable<WebserviceResultLine>> GetAbsenceReportExtendedWithSimpleParameters(ReportRequest request);
        Task<string> GetRemainingEmployeeMonthsForToday();
        Task<string> GetVersion();
    }
}
