// Stand-in, not the real servers: one small program for the two servers that LanneVio talks to and
// that can't be had here. The identity provider part (OpenID discovery and the client-credentials
// token endpoint) is a plain stand-in: it checks that a client assertion is sent, not its signature.
// The absence REST service part answers the calls of IWebServiceRestV1 from data.json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace AbsenceService
{
    public enum Languages
    {
        Nl,

        Fr,

        En,
    }

    public static class Program
    {
        private const string ApiPath = "/api/v1/";
        private static readonly HashSet<string> _tokens = new HashSet<string>();
        private static JObject _data;

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:5080/";
            Start(prefix);
            Console.WriteLine($"Absence service stand-in listening on {prefix}");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on the prefix and answers requests one at a time until the listener is
        /// stopped.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            _data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        Handle(listener.GetContext());
                    }
                }
                catch (Exception) when (!listener.IsListening)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Handle(HttpListenerContext context)
        {
            (int Status, object Body) answer;
            try
            {
                answer = Answer(context.Request);
            }
            catch (Exception e)
            {
                answer = Error(400, "invalid_request", e.Message);
            }

            string text = answer.Body as string ?? JsonConvert.SerializeObject(answer.Body);
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = answer.Status;
            context.Response.ContentType = answer.Body is string ? "text/plain; charset=utf-8" : "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static (int, object) Answer(HttpListenerRequest request)
        {
            string root = request.Url.GetLeftPart(UriPartial.Authority);
            string path = request.Url.AbsolutePath;
            string input = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();

            if (path == "/.well-known/openid-configuration")
            {
                // The advertised jwks_uri is not served: its path is outside ApiPath, so it gets
                // 404, whereas an OpenID provider serves a JSON Web Key Set there.
                return (200, new JObject { ["issuer"] = root, ["token_endpoint"] = root + "/connect/token", ["jwks_uri"] = root + "/.well-known/jwks" });
            }

            if (path == "/connect/token" && request.HttpMethod == "POST")
            {
                // Parsed by hand: System.Web's parser would swap the configuration system of the
                // tests that host this stand-in.
                var form = input.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[1].Length > 0)
                    .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
                // Only client_id and client_assertion are checked; grant_type and
                // client_assertion_type are ignored, whereas an OAuth 2.0 token endpoint rejects a
                // request without a supported grant_type.
                if (!form.ContainsKey("client_id") || !form.ContainsKey("client_assertion"))
                {
                    return Error(400, "invalid_client", "client_id and client_assertion are required");
                }

                string token = Guid.NewGuid().ToString("N");
                // Tokens stay valid for the life of the process despite expires_in, whereas a real
                // resource server rejects expired tokens.
                _tokens.Add(token);
                return (200, new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
            }

            if (!path.StartsWith(ApiPath))
            {
                return Error(404, "not_found", path);
            }

            string authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ") || !_tokens.Contains(authorization.Substring(7)))
            {
                return Error(401, "invalid_token", "a bearer token from the token endpoint is required");
            }

            switch (path.Substring(ApiPath.Length))
            {
                case "GetAbsenceCodes":
                    var language = (Languages)Enum.Parse(typeof(Languages), request.QueryString["language"] ?? "");
                    return (200, _data["absenceCodes"].Select(c => new JObject { ["Id"] = c["Id"], ["Label"] = Label(c, language), ["Code"] = c["Code"] }));
                case "GetEmployees":
                    return (200, _data["employees"]);
                case "GetAbsenceReportExtendedWithParameters":
                case "GetAbsenceReportExtendedWithSimpleParameters":
                    return Report(JObject.Parse(input));
                case "GetRemainingEmployeeMonthsForToday":
                    return (200, (string)_data["remainingEmployeeMonths"]);
                case "GetVersion":
                    return (200, "AbsenceService stand-in 1.0");
                default:
                    return Error(404, "not_found", path);
            }
        }

        /// <summary>
        /// The lines of the employer (and employee) dated from FromDate up to and including
        /// UntilDate, changed on or after ChangedSinceDate when it is set.
        /// </summary>
        private static (int, object) Report(JObject request)
        {
            string employer = (string)request["EmployerNumber"];
            if (String.IsNullOrEmpty(employer))
            {
                return Error(400, "invalid_request", "EmployerNumber is required");
            }

            string employee = (string)request["EmployeeNumber"];
            DateTime from = (DateTime)request["FromDate"];
            DateTime until = (DateTime)request["UntilDate"];
            DateTime? changedSince = (DateTime?)request["ChangedSinceDate"];
            var language = request["Language"].ToObject<Languages>();

            return (200, _data["lines"]
                .Where(l => (string)l["EmployerNumber"] == employer
                    && (String.IsNullOrEmpty(employee) || (string)l["EmployeeNumber"] == employee)
                    && (DateTime)l["Date"] >= from && (DateTime)l["Date"] <= until
                    && (changedSince == null || (DateTime)l["LastModificationDate"] >= changedSince))
                .Select(l =>
                {
                    var code = _data["absenceCodes"].First(c => (string)c["Id"] == (string)l["AbsenceCodeId"]);
                    var line = (JObject)l.DeepClone();
                    line["AbsenceCodeLabel"] = Label(code, language);
                    return line;
                }));
        }

        private static JToken Label(JToken code, Languages language)
        {
            return code["Labels"][language.ToString()];
        }

        private static (int, object) Error(int status, string error, string description)
        {
            return (status, new JObject { ["error"] = error, ["error_description"] = description });
        }
    }
}
