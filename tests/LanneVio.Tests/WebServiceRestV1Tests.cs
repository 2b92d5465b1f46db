using LanneVio.Models;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace LanneVio.Tests
{
    [Collection("stand-in")]
    public class WebServiceRestV1Tests
    {
        /// <summary>
        /// The constructor language Nl plays no part in these calls; each test passes its own
        /// language.
        /// </summary>
        private readonly WebServiceRestV1 _service = new WebServiceRestV1(StandIn.Client(), Languages.Nl);

        [Fact]
        public async Task GetAbsenceCodes_LabelsInTheAskedLanguage()
        {
            var dutch = (await _service.GetAbsenceCodes(Languages.Nl)).ToList();
            var french = (await _service.GetAbsenceCodes(Languages.Fr)).ToList();

            Assert.Equal(4, dutch.Count);
            Assert.Equal("Ziekte", dutch.Single(c => c.Code == "ZK").Label);
            Assert.Equal("Maladie", french.Single(c => c.Code == "ZK").Label);
            Assert.Equal(dutch.Select(c => c.Id), french.Select(c => c.Id));
        }

        [Fact]
        public async Task GetEmployees_ReturnsTheEmployees()
        {
            var employees = await _service.GetEmployees(Languages.En);

            Assert.Equal(new[] { "1001", "1002", "2001" }, employees.Select(e => e.EmployeeNumber));
            Assert.Null(employees[0].EndDate);
            // A missing EndDate deserializes to null, while a set one keeps its date.
            Assert.Equal(new DateTime(2026, 12, 31), employees[1].EndDate);
        }

        [Fact]
        public async Task GetAbsenceReportExtendedWithParameters_FiltersByEmployeeAndDates()
        {
            var lines = await _service.GetAbsenceReportExtendedWithParameters(new ReportRequest
            {
                Language = Languages.En,
                EmployerNumber = "100",
                EmployeeNumber = "1001",
                FromDate = new DateTime(2026, 3, 1),
                UntilDate = new DateTime(2026, 3, 31)
            });

            // This keeps employee 1001's lines dated 1 to 31 March, in data order, with English
            // labels taken from the line's absence code.
            Assert.Equal(new[] { "L1 Sickness", "L2 Short leave" }, lines.Select(l => l.Id + " " + l.AbsenceCodeLabel));
        }

        [Fact]
        public async Task GetAbsenceReportExtendedWithSimpleParameters_FiltersByEmployerAndChangedSinceDate()
        {
            var lines = await _service.GetAbsenceReportExtendedWithSimpleParameters(new ReportRequest
            {
                Language = Languages.Fr,
                EmployerNumber = "100",
                FromDate = new DateTime(2026, 3, 1),
                UntilDate = new DateTime(2026, 4, 30),
                ChangedSinceDate = new DateTime(2026, 3, 1)
            });

            // Without EmployeeNumber every line of employer 100 qualifies; only those dated March
            // to April and last modified on or after 1 March remain, with French labels.
            Assert.Equal(new[] { "L2 Petit chômage", "L4 Vacances" }, lines.Select(l => l.Id + " " + l.AbsenceCodeLabel));
        }

        [Fact]
        public async Task Report_WithoutEmployerNumber_ThrowsWithTheStatus()
        {
            var e = await Assert.ThrowsAsync<HttpRequestException>(() => _service.GetAbsenceReportExtendedWithParameters(new ReportRequest
            {
                FromDate = new DateTime(2026, 1, 1),
                UntilDate = new DateTime(2026, 12, 31)
            }));

            // The message carries "400 BadRequest" because Send writes the status as a number and
            // then as its enum name.
            Assert.Contains("400 BadRequest", e.Message);
        }

        [Fact]
        public async Task GetRemainingEmployeeMonthsForToday_ReturnsTheText()
        {
            Assert.Equal("118", await _service.GetRemainingEmployeeMonthsForToday());
        }

        [Fact]
        public async Task GetVersion_ReturnsTheText()
        {
            Assert.Equal("AbsenceService stand-in 1.0", await _service.GetVersion());
        }
    }
}
