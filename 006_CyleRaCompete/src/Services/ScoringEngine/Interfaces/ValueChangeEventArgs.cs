/*
 * Serializable event arguments that carry a Type and a string Key.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
	[Serializable]
	public sealed class ValueChangeEventArgs : EventArgs
	{
		public Type Type { get; set; }
		public string Key { get; set; }
	}
}
