using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Services.Feature
{
	/// <inheritdoc/>
	public class FeatureService : IFeatureService
	{
		/// <inheritdoc cref="IFeatureService"/>
		/// <remarks>
		///	<b>For platform handlers:</b> this event should be fired every time a feature
		///	is being presented in the main feature display. This is meant mainly for triggering
		///	analytics collection (i.e. Track a screen event in a tracking platform)
		/// </remarks>
		public event EventHandler<FeatureItemEventArgs> FeatureItemActivated;

		/// <summary>
		/// Gets the set of main features installed in the feature service
		/// </summary>
		public ISet<FeatureItem> MainFeatureItems { get; protected set; }

		/// <inheritdoc/>
		public virtual void SetMainFeatures( ISet<FeatureItem> mainFeatures )
		{
			// A null set becomes an empty set so later lookups and GetMainFeatureIndex never see
			// null from this path.
			this.MainFeatureItems = mainFeatures ?? new HashSet<FeatureItem>();
		}

		/// <inheritdoc cref="IFeatureService.ActivateFeatureItem"/>
		public virtual void ActivateFeatureItem( FeatureItem featureItem )
		{
			// Before SetMainFeatures is called the set is null and every feature counts as
			// secondary.
			bool isMainFeature = this.MainFeatureItems?.Contains( featureItem ) ?? false;

			this.FeatureItemActivated?.Invoke( this, new FeatureItemEventArgs( featureItem, isMainFeature ) );
		}

		/// <inheritdoc cref="IFeatureService.GetMainFeatureIndex"/>
		public virtual int GetMainFeatureIndex( FeatureItem item )
		{
			// Throws if SetMainFeatures was never called. The index follows the set's enumeration
			// order, which for a HashSet is not insertion order; -1 means not found.
			return this.MainFeatureItems.Select( ( Value, Index ) => new { Value, Index } )
				.Where( x => x.Value == item )
				.FirstOrDefault()?.Index ?? -1;
		}
	}
}
