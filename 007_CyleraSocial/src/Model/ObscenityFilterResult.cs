/*
 * Result of an obscenity check; Passed holds only when Count is zero.
 */
namespace Cylera.Social.Model
{
	public class ObscenityFilterResult
	{	
		public string Text { get; set; }

		public int Count { get; set; }

		public bool Passed => Count == 0;
	}
}
