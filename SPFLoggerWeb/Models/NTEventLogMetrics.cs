using System;
using System.ComponentModel.DataAnnotations;

namespace SPF_Logger.Web.Models
{
    /// <summary>
    /// Represents count of events for a machine and event id on a given day
    /// </summary>
    [MetadataType(typeof(NTEventLogMetricsMetadata))]
    public class NTEventLogMetrics
    {
        /// <summary>
        /// Gets or sets the Event ID
        /// </summary>
        public Int64? EventID { get; set; }

        /// <summary>
        /// Gets or sets the Event Date
        /// </summary>
        public DateTime EventDate { get; set; }

        /// <summary>
        /// Gets or sets the MachineName
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// Gets or sets the Event Count
        /// </summary>
        public int EventCount { get; set; }

        /// <summary>
        /// Internal class to support association of metadata class to generated class through AssociatedMetadataTypeTypeDescriptionProvider
        /// </summary>
        internal sealed class NTEventLogMetricsMetadata
        {
            /// <summary>
            /// This class is never instantiated; only its attributes are read and applied to the
            /// matching NTEventLogMetrics properties. EventDate, EventID and MachineName carry Key,
            /// so together they identify a row. Display orders the columns as date, ID and then
            /// count. MachineName has no Order and only enables a filter.
            /// </summary>
            private NTEventLogMetricsMetadata()
            {
            }

            /// <summary>
            /// Gets or sets the Event ID
            /// </summary>
            [Display(
               AutoGenerateFilter = true,
               Name = @"EventID",
               Description = @"The Windows Event Log Event ID",
               Order = 2)]
            [Key]
            public Int64? EventID { get; set; }

            /// <summary>
            /// Gets or sets the Event Date
            /// </summary>
            [Display(
               AutoGenerateFilter = true,
               Name = @"EventDate",
               Description = @"The date the event was logged",
                Order = 1)]
            [Key]
            public DateTime EventDate { get; set; }

            /// <summary>
            /// Gets or sets the MachineName
            /// </summary>
            [Display(
               AutoGenerateFilter = true)]
            [Key]
            public string MachineName { get; set; }

            /// <summary>
            /// Gets or sets the Event Count
            /// </summary>
            [Display(
               AutoGenerateFilter = true,
               Name = @"Event Count",
               Description = @"The number of times the event occurred",
               Order = 3)]
            public int EventCount { get; set; }
        }
    }
}
