using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace CyleRa.Compete.Services.Debugging
{
	/// <summary>
	/// A wrapper around a <see cref="StringWriter"/> that collects debug messages
	/// and notifies an optional <see cref="Action"/> handler of any write to the buffer
	/// </summary>
	public class DebugConsole : IDisposable
	{
		#region Properties
		/// <summary>
		/// Gets the string writer.
		/// </summary>
		private StringWriter Writer { get; }

		/// <summary>
		/// Gets the observers.
		/// </summary>
		private ISet<Observer> Observers { get; }

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugConsole"/> class.
		/// </summary>
		public DebugConsole()
		{
			this.Writer = new StringWriter();
			this.Observers = new HashSet<Observer>();
		}

		#endregion

		#region IDisposable Members
		/// <summary>
		/// Performs application-defined tasks associated
		/// with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			// After Dispose, Write throws ObjectDisposedException, but Log and Clear still work on
			// the underlying builder.
			this.Writer.Close();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the complete buffer
		/// </summary>
		public string Log
		{
			get
			{
				return this.Writer.GetStringBuilder().ToString();
            }
		}

		/// <summary>
		/// Clears all buffers for the current writer.
		/// </summary>
		public void Clear()
        {
            this.Writer.GetStringBuilder().Clear();
        }

		/// <summary>
		/// Writes the specified tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <param name="value">The value.</param>
		public void Write( string tag, string value )
		{
			// Trim removes only the outer whitespace, so a blank value still yields "[tag]".
			var label = ("[" + tag + "] " + value).Trim();
            // Each line gets its own timestamp, e.g. "a\r\nb" becomes "12:00:01.250: [t]
            // a\n12:00:01.250: b\n"; empty lines are dropped.
            var str = this.FormatInput( label ) + "\n";
            this.Writer.Write( str );

            // Observers get only the new text, not the whole log.
            this.NotifyAllObservers( str );
		}

		/// <summary>
		/// Writes the specified tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The arguments.</param>
		public void Write( string tag, string format, params object[] args )
		{
			// string.Format throws FormatException when the braces in format do not match args.
			this.Write( tag, string.Format( format, args ) );
		}

		/// <summary>
		/// Begins subscribing the specified target.
		/// </summary>
		/// <param name="target">The subscription target.</param>
		/// <param name="handler">The handler.</param>
		/// <returns>
		/// a reference token that can be used to unsubscribe from debug buffer updates
		/// </returns>
		public object BeginUpdates( object target, Action<string> handler )
		{
			if ( target == null )
			{
				throw new ArgumentNullException( "target" );
			}

			if ( handler == null )
			{
				throw new ArgumentNullException( "handler" );
			}

			Observer observer;

			// One subscription per target, compared by reference; a second call returns the first
			// token and ignores the new handler.
			if ( this.TryGetObserver( target, out observer ) )
			{
				return observer;
			}

			observer = new Observer { Target = target, Callback = handler };
			// The new observer first receives the full log so far, then later writes.
			this.NotifyNewObserver( observer );

			this.Observers.Add( observer );

			return observer;
		}

		/// <summary>
		/// Unsubscribes from updates.
		/// </summary>
		/// <param name="token">The token returned from a previous call to the "BeginUpdates" method.</param>
		public void StopUpdates( object token )
		{
			var key = token as Observer;

			if ( key != null )
            {
                // Tokens that are not from BeginUpdates, including null, are ignored.
                this.Observers.Remove( key );
            }
		}

		private bool TryGetObserver( object target, out Observer observer )
		{
			observer = null;
			foreach ( var key in this.Observers )
			{
				if ( ReferenceEquals( key.Target, target ) )
				{
					observer = key;
					break;
				}
			}

			return observer != null;
		}

		private void NotifyAllObservers( string str )
		{
			foreach ( var observer in this.Observers )
            {
                // The set is enumerated while callbacks run, so a callback that subscribes or
                // unsubscribes throws InvalidOperationException.
                observer.Callback?.Invoke( str );
            }
		}

		private void NotifyNewObserver( Observer observer )
		{
			observer.Callback?.Invoke( this.Log );
		}

		private string FormatInput( string str )
		{
			// Local time with milliseconds, e.g. "14:05:09.031".
			string timeStamp = DateTime.Now.ToString( "HH:mm:ss.fff" );

			string[] lines = str.Split( new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries )
							.Select( s => timeStamp + ": " + s )
							.ToArray();

			return string.Join( "\n", lines );
		}

		#endregion

		/// <summary>
		/// Reference equality by default, so each instance is a distinct set member.
		/// </summary>
		private class Observer
		{
			internal object Target { get; set; }

			internal Action<string> Callback { get; set; }
		}
	}
}
