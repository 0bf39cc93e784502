using System;
using System.Collections.Generic;

namespace Golf.Abstractions
{
    /// <summary>
    /// Outcome of a Graph API call.
    /// </summary>
    public class ResponseResult
    {
        public ResponseType ResponseType { get; set; }
        public List<ErrorDetail> ErrorDetails { get; set; }
    }
}
