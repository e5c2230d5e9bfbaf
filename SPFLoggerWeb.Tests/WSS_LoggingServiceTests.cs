/*
 * Checks the log queries of WSS_LoggingService against four SQLite databases, one per connection
 * name, all built from the same script. Each test seeds rows through the model's entities under a
 * chosen connection name. It then runs a query on a fresh service and turns the result into an
 * array before that service is disposed. The remaining asserts cover ordering, grouping and
 * counting, date bounds, user search, and which database an environment name selects. The entity
 * keys come back out through their metadata to check that each metrics row stays distinct on a
 * client.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;
using SPF_Logger.Web.Models;
using SPF_Logger.Web.Services;
using Xunit;

namespace SPF_Logger.Web.Tests
{
    /// <summary>
    /// The log queries of WSS_LoggingService, a new service for each call as its host makes them,
    /// over SQLite databases made from App_Data/WSS_Logging.sql and seeded through the model.
    /// </summary>
    public class WSS_LoggingServiceTests : IDisposable
    {
        /// <summary>
        /// A fixed day makes the dates in the expected strings known: Day gives "2026-03-02",
        /// Day.AddDays(1) gives "2026-03-03" and Day.AddDays(-1) gives "2026-03-01".
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 2);
        /// <summary>
        /// The job that the timer-job metrics ask for. Rows seeded with any other Guid must be left
        /// out.
        /// </summary>
        private static readonly Guid Job = Guid.NewGuid();
        private readonly AppData _appData = new AppData();

        public WSS_LoggingServiceTests()
        {
            // One database per connection name, all with the same tables, so seeding one leaves
            // the others empty.
            foreach (string file in new[] { "WSS_Logging", "WSS_Logging_Dev", "WSS_Logging_QA", "WSS_Logging_Prod" })
            {
                this._appData.Create(file + ".sqlite", "WSS_Logging.sql");
            }
        }

        public void Dispose()
        {
            this._appData.Dispose();
        }

        /// <summary>
        /// The query is lazy, so it is run here with ToArray while the service and its context are
        /// still open. Enumerating after the using block would run against a disposed service.
        /// </summary>
        private static T[] Run<T>(Func<WSS_LoggingService, IQueryable<T>> operation)
        {
            using (var service = new WSS_LoggingService())
            {
                return operation(service).ToArray();
            }
        }

        /// <summary>
        /// Opens the model on the configuration connection string with the given name. The default
        /// name is the one that the environment theory also expects for "Local" and for unknown
        /// names.
        /// </summary>
        private static void Seed(Action<WSS_LoggingEntities> add, string connectionName = "WSS_LoggingEntities")
        {
            using (var entities = new WSS_LoggingEntities(ConfigurationManager.ConnectionStrings[connectionName].ConnectionString))
            {
                add(entities);
            }
        }

        /// <summary>
        /// The identity that a RIA client gives an entity: the values of its Key members, with the
        /// keys that its metadata class marks.
        /// </summary>
        private static string Identity(object entity)
        {
            // Registers the metadata-type provider so that KeyAttribute from the entity's metadata
            // class shows up on its properties. The values of the key properties are then joined
            // with "|". Two rows with the same result would be taken for one entity by a client.
            TypeDescriptor.AddProviderTransparent(new AssociatedMetadataTypeTypeDescriptionProvider(entity.GetType()), entity.GetType());
            return string.Join("|", TypeDescriptor.GetProperties(entity).Cast<PropertyDescriptor>().Where(p => p.Attributes[typeof(KeyAttribute)] != null).Select(p => p.GetValue(entity)));
        }

        /// <summary>
        /// The same time goes into both time arguments, so the LogTime that the ordering tests
        /// compare equals time.
        /// </summary>
        private static NTEventLog Event(long id, string machine, DateTime time)
        {
            NTEventLog log = NTEventLog.CreateNTEventLog(0, Guid.NewGuid(), time, machine, time);
            log.Event = id;
            return log;
        }

        private static RequestUsage Request(DateTime time, string machine, string browser, string login, string serverUrl, string webUrl, string document)
        {
            RequestUsage request = RequestUsage.CreateRequestUsage(0, Guid.NewGuid(), time, machine, time);
            request.Browser = browser;
            request.UserLogin = login;
            request.ServerUrl = serverUrl;
            request.SiteUrl = "/sites/a";
            request.WebUrl = webUrl;
            request.DocumentPath = document;
            return request;
        }

        /// <summary>
        /// The title is fixed; the metrics test expects it on every row.
        /// </summary>
        private static TimerJobUsage TimerJob(Guid job, string webApplication, string machine, DateTime end)
        {
            TimerJobUsage usage = TimerJobUsage.CreateTimerJobUsage(0, Guid.NewGuid(), end, machine, end);
            usage.JobId = job;
            usage.JobTitle = "Usage Analysis";
            usage.WebApplicationName = webApplication;
            usage.EndTime = end;
            return usage;
        }

        [Fact]
        public void GetNTEventLogs_ReturnsEveryRowNewestFirst()
        {
            Seed(e =>
            {
                // Seeded out of time order (1h, 3h, 2h), so a result in insertion order would fail
                // the assert.
                e.AddToNTEventLogs(Event(6398, "WFE1", Day.AddHours(1)));
                e.AddToNTEventLogs(Event(7000, "WFE2", Day.AddHours(3)));
                e.AddToNTEventLogs(Event(6398, "WFE1", Day.AddHours(2)));
            });

            Assert.Equal(new[] { Day.AddHours(3), Day.AddHours(2), Day.AddHours(1) }, Run(s => s.GetNTEventLogs()).Select(l => l.LogTime));
        }

        [Fact]
        public void GetRequestUsages_ReturnsEveryRowNewestFirst()
        {
            Seed(e =>
            {
                e.AddToRequestUsages(Request(Day.AddHours(1), "WFE1", "IE", "dom\\ann", "http://a", "/", "default.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(5), "WFE1", "IE", "dom\\ann", "http://a", "/", "default.aspx"));
            });

            Assert.Equal(new[] { Day.AddHours(5), Day.AddHours(1) }, Run(s => s.GetRequestUsages()).Select(r => r.LogTime));
        }

        [Fact]
        public void GetTimerJobUsages_ReturnsEveryRowNewestFirst()
        {
            Seed(e =>
            {
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 80", "APP1", Day.AddHours(1)));
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 80", "APP1", Day.AddHours(9)));
            });

            TimerJobUsage[] usages = Run(s => s.GetTimerJobUsages());

            Assert.Equal(new[] { Day.AddHours(9), Day.AddHours(1) }, usages.Select(u => u.LogTime));
            Assert.Equal(Job, usages[0].JobId);
        }

        [Fact]
        public void GetULSTraceLogs_ReturnsEveryRowNewestFirst()
        {
            Seed(e =>
            {
                // The two traces differ only in the time passed third and in the message, so the
                // expected message order shows the newest-first sort.
                ULSTraceLog trace = ULSTraceLog.CreateULSTraceLog(0, Guid.NewGuid(), Day.AddHours(1), "WFE1", Day);
                trace.Message = "first";
                e.AddToULSTraceLogs(trace);
                trace = ULSTraceLog.CreateULSTraceLog(0, Guid.NewGuid(), Day.AddHours(2), "WFE1", Day);
                trace.Message = "second";
                e.AddToULSTraceLogs(trace);
            });

            Assert.Equal(new[] { "second", "first" }, Run(s => s.GetULSTraceLogs()).Select(t => t.Message));
        }

        [Fact]
        public void GetNTEventMetrics_CountsOneEventPerMachineAndDay()
        {
            Seed(e =>
            {
                // Worked case for event 6398. WFE1 on 2 March has two rows (1h and 20h), WFE2 has
                // one, and WFE1 at midnight on 3 March is a separate day. That gives three groups.
                // The 7000 row is not counted.
                e.AddToNTEventLogs(Event(6398, "WFE1", Day.AddHours(1)));
                e.AddToNTEventLogs(Event(6398, "WFE1", Day.AddHours(20)));
                e.AddToNTEventLogs(Event(6398, "WFE2", Day.AddHours(2)));
                e.AddToNTEventLogs(Event(6398, "WFE1", Day.AddDays(1)));
                e.AddToNTEventLogs(Event(7000, "WFE1", Day.AddHours(3)));
            }, "WSS_LoggingEntitiesDev");

            // The rows are in the Dev database, so only the "Dev" environment finds them.
            NTEventLogMetrics[] metrics = Run(s => s.GetNTEventMetrics(6398, "Dev"));

            // The rows are sorted by date descending and then by full text, so the assert does not
            // depend on the order the service returns groups in.
            Assert.Equal(
                new[] { "2026-03-03 WFE1 1", "2026-03-02 WFE1 2", "2026-03-02 WFE2 1" },
                metrics.Select(m => string.Format("{0:yyyy-MM-dd} {1} {2}", m.EventDate, m.MachineName, m.EventCount)).OrderByDescending(s => s.Substring(0, 10)).ThenBy(s => s));
            Assert.All(metrics, m => Assert.Equal(6398L, m.EventID));
            // Every metrics row must have its own key identity; otherwise a client would merge
            // rows that have different counts.
            Assert.Equal(metrics.Length, metrics.Select(Identity).Distinct().Count());
        }

        /// <summary>
        /// Each environment name reads its own database; Local and any other name read the default.
        /// </summary>
        [Theory]
        [InlineData("Dev", "WSS_LoggingEntitiesDev")]
        [InlineData("QA", "WSS_LoggingEntitiesQA")]
        [InlineData("Prod", "WSS_LoggingEntitiesProd")]
        [InlineData("Local", "WSS_LoggingEntities")]
        [InlineData("Staging", "WSS_LoggingEntities")]
        public void GetNTEventMetrics_ReadsTheNamedEnvironment(string environment, string connectionName)
        {
            // Each database gets one event whose machine name is its own connection name. The
            // single MachineName that comes back therefore names the database that was read.
            foreach (string name in new[] { "WSS_LoggingEntities", "WSS_LoggingEntitiesDev", "WSS_LoggingEntitiesQA", "WSS_LoggingEntitiesProd" })
            {
                Seed(e => e.AddToNTEventLogs(Event(6398, name, Day)), name);
            }

            Assert.Equal(new[] { connectionName }, Run(s => s.GetNTEventMetrics(6398, environment)).Select(m => m.MachineName));
        }

        [Fact]
        public void GetTimerJobUsageMetrics_CountsRunsPerWebApplicationMachineAndDay()
        {
            Seed(e =>
            {
                // Worked case. "SharePoint - 80" on APP1 has two runs on 2 March (1h and 23h),
                // giving a count of 2. "- 443" on APP1 has one run, and APP2 has one run on 1
                // March. The row with a new Guid is not counted.
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 80", "APP1", Day.AddHours(1)));
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 80", "APP1", Day.AddHours(23)));
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 443", "APP1", Day.AddHours(2)));
                e.AddToTimerJobUsages(TimerJob(Job, "SharePoint - 80", "APP2", Day.AddDays(-1)));
                e.AddToTimerJobUsages(TimerJob(Guid.NewGuid(), "SharePoint - 80", "APP1", Day));
            });

            // The job id goes to the service as a string.
            TimerJobUsageMetrics[] metrics = Run(s => s.GetTimerJobUsageMetrics(Job.ToString()));

            Assert.Equal(
                new[] { "2026-03-01 SharePoint - 80 APP2 1", "2026-03-02 SharePoint - 443 APP1 1", "2026-03-02 SharePoint - 80 APP1 2" },
                metrics.Select(m => string.Format("{0:yyyy-MM-dd} {1} {2} {3}", m.JobRunDate, m.WebApplicationName, m.MachineName, m.JobRunCount)).OrderBy(s => s));
            Assert.All(metrics, m => Assert.Equal("Usage Analysis", m.JobTitle));
        }

        [Fact]
        public void GetTimerJobUsageMetrics_RefusesAJobIdThatIsNotAGuid()
        {
            // The exception comes out of Run, which both calls and enumerates, so the assert holds
            // whichever of the two throws it.
            Assert.Throws<FormatException>(() => Run(s => s.GetTimerJobUsageMetrics("not a guid")));
        }

        /// <summary>
        /// The four date-range reports count the requests strictly inside the range.
        /// </summary>
        [Fact]
        public void DateRangeReports_CountRequestsStrictlyInsideTheRange()
        {
            DateTime start = Day, end = Day.AddDays(1);
            Seed(e =>
            {
                e.AddToRequestUsages(Request(Day.AddHours(1), "WFE1", "IE", "dom\\ann", "http://a", "/", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(2), "WFE1", "Firefox", "dom\\bob", "http://a", "/web", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(3), "WFE2", "IE", "dom\\ann", "http://b", "/", "b.aspx"));
                e.AddToRequestUsages(Request(start, "WFE3", "Opera", "dom\\ann", "http://c", "/c", "c.aspx"));
                e.AddToRequestUsages(Request(end, "WFE3", "Opera", "dom\\ann", "http://c", "/c", "c.aspx"));
            });

            // Each row is turned into "report: field count", e.g. "Browser Metrics: IE 2" for
            // Ann's two IE requests at 1h and 3h.
            Func<RequestUsageReporting, string> row = r => r.ReportName + ": " + r.RequestField + " " + r.RequestCount;
            Assert.Equal(new[] { "Browser Metrics: Firefox 1", "Browser Metrics: IE 2" }, Run(s => s.GetRequestUsageBrowserByDateRange(start, end)).Select(row));
            Assert.Equal(new[] { "Server URL Metrics: http://a 2", "Server URL Metrics: http://b 1" }, Run(s => s.GetServerURLsByDateRange(start, end)).Select(row));
            Assert.Equal(new[] { "Web URL Metrics: / 2", "Web URL Metrics: /web 1" }, Run(s => s.GetWebURLsByDateRange(start, end)).Select(row));
            Assert.Equal(new[] { "Individual Server Metrics: WFE1 2", "Individual Server Metrics: WFE2 1" }, Run(s => s.GetServerUsageByDateRange(start, end)).Select(row));
        }

        [Fact]
        public void GetPagesViewedByUser_CountsRequestsPerUserAndFullPath()
        {
            Seed(e =>
            {
                // Worked case for the search "ann". It matches "dom\ann" and also "dom\joanna",
                // but not "dom\bob". The row with a null login must be skipped without an error.
                // That leaves Ann's a.aspx twice, Ann's web/b.aspx once and Joanna's a.aspx once.
                e.AddToRequestUsages(Request(Day.AddHours(1), "WFE1", "IE", "dom\\ann", "http://a", "/", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(2), "WFE1", "IE", "dom\\ann", "http://a", "/", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(3), "WFE1", "IE", "dom\\ann", "http://a", "/web/", "b.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(4), "WFE1", "IE", "dom\\joanna", "http://a", "/", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(5), "WFE1", "IE", "dom\\bob", "http://a", "/", "a.aspx"));
                e.AddToRequestUsages(Request(Day.AddHours(6), "WFE1", "IE", null, "http://a", "/", "a.aspx"));
            });

            // The rows are sorted by the full path (the second space-separated word) and then by
            // the whole text, so the assert does not depend on the service's order.
            Assert.Equal(
                new[] { "dom\\ann http://a/sites/a/a.aspx 2", "dom\\joanna http://a/sites/a/a.aspx 1", "dom\\ann http://a/sites/a/web/b.aspx 1" },
                Run(s => s.GetPagesViewedByUser(Day, Day.AddDays(1), "ann")).Select(r => r.RequestUser + " " + r.RequestField + " " + r.RequestCount).OrderBy(s => s.Split(' ')[1]).ThenBy(s => s));
        }
    }
}
