using System;
using System.Collections.Generic;

namespace Golf.Abstractions
{
    /// <summary>
    /// Base of every Graph API response: the outcome and any error details.
    /// </summary>
    public class ResponseBase
    {
        public ResponseResult ResultMetadata { get; set; }
    }
}
