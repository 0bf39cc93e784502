/*
 * Data contract for a customer's subscription to one product, with its active window and flags.
 */
using System;

using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Subscriptions.Models;
	
[DataContract]
public class ProductSubscription
{
	[DataMember(Name = "CustomerSubscriptionID")]
	public long CustomerSubscriptionId { get; set; }

	[DataMember]
	public DateTime ExpirationDate { get; set; }

	[DataMember]
	public DateTime StartDate { get; set; }

	[DataMember]
	public bool IsAutomaticRenewal { get; set; }

	[DataMember]
	public bool IsExpired { get; set; }

	[DataMember]
	public ProductInformation Product { get; set; }

	public bool IsActive()
	{
		var now = DateTime.Now;

		// All four checks must pass, against local time. For example, with a start of yesterday,
		// an expiry of tomorrow, IsExpired false and an active product, the result is true. Both
		// bounds are strict, so a start exactly equal to now gives false.
		return Product.IsActive && !IsExpired && StartDate < now && ExpirationDate > now;
	}
}
