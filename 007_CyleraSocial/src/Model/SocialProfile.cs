/*
 * Adds typed accessors for average score, skill level, golf frequency and play style on top of the
 * ProfileAttributes list of ProfileDetails. Each property caches a typed attribute: the getter
 * looks it up by key on first use, and the setter finds or creates the entry, sets its typed value
 * and writes it back into the list. Because a lookup returns a Downcast copy, the list sees the
 * cached object only after UpdateProfileAttribute replaces the entry.
 */
namespace Cylera.Social.Model
{
	using System.Collections.Generic;

	public class SocialProfile : ProfileDetails
	{
		/// <summary>
		/// Cached typed attributes, null until looked up or set; they are not refreshed if
		/// ProfileAttributes is replaced afterward.
		/// </summary>
		protected AverageScoreAttribute averageScoreAttribute = null;
		protected PlayStyleAttribute playStyleAttribute = null;
		protected SkillLevelAttribute skillLevelAttribute = null;
		protected GolfFrequencyAttribute golfFrequencyAttribute = null;

		public float? AverageScore
		{
			get 
			{
				// A failed lookup leaves the field null, so each later read searches the list
				// again.
				if( averageScoreAttribute == null )
				{
					TryGetProfileAttribute( AverageScoreAttribute.Key, out averageScoreAttribute );
				}

				return averageScoreAttribute?.AverageScore;
			}
			set
			{
				// Ensures a cached attribute exists, adding a blank entry to the list when no
				// entry matches the key.
				GetOrCreateProfileAttribute( AverageScoreAttribute.Key, ref averageScoreAttribute );
				averageScoreAttribute.AverageScore = value;

				// Writes the cached object back over the list entry, which is needed when the
				// cache holds a Downcast copy rather than the list's own object.
				UpdateProfileAttribute( averageScoreAttribute );
			}
		}

		public SkillLevel? SkillLevel
		{
			get
			{
				if( skillLevelAttribute == null )
				{
					TryGetProfileAttribute( SkillLevelAttribute.Key, out skillLevelAttribute );
				}

				return skillLevelAttribute?.SkillLevel;
			}
			set
			{
				GetOrCreateProfileAttribute( SkillLevelAttribute.Key, ref skillLevelAttribute );
				skillLevelAttribute.SkillLevel = value;

				UpdateProfileAttribute( skillLevelAttribute );
			}
		}

		public GolfFrequency? GolfFrequency
		{
			get
			{
				if( golfFrequencyAttribute == null )
				{
					TryGetProfileAttribute( GolfFrequencyAttribute.Key, out golfFrequencyAttribute );
				}

				return golfFrequencyAttribute?.GolfFrequency;
			}
			set
			{
				GetOrCreateProfileAttribute( GolfFrequencyAttribute.Key, ref golfFrequencyAttribute );
				golfFrequencyAttribute.GolfFrequency = value;

				UpdateProfileAttribute( golfFrequencyAttribute );
			}

		}

		public PlayStyle? PlayStyle
		{
			get
			{
				if( playStyleAttribute == null )
				{
					TryGetProfileAttribute( PlayStyleAttribute.Key, out playStyleAttribute );
				}

				return playStyleAttribute?.PlayStyle;
			}
			set
			{
				GetOrCreateProfileAttribute( PlayStyleAttribute.Key, ref playStyleAttribute );
				playStyleAttribute.PlayStyle = value;

				UpdateProfileAttribute( playStyleAttribute );
			}
		}

		/// <summary>
		/// Returns a Downcast copy of the first entry whose Name matches the key exactly and
		/// case-sensitively; a null or empty key, or a null or empty list, gives false and a null
		/// result.
		/// </summary>
		public virtual bool TryGetProfileAttribute<T>( string profileAttributeKey, out T profileAttribute ) where T : ProfileAttribute, new()
		{
			profileAttribute = default( T );

			if( !string.IsNullOrEmpty( profileAttributeKey ) && ( ProfileAttributes?.Count ?? 0 ) > 0 )
			{
				foreach( ProfileAttribute entry in ProfileAttributes )
				{
					if( Equals( entry.Name, profileAttributeKey ) )
					{
						profileAttribute = entry.Downcast<T>();						
						break;
					}
				}
			}

			return profileAttribute != null;
		}

		protected virtual void GetOrCreateProfileAttribute<T>( string profileAttributeKey, ref T profileAttribute ) where T : ProfileAttribute, new()
		{
			// A cached attribute ends the call at once, without checking its key again.
			if( profileAttribute != null ) { return; }

			TryGetProfileAttribute( profileAttributeKey, out profileAttribute );

			if( profileAttribute == null )
			{
				// Value starts null; UpdateProfileAttribute later turns a null Value into an empty
				// string.
				profileAttribute = new T { Name = profileAttributeKey, Value = null };

				// The list must exist before the new entry can be added to it.
				SetProfileAttributeCollectionIfNeeded();
				ProfileAttributes?.Add( profileAttribute );
			}
		}

		protected virtual void UpdateProfileAttribute( ProfileAttribute profileAttribute )
		{
			if( ProfileAttributes == null ) { return; }

			int? index = null;
			for( int i = 0; i < ProfileAttributes.Count; i++ )
			{
				// Only the first entry with the same name is replaced; later entries with that
				// name stay as they are.
				if( Equals( profileAttribute?.Name, ProfileAttributes[ i ].Name ) )
				{
					index = i;
					break;
				}
			}

			if( index.HasValue )
			{
				// A null argument matches the first entry whose Name is null, and that entry is
				// removed.
				if( profileAttribute == null )
				{
					ProfileAttributes.RemoveAt( index.Value );
				}
				else
				{
					// Setting AverageScore to null therefore keeps the entry with Value "" instead
					// of removing it.
					profileAttribute.Value = profileAttribute.Value ?? string.Empty;
					ProfileAttributes[ index.Value ] = profileAttribute;
				}
			}
		}

		protected virtual void SetProfileAttributeCollectionIfNeeded()
		{
			if( ProfileAttributes == null )
			{
				ProfileAttributes = new List<ProfileAttribute>();
			}
		}
	}
}
