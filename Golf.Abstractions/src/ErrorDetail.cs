using System;
using System.Collections.Generic;

namespace Golf.Abstractions
{
    /// <summary>
    /// One error reported by the Graph API.
    /// </summary>
    public class ErrorDetail
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsUserFriendly { get; set; }
    }
}
