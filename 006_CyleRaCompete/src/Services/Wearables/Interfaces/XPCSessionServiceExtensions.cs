using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.Wearables.Interfaces;

public static class XPCSessionServiceExtensions
{
    /// <summary>
	/// Transmits a message (request) then awaits and returns the matching message (response).
	/// This pattern is especially useful for implementing RPC.
	/// </summary>
	/// <param name="session">The extended object</param>
	/// <param name="request">The request message</param>
	/// <param name="timeout">The maximum time to wait for a response</param>
	public static Task<Models.Message> TransmitRequest(this IXPCSessionService session, Models.Message request, TimeSpan? timeout = null)
    {
        // A missing request is rejected before any handler or timer is attached, so nothing needs
        // undoing.
        if (request == null) throw new ArgumentNullException(nameof(request));

        var tcs = new TaskCompletionSource<Models.Message>();
        request.Phrase = Models.Phrase.Request;
        // A caller-supplied id is kept; only a missing one gets a random value, so correlation
        // depends on the reply echoing this id.
        request.RequestId ??= new Random().Next();

	    // With no timeout given, the wait is capped at 8 seconds.
	    timeout = timeout ?? TimeSpan.FromSeconds(8);

		// AutoReset is false, so the timer fires at most once per request.
		var timer = new System.Timers.Timer()
		{
		    Enabled = false,
		    AutoReset = false,
		    Interval = timeout.Value.TotalMilliseconds
		};

        // Only replies marked as responses are considered; other traffic on the session passes
        // through untouched.
        void responseReceived(object sender, Models.Message response)
        {
            if (response.Phrase == Models.Phrase.Response)
            {
                // Different fallback values on each side mean a missing id on either message never
                // counts as a match.
                int? requestId = request.RequestId ?? Int32.MinValue; //use invalid value to prevent a false match
                int? responseId = response.RequestId ?? Int32.MaxValue; //use invalid value to prevent a false match

                if (requestId == responseId)
                {
                    tcs.TrySetResult(response);
                    cleanup();
                }
            }
        }

        void errorReceived(object sender, Exception error)
        {
            tcs.TrySetException(error);
			cleanup();
        }

        void timeoutReceived(object sender, System.Timers.ElapsedEventArgs e)
        {
            tcs.TrySetException(new XPCTransmitMessageTimeout());
            cleanup();
        }

		// Detaches every handler and stops the timer, so whichever of reply, error or timeout
		// arrives first ends the wait and later events are ignored.
		void cleanup()
        {
            tcs = null;
            timer.Stop();
            timer.Elapsed -= timeoutReceived;
            session.MessageReceived -= responseReceived;
            session.MessageError -= errorReceived;
        }

		// Handlers are attached before the timer starts and before sending, so a fast reply cannot
		// arrive unobserved.
		timer.Elapsed += timeoutReceived;
        session.MessageReceived += responseReceived;
        session.MessageError += errorReceived;

        timer.Start();
        session.TransmitMessage(request);

	    return tcs.Task;
    }
}

public class XPCTransmitMessageTimeout : Exception { }
