using System.ComponentModel.DataAnnotations;
using System;

namespace SPF_Logger.Web.Models
{
    /// <summary>
    /// Class to represent request usage reporting results
    /// </summary>
    [MetadataType(typeof(RequestUsageReportingMetadata))]
    public class RequestUsageReporting
    {
        /// <summary>
        /// Gets or sets the ReportName property
        /// </summary>
        [Key]
        public String ReportName { get; set; }

        /// <summary>
        /// Gets or sets the RequestField property
        /// </summary>
        [Key]
        public String RequestField { get; set; }

        /// <summary>
        /// Gets or sets the RequestUser property
        /// </summary>
        [Key]
        public String RequestUser { get; set; }

        /// <summary>
        /// Gets or sets the RequestCount property
        /// </summary>
        public int RequestCount { get; set; }

        /// <summary>
        /// Internal class to support association of metadata class to generated class through AssociatedMetadataTypeTypeDescriptionProvider
        /// </summary>
        internal sealed class RequestUsageReportingMetadata
        {
            /// <summary>
            /// This class is never instantiated and adds no attributes. The Key attributes on
            /// RequestUsageReporting itself define identity, so rows are told apart by ReportName,
            /// RequestField and RequestUser. Columns keep the property names as captions.
            /// </summary>
            private RequestUsageReportingMetadata()
            {
            }

            /// <summary>
            /// Gets or sets the ReportName property
            /// </summary>
            public String ReportName { get; set; }

            /// <summary>
            /// Gets or sets the RequestField property
            /// </summary>
            public String RequestField { get; set; }

            /// <summary>
            /// Gets or sets the RequestUser property
            /// </summary>
            public String RequestUser { get; set; }

            /// <summary>
            /// Gets or sets the RequestCount property
            /// </summary>
            public int RequestCount { get; set; }
        }
    }
}
