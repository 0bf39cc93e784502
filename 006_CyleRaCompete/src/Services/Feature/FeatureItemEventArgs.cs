using System;
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Services.Feature
{
	/// <summary>
	/// The event arguments used in <see cref="IFeatureService"/> events
	/// </summary>
	public class FeatureItemEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the feature that is the subject of the event
		/// </summary>
		public FeatureItem Feature { get; protected set; }

		/// <summary>
		/// Gets a value indicating whether the subject of the event
		/// belong in the main set or whether it is identified as
		/// a secondary (more options) feature
		/// </summary>
		public bool IsMainFeature { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="FeatureItemEventArgs"/> class.
		/// </summary>
		public FeatureItemEventArgs( FeatureItem featureItem, bool isMainFeature )
		{
			// Both values are fixed at construction; the setters are protected so only subclasses
			// can change them.
			this.Feature = featureItem;

			this.IsMainFeature = isMainFeature;
		}
	}
}
