/*
 * Maps the PaymentType values None and Cash to display names; any other value gives null, which
 * callers must handle.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class PaymentTypeExtensions
    {
        public static string GetName(this PaymentType paymentType)
        {
            switch (paymentType)
            {
                case PaymentType.None:
                    return "None";

                case PaymentType.Cash:
                    return "Cash";

                default:
                    return null;
            }
        }
    }
}
