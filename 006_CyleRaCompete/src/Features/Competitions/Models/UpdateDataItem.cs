/*
 * Items that expose an action for refreshing their own data.
 */
using System;

namespace CyleRa.Compete.Features.Competitions.Models
{
    public interface UpdateDataItem
    {
        Action UpdateData { get; }
    }
}
