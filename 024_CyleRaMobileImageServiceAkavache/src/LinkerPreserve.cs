/*
 * References Akavache's SQLite persistent blob cache type from a static constructor in a class
 * marked with the local Preserve attribute.
 */
using System;

namespace CyleRa.Mobile.ImageServiceAkavache.Droid
{
	[Preserve]
	public static class LinkerPreserve
	{
		static LinkerPreserve()
		{
			throw new Exception(typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName);
		}
	}

	public class PreserveAttribute : Attribute
	{
	}
}
