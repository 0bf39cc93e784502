/*
 * Event data reporting the profiles found for a search query, together with an optional customer
 * social profile ID; outside subclasses, only the constructor sets these values.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cylera.Social.Services
{
	using Cylera.Social.Model;

	public class SearchQueryResultResponseEventArgs : EventArgs
	{
		public IList<ProfileDetails> Items { get; protected set; }
		public string Query { get; protected set; }
		public long? CustomerSocialProfileId { get; protected set; }

		public SearchQueryResultResponseEventArgs( string query, IList<ProfileDetails> items, long? customerSocialProfileId )
		{
			Items = items;
			Query = query;
			CustomerSocialProfileId = customerSocialProfileId;
		}
	}
}
