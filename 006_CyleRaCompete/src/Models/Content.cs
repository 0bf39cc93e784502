using System.Collections.Generic;

namespace CyleRa.Compete.Models
{
    /// <summary>
    /// What a notification e-mail says: the service fills the template named by TemplateId with
    /// SubstitutionData.
    /// </summary>
    public class Content
    {
        public From From { get; set; }

        public From ReplyTo { get; set; }

        public string Subject { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Template values by placeholder name, e.g. "appVersion".
        /// </summary>
        public IDictionary<string, object> SubstitutionData { get; set; }
    }
}
