/*
 * Base for device service managers that gates operations behind authorization. When the status is
 * already decided, RequestAuthorization returns it. Otherwise it hands every caller one shared
 * pending TaskCompletionSource and asks the subclass to prompt. The subclass later settles that
 * source through CompleteAuthorizationRequest or CancelAuthorizationRequest. PerformOperation
 * awaits the status, runs the operation when authorized, throws on Denied and returns default
 * otherwise. ApplyDataTransforms chains sensor data through transformers in list order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;

namespace CyleRa.Compete.Device.Services.Managers
{
	public abstract class BaseDeviceServiceManager : IBaseDeviceServiceManager
	{
		#region Properties

		public abstract bool IsAvailable { get; }

		public abstract AuthorizationType PreferredAuthorization { get; }

		public abstract AuthorizationStatus AuthorizationStatus { get; }

		/// <summary>
		/// Null before the first request; once completed it is replaced by the next request that
		/// finds the status undetermined.
		/// </summary>
		protected TaskCompletionSource<AuthorizationStatus>? requestAuthorizationTaskSource;

		#endregion

		#region IBaseDeviceServiceManager

		public virtual Task<AuthorizationStatus> RequestAuthorization()
		{
			// Already authorized or denied so no need to request authorization
			if (AuthorizationStatus != AuthorizationStatus.Undetermined)
			{
				return Task.FromResult(AuthorizationStatus);
			}

			// Only one active request at a time throughout the application. Multiple requests to authorize in user space would look weird.
			if (requestAuthorizationTaskSource == null || requestAuthorizationTaskSource.Task.IsCompleted) {
				// Created before RequestServiceAuthorization runs, so a subclass that answers
				// synchronously completes this new source rather than an old one.
				requestAuthorizationTaskSource = new TaskCompletionSource<AuthorizationStatus>();

				RequestServiceAuthorization(PreferredAuthorization);
			}
			
			return requestAuthorizationTaskSource.Task;
		}

		#endregion

		#region Action Helpers

		protected abstract void RequestServiceAuthorization(AuthorizationType authorizationType);

		/// <summary>
		/// Both TrySet calls do nothing when no request was made or the request already finished.
		/// </summary>
		protected void CancelAuthorizationRequest() 
			=> requestAuthorizationTaskSource?.TrySetCanceled();

		protected void CompleteAuthorizationRequest(AuthorizationStatus authorizationStatus) 
			=> requestAuthorizationTaskSource?.TrySetResult(authorizationStatus);

		protected AuthorizationStatus GetDesiredAuthorizationStatus()
			=> PreferredAuthorization == AuthorizationType.Always 
				? AuthorizationStatus.AuthorizedAlways
				: AuthorizationStatus.Authorized;

		#endregion

		#region Operation Helpers

		protected async Task<T?> PerformOperation<T>(Func<Task<T?>>? operation)
		{
			var status = await RequestAuthorization();

			if (status.IsAuthorized())
			{
				return (operation != null) 
					? await operation() 
					: default;
			}
			else if (status == AuthorizationStatus.Denied)
			{
				throw new DeviceServiceUsageDeniedException();
			}

			// Any status that is neither authorized nor Denied yields default without running the
			// operation.
			return default;
		}

		protected void PerformOperation(Action operation)
		{
			// Fire-and-forget: the caller returns before authorization settles, and a denial
			// exception is not passed back to it.
			Task.Run(async () => 
				{
					await PerformOperation(() => 
						{
							operation?.Invoke();

							return Task.FromResult(true);
						});
				});
		}

		protected static void ApplyDataTransforms<T>(IList<IDeviceDataTransformer<T>>? transformers, ref T data)
			where T : SensorData
		{
			// A null or empty transformer list, or null data, leaves data untouched.
			if (transformers == null || transformers.Count == 0 || data == null)
			{
				return;
			}

			foreach (var transformer in transformers)
			{
				// Each transformer receives the previous one's output; a null result throws
				// instead of passing null to the next transformer.
				data = transformer.TransformData(data) ?? throw new NullReferenceException(nameof(IDeviceDataTransformer<T>.TransformData));
			}
		}

		#endregion
	}
}
