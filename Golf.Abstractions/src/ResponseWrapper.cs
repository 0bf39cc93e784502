using System;
using System.Collections.Generic;

namespace Golf.Abstractions
{
    /// <summary>
    /// A Graph API response carrying data.
    /// </summary>
    public class ResponseWrapper<T> : ResponseBase
    {
        public T Data { get; set; }
    }
}
