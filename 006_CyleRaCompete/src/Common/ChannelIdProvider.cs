/*
 * Supplies a fixed channel identifier, the same constant on every read.
 */
using Cylera.Mobile.Services.Common.Providers;

namespace CyleRa.Compete.Common
{
	public class ChannelIdProvider : IChannelIdProvider
	{
		public string ChannelId => "21400";
	}
}
