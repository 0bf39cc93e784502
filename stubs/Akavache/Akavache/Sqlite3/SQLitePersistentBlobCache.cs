// Stands in for Akavache.Sqlite3's SQLitePersistentBlobCache: instead of SQLite, the entries are kept
// in one JSON file that is rewritten on every change, so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache : InMemoryBlobCache
    {
        public string DatabaseFile { get; }

        public SQLitePersistentBlobCache(string databaseFile)
        {
            DatabaseFile = databaseFile;
            if (File.Exists(databaseFile))
            {
                try
                {
                    Entries = JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(databaseFile)) ?? Entries;
                }
                catch (Exception)
                {
                    // An unreadable file starts an empty cache, as a corrupt database would be recreated.
                }
            }
        }

        protected override IObservable<Unit> Save()
        {
            var json = JsonConvert.SerializeObject(Entries);
            Exception last = null;
            for (var attempt = 0; attempt < 5; attempt++)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DatabaseFile)));
                    var temp = DatabaseFile + "." + Guid.NewGuid().ToString("N") + ".tmp";
                    File.WriteAllText(temp, json);
                    File.Move(temp, DatabaseFile, true);
                    return Observable.Return(Unit.Default);
                }
                catch (IOException ex)
                {
                    last = ex;
                    Thread.Sleep(20);
                }
            }
            return Observable.Throw<Unit>(last);
        }
    }
}
