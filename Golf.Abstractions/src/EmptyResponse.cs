using System;
using System.Collections.Generic;

namespace Golf.Abstractions
{
    /// <summary>
    /// A Graph API response with no data.
    /// </summary>
    public class EmptyResponse : ResponseBase
    {
    }
}
