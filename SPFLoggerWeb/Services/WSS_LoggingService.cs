/*
 * Serves rows from an Entity Framework logging context to clients as a domain service. The plain
 * queries return a whole table sorted newest first and stay composable. The metrics and reporting
 * methods filter rows by a key or a date range, then group and count them in the database. They
 * copy the grouped results into result types in memory and return them as in-memory queryables.
 * Only GetNTEventMetrics changes the context's connection string, choosing a database by
 * environment name; every other method uses the connection the context already has.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.ServiceModel.DomainServices.EntityFramework;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using System.Data;
using System.Configuration;
using SPF_Logger.Web.Models;

namespace SPF_Logger.Web.Services
{
    [EnableClientAccess()]
    public class WSS_LoggingService : LinqToEntitiesDomainService<WSS_LoggingEntities>
    {
        /// <summary>
        /// Maps an environment name to a named connection string. The match is exact and
        /// case-sensitive, so "dev" does not match "Dev". "Local", null and any unknown name all
        /// read the same entry. If the named entry is absent from configuration, the indexer yields
        /// null and ToString throws a NullReferenceException.
        /// </summary>
        public string GetConnectionString(string Environment)
        {
            switch (Environment)
            {
                case "Dev":
                    return ConfigurationManager.ConnectionStrings["WSS_LoggingEntitiesDev"].ToString();
                case "QA":
                    return ConfigurationManager.ConnectionStrings["WSS_LoggingEntitiesQA"].ToString();
                case "Prod":
                    return ConfigurationManager.ConnectionStrings["WSS_LoggingEntitiesProd"].ToString();
                case "Local":
                    return ConfigurationManager.ConnectionStrings["WSS_LoggingEntities"].ToString();
                default:
                    return ConfigurationManager.ConnectionStrings["WSS_LoggingEntities"].ToString();
            }
        }

        
        /// <summary>
        /// The ordering is applied to the IQueryable without running it, so filters and paging the
        /// client sends are added on top and run together in one database query.
        /// </summary>
        [Query(IsDefault = true)]
        public IQueryable<NTEventLog> GetNTEventLogs()
        {
            return this.ObjectContext.NTEventLogs.OrderByDescending(i => i.LogTime);
        }

        public IQueryable<NTEventLogMetrics> GetNTEventMetrics(long eventID, string EnvName)
        {
            // The connection string must be set here, before the query below runs, so that the
            // query reads the chosen environment's database. It changes the shared ObjectContext,
            // so any query this service instance runs later also uses that database.
            this.ObjectContext.Connection.ConnectionString = GetConnectionString(EnvName);
            // Groups rows of one event by machine and calendar day. TruncateTime removes the time
            // of day in SQL, and the cast unwraps its nullable result. For example, rows for
            // machine A at 09:00 and 14:30 on one day and at 08:00 the next day form two groups,
            // with counts 2 and 1.
            var result = from t in this.ObjectContext.NTEventLogs
                         where (t.Event == eventID)
                         group t by new { t.Event, t.MachineName, Date = (DateTime)EntityFunctions.TruncateTime(t.LogTime) } into grp
                         orderby grp.Key.Date descending
                         select new
                         {
                             Event = grp.Key.Event,
                             MachineName = grp.Key.MachineName,
                             Date = grp.Key.Date,
                             EventCount = grp.Count()
                         };

            // AsEnumerable ends the database part of the query, so the mapping into
            // NTEventLogMetrics runs in memory. ToList runs the whole query at once.
            var queryResult = result.AsEnumerable().Select(o => new NTEventLogMetrics()
                {
                EventID = o.Event,
                EventDate = o.Date,
                MachineName = o.MachineName,
                EventCount = o.EventCount
                }).ToList();
            
            // The list is wrapped as a queryable, so any operators the client adds run in memory
            // over rows already fetched, not in SQL.
            return queryResult.AsQueryable();  
        }
        /// <summary>
        /// GetRequestUsages is the LOB query for showing the request usage log.  
        /// Marking it as default allows us to show all records via a client
        /// without specifying a query.
        /// </summary>
        /// <returns>All RequestUsages in descending order by LogTime</returns>
        [Query(IsDefault = true)]
        public IQueryable<RequestUsage> GetRequestUsages()
        {
            return this.ObjectContext.RequestUsages.OrderByDescending(i => i.LogTime);
        }

        /// <summary>
        /// GetTimerJobUsages is the LOB query for showing the timer job log.  
        /// Marking it as default allows us to show all records via a client
        /// without specifying a query.
        /// </summary>
        /// <returns>All TimerJobUsages in descending order by LogTime</returns>
        [Query(IsDefault = true)]
        public IQueryable<TimerJobUsage> GetTimerJobUsages()
        {
            return this.ObjectContext.TimerJobUsages.OrderByDescending(i => i.LogTime);
        }

        public IQueryable<TimerJobUsageMetrics> GetTimerJobUsageMetrics(string jobID)
        {
            // Guid.Parse throws before any query runs if jobID is null or not a valid GUID string.
            Guid guidJobID = Guid.Parse(jobID);

            // Groups runs of one job by the day of EndTime, not LogTime. A job that ran on two
            // machines on the same day gives one group for each machine, because the machine name
            // is part of the key.
            var result = from t in this.ObjectContext.TimerJobUsages
                         where (t.JobId == guidJobID)
                         group t by new { t.JobId, t.JobTitle, t.WebApplicationName, t.MachineName, JobRunDate = (DateTime)EntityFunctions.TruncateTime(t.EndTime) } into grp
                         orderby grp.Key.JobRunDate descending
                         select new
                         {
                             JobId = grp.Key.JobId,
                             JobTitle = grp.Key.JobTitle,
                             WebApplicationName = grp.Key.WebApplicationName,
                             MachineName = grp.Key.MachineName,
                             JobRunDate = grp.Key.JobRunDate,
                             JobRunCount = grp.Count()
                         };

            // The where clause keeps only rows whose JobId equals the parsed value, so the Guid
            // cast below never meets a null.
            var queryResult = result.AsEnumerable().Select(o => new TimerJobUsageMetrics()
            {
                JobId = (Guid)o.JobId,
                JobTitle = o.JobTitle,
                WebApplicationName = o.WebApplicationName,
                MachineName = o.MachineName,
                JobRunDate = o.JobRunDate,
                JobRunCount = o.JobRunCount
            }).ToList();

            return queryResult.AsQueryable();
        }

        public IQueryable<RequestUsageReporting> GetRequestUsageBrowserByDateRange(DateTime startDate, DateTime endDate)
        {
            // Both bounds are exclusive, so a row logged exactly at startDate or at endDate is
            // left out. The groups are ordered by browser name in SQL, and ToList keeps that
            // order.
            var result = from t in this.ObjectContext.RequestUsages
                         where t.LogTime > startDate && t.LogTime < endDate
                         group t by new {t.Browser} into grp
                         orderby grp.Key.Browser
                         select new
                         {
                             Browser = grp.Key.Browser,
                             UserCount = grp.Count()
                         };

            // ReportName is a fixed label that tells the client which report these rows belong to.
            // RequestUser is left unset because this report does not group by user.
            var queryResult = result.AsEnumerable().Select(o => new RequestUsageReporting()
            {
                ReportName = "Browser Metrics",
                RequestField = o.Browser,
                RequestCount = o.UserCount
            }).ToList();

            return queryResult.AsQueryable();
        }


        public IQueryable<RequestUsageReporting> GetServerURLsByDateRange(DateTime startDate, DateTime endDate)
        {
            // Uses the same exclusive date window as the browser report, but counts request rows
            // for each ServerUrl.
            var result = from t in this.ObjectContext.RequestUsages
                         where t.LogTime > startDate && t.LogTime < endDate
                         group t by new { t.ServerUrl } into grp
                         orderby grp.Key.ServerUrl
                         select new
                         {
                             ServerUrl = grp.Key.ServerUrl,
                             UserCount = grp.Count()
                         };

            var queryResult = result.AsEnumerable().Select(o => new RequestUsageReporting()
            {
                ReportName = "Server URL Metrics",
                RequestField = o.ServerUrl,
                RequestCount = o.UserCount
            }).ToList();

            return queryResult.AsQueryable();
        }

        public IQueryable<RequestUsageReporting> GetWebURLsByDateRange(DateTime startDate, DateTime endDate)
        {
            // Uses the same exclusive date window, counting request rows for each WebUrl value.
            var result = from t in this.ObjectContext.RequestUsages
                         where t.LogTime > startDate && t.LogTime < endDate
                         group t by new { t.WebUrl } into grp
                         orderby grp.Key.WebUrl
                         select new
                         {
                             WebUrl = grp.Key.WebUrl,
                             UserCount = grp.Count()
                         };

            var queryResult = result.AsEnumerable().Select(o => new RequestUsageReporting()
            {
                ReportName = "Web URL Metrics",
                RequestField = o.WebUrl,
                RequestCount = o.UserCount
            }).ToList();

            return queryResult.AsQueryable();
        }

        public IQueryable<RequestUsageReporting> GetServerUsageByDateRange(DateTime startDate, DateTime endDate)
        {
            // UserCount here is the number of request rows each machine logged in the window, not
            // the number of distinct users.
            var result = from t in this.ObjectContext.RequestUsages
                         where t.LogTime > startDate && t.LogTime < endDate
                         group t by new { t.MachineName } into grp
                         orderby grp.Key.MachineName
                         select new
                         {
                             MachineName = grp.Key.MachineName,
                             UserCount = grp.Count()
                         };

            var queryResult = result.AsEnumerable().Select(o => new RequestUsageReporting()
            {
                ReportName = "Individual Server Metrics",
                RequestField = o.MachineName,
                RequestCount = o.UserCount
            }).ToList();

            return queryResult.AsQueryable();
        }

        public IQueryable<RequestUsageReporting> GetPagesViewedByUser(DateTime startDate, DateTime endDate, string userLogin)
        {
            // Contains is a substring match, so a partial login can match several users. Each
            // matching user still gets separate groups because UserName is part of the key.
            // FullPath joins the four URL parts with no separator, so the parts "A", "B", "C" and
            // "D" give "ABCD".
            var result = from t in this.ObjectContext.RequestUsages
                         where t.LogTime > startDate && t.LogTime < endDate 
                         && t.UserLogin.Contains(userLogin)
                         group t by new { UserName = t.UserLogin, FullPath = (t.ServerUrl + t.SiteUrl + t.WebUrl + t.DocumentPath) } into grp
                         orderby grp.Key.FullPath
                         select new
                         {
                             UserName = grp.Key.UserName,
                             FullPath = grp.Key.FullPath,
                             PageViewCount = grp.Count()
                         };

            // RequestUser is filled only in this report, because it is the only report that groups
            // by login.
            var queryResult = result.AsEnumerable().Select(o => new RequestUsageReporting()
            {
                ReportName = "Pages Viewed by User",
                RequestField = o.FullPath,
                RequestUser = o.UserName,
                RequestCount = o.PageViewCount
            }).ToList();

            return queryResult.AsQueryable();
        }


        /// <summary>
        /// GetULSTraceLogs is the LOB query for showing the trace log.  
        /// Marking it as default allows us to show all records via a client
        /// without specifying a query.
        /// </summary>
        /// <returns>All ULSTraceLogs in descending order by LogTime</returns>
        [Query(IsDefault = true)]
        public IQueryable<ULSTraceLog> GetULSTraceLogs()
        {
            return this.ObjectContext.ULSTraceLogs.OrderByDescending(i => i.LogTime);
        }
        
    }
}
