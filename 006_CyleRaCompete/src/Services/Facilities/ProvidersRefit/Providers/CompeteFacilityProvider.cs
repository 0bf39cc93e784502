using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Compete.Services.Facilities.Model;
using CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit;
using Refit;

namespace CyleRa.Compete.Services.Facilities.ProvidersRefit.Providers
{
	/// <inheritdoc cref="ICompeteFacilityProvider"/>
	public class CompeteFacilityProvider : ICompeteFacilityProvider
	{
		/// <summary>
		/// The api
		/// </summary>
		protected readonly ICompeteFacilityProviderRefit api;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CompeteFacilityProvider"/> class.
		/// </summary>
		public CompeteFacilityProvider( ICompeteFacilityProviderRefit api )
		{
			this.api = api;
		}

		/// <inheritdoc/>
		public async Task<HttpQueryResponse<FacilityDetail>> GetFacilityAsync( int channel, long facilityId )
		{
			try
			{
				// Every outcome is wrapped in a response instead of thrown, so callers check the
				// response rather than catching.
				return new HttpQueryResponse<FacilityDetail>( await api.GetFacilityDetailAsync( channel, facilityId ) );
			}
			catch ( ApiException ex )
			{
				// Keeps the HTTP status from the failed call so callers can tell error codes
				// apart.
				return new HttpQueryResponse<FacilityDetail>( ex, ex.StatusCode );
			}
			catch ( TaskCanceledException ex )
			{
				// always trap for TaskCanceledExceptions and convert them to TimeoutExceptions for
				// code portability
				return new HttpQueryResponse<FacilityDetail>( new TimeoutException( ex.Message, ex ) );
			}
			catch ( Exception ex )
			{
				// Any other failure is returned without a status code.
				return new HttpQueryResponse<FacilityDetail>( ex );
			}
		}
	}
}
