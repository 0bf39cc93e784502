/*
 * Settings row holding its title text and a ShowOptOut flag.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Settings.Models
{
	public class SettingListItem : ViewItem
	{
		public string TitleText { get; set; }
		public bool ShowOptOut { get; set; }
	}
}
