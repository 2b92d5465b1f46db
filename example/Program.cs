/*
 * Command-line client that reads the client id, client assertion and default language from
 * appSettings, builds one WebServiceRestV1 and runs the single operation that the first argument
 * names. Run does the dispatch and returns text. Main blocks on it, prints the text and turns any
 * exception into exit code 1 with its message on stderr, so usage errors, parse errors and HTTP
 * failures all end there. Results that are objects go through Json for indented output, while
 * token, remaining and version print their raw string.
 */
using LanneVio.Models;
using LanneVio.OAuth2.ClientCredentialsFlow;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Globalization;
using System.Threading.Tasks;

namespace LanneVio.Example
{
    /// <summary>
    /// Runs the one call named by the first argument with the client of App.config and prints the
    /// result as indented JSON, or the text.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Both report commands share one argument layout; this text is the message of every
        /// ArgumentException that Run and ReportRequest throw, so Main prints it as the error.
        /// </summary>
        private const string Usage = "usage: token | codes [language] | employees [language] | report|simplereport employer employee from until [changed-since] | remaining | version";

        public static int Main(string[] args)
        {
            try
            {
                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, so the catch below prints the real message.
                Console.WriteLine(Run(args).GetAwaiter().GetResult());
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        private static async Task<string> Run(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var authInfo = new AuthInfo { ClientId = settings["client:id"], Token = settings["client:assertion"] };
            // The language setting is parsed before the switch, so even "version" fails when
            // client:language is missing or not a member name.
            var service = new WebServiceRestV1(authInfo, ParseLanguage(settings["client:language"]));
            // A second argument, if given, overrides the configured language for codes and
            // employees only.
            Languages Language() => args.Length > 1 ? ParseLanguage(args[1]) : service.Language;

            // With no arguments the empty string falls to default, which throws the usage text.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "token":
                    // This goes straight to the token endpoint with the same AuthInfo, without
                    // going through the service.
                    return (await new ClientCredentialsFlow(authInfo).GetTokenAsync()).AccessToken;
                case "codes":
                    return Json(await service.GetAbsenceCodes(Language()));
                case "employees":
                    return Json(await service.GetEmployees(Language()));
                case "report":
                    // Reports always use the configured language, because their second argument is
                    // the employer number.
                    return Json(await service.GetAbsenceReportExtendedWithParameters(ReportRequest(args, service.Language)));
                case "simplereport":
                    return Json(await service.GetAbsenceReportExtendedWithSimpleParameters(ReportRequest(args, service.Language)));
                case "remaining":
                    return await service.GetRemainingEmployeeMonthsForToday();
                case "version":
                    return await service.GetVersion();
                default:
                    throw new ArgumentException(Usage);
            }
        }

        private static ReportRequest ReportRequest(string[] args, Languages language)
        {
            // Five entries are needed because args[0] is the command itself, followed by employer,
            // employee, from and until.
            if (args.Length < 5)
            {
                throw new ArgumentException(Usage);
            }

            return new ReportRequest
            {
                Language = language,
                EmployerNumber = args[1],
                EmployeeNumber = String.IsNullOrEmpty(args[2]) ? null : args[2],
                FromDate = DateTime.Parse(args[3], CultureInfo.InvariantCulture),
                UntilDate = DateTime.Parse(args[4], CultureInfo.InvariantCulture),
                ChangedSinceDate = args.Length > 5 ? DateTime.Parse(args[5], CultureInfo.InvariantCulture) : (DateTime?)null
            };
        }

        private static Languages ParseLanguage(string language)
        {
            // ignoreCase is true, and Enum.Parse also accepts a numeric string such as "1".
            return (Languages)Enum.Parse(typeof(Languages), language, true);
        }

        private static string Json(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.Indented);
        }
    }
}
