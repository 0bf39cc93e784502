/*
 * String-keyed notification payload, built by copying the entries of an existing dictionary.
 */
using System.Collections.Generic;

namespace CyleRa.Compete.Notifications.Models
{
	public class NotificationPayload : Dictionary<string, string>
	{
		public NotificationPayload(IDictionary<string, string> dictionary)
			: base(dictionary)
		{
		}
	}
}
