using System.ComponentModel.DataAnnotations;
using System;

namespace SPF_Logger.Web.Models
{
    /// <summary>
    /// class for managing TimerJobUsageMetrics Entity
    /// </summary>
    [MetadataType(typeof(TimerJobUsageMetricsMetadata))]
    public class TimerJobUsageMetrics
    {

        /// <summary>
        /// Gets or sets the JobId
        /// </summary>
        [Key]
        public Guid JobId { get; set; }

        /// <summary>
        /// Gets or sets the JobTitle
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the JobRunDate
        /// </summary>
        [Key]
        public DateTime JobRunDate { get; set; }

        /// <summary>
        /// Gets or sets the JobRunCount
        /// </summary>
        public int JobRunCount { get; set; }

        /// <summary>
        /// Gets or sets the WebApplicationName
        /// </summary>
        [Key]
        public string WebApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the MachineName
        /// </summary>
        [Key]
        public string MachineName { get; set; }

        /// <summary>
        /// Internal class to support association of metadata class to generated class through AssociatedMetadataTypeTypeDescriptionProvider
        /// </summary>
        internal sealed class TimerJobUsageMetricsMetadata
        {
            /// <summary>
            /// This class is never instantiated; only its attributes are read. Identity comes from
            /// the Key attributes on TimerJobUsageMetrics: JobId, JobRunDate, WebApplicationName
            /// and MachineName together. That gives one row per job, date, web application and
            /// server. JobId stays in the key but is hidden from generated fields. The captions and
            /// Order values here set the visible columns, starting with Job Title.
            /// </summary>
            private TimerJobUsageMetricsMetadata()
            {
            }

            /// <summary>
            /// Gets or sets the JobId
            /// </summary>
            [Display(AutoGenerateField = false)]
            public Guid JobId { get; set; }

            /// <summary>
            /// Gets or sets the JobTitle
            /// </summary>
            [Display(Name = "Job Title", Description = "The name of the Timer Job",
                Order = 1)]
            public string JobTitle { get; set; }

            /// <summary>
            /// Gets or sets the JobRunDate
            /// </summary>
            [Display(Name = "Job Run Date", Description = "The date the Timer Job ran",
                Order = 2)]
            public DateTime JobRunDate { get; set; }

            /// <summary>
            /// Gets or sets the JobRunCount
            /// </summary>
            [Display(Name = "Job Run Count", Description = "The number of time the Timer Job ran",
                Order = 3)]
            public int JobRunCount { get; set; }

            /// <summary>
            /// Gets or sets the WebApplicationName
            /// </summary>
            [Display(Name = "Web Application", Description = "The name of the Web Application where the Timer Job ran",
                Order = 4)]
            public string WebApplicationName { get; set; }

            /// <summary>
            /// Gets or sets the MachineName
            /// </summary>
            [Display(Name = "Server Name", Description = "The name of the Server where the Timer Job ran",
                Order = 5)]
            public string MachineName { get; set; }
        }


    }
}
