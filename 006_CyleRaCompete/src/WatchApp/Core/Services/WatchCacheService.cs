using System.Runtime.Serialization;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using Newtonsoft.Json;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// A simple cache implementation that stores data in a shared location.
/// </summary>
public class WatchCacheService : IWatchCacheService
{
    public static string FolderName => "WatchCaches";
    public static string CacheDirectory => Microsoft.Maui.Storage.FileSystem.CacheDirectory;
    public static string CachesFolderPath => Path.Combine(CacheDirectory, FolderName);
    
    protected string? CacheFilePath { get; set; }
    protected CacheTable? WatchCache { get; set; }
    protected SemaphoreSlim CacheLock { get; } = new SemaphoreSlim(1, 1);

    // The shared settings used for serializing / deserializing.
    private static JsonSerializerSettings SerializerSettings { get; } = new JsonSerializerSettings {
        TypeNameHandling = TypeNameHandling.Auto,
        NullValueHandling = NullValueHandling.Ignore
    };
    
    /// <summary>
    /// Cache contents are stored in a cache folder under the caches directory.
    /// This is in case we ever want to migrate to a more complex cache implementation
    /// that requires its own folder. Similar to how Xamarin.Forms.Device.FileCacheDirectory 
    /// was being used before being deprecated and removed.
    /// </summary>
    public Task CreateCachesFolderIfNeeded()
    {
        string cachesFolder = CachesFolderPath;
        if (!Directory.Exists(cachesFolder))
        {
            Directory.CreateDirectory(cachesFolder);
        }
        return Task.FromResult(true);
    }

    /// <summary>
    /// Loads the cache at most once per instance; every later call returns as soon as WatchCache is
    /// non-null.
    /// </summary>
    protected async Task LoadCacheIfNeeded()
    {
        await CreateCachesFolderIfNeeded();
        
        // Take a lock so we don't have race conditions on file reading/writing
        await CacheLock.WaitAsync();
        try
        {
            // `WatchCache` will represent the cache in memory as long as the app is running, but this is fine
            // since this is a shared cache between our app components. Thus `LoadCacheIfNeeded` will happen once at most.
            if (WatchCache == null)
            {
                // It shouldn't be possible to have multiple files in the folder, but for
                // extra safety, just load the first to not force this to be mutually exclusive.
                string[] filePaths = Directory.GetFiles(CachesFolderPath);
                CacheFilePath = filePaths?.FirstOrDefault();
                if (!string.IsNullOrEmpty(CacheFilePath))
                {
                    // The reader from OpenText is never disposed, so the file handle stays open
                    // until it is collected.
                    string? cacheData = await File.OpenText(CacheFilePath)?.ReadToEndAsync();
                    // Entries are read back without SerializerSettings, while each Value stays as
                    // raw bytes that Deserialize decodes later with those settings.
                    WatchCache = JsonConvert.DeserializeObject<CacheTable>(cacheData);
                }
            }
        }
        finally // No matter what, even if outside error occurs
        {
            // If the cache is still null, create an empty cache
            WatchCache ??= new CacheTable();
            CacheLock.Release();
        }
    }
    
    /// <summary>
    /// Writes each save to a new file named by a GUID and deletes the old file only after the write
    /// succeeds, so an interrupted save leaves the previous file in place.
    /// </summary>
    protected async Task SaveCacheToStorage()
    {
        await CreateCachesFolderIfNeeded();

        // In case the app gets moved to the background while we save, 
        // keep the previous file as a fallback.
        await CacheLock.WaitAsync();
        try
        {
            // Only save if there is a cache in memory to support when app started up but no access to cache occurred.
            if (WatchCache != null)
            {
                string filename = Guid.NewGuid().ToString();
                string filePath = Path.Combine(CachesFolderPath, filename);
                string cacheData = JsonConvert.SerializeObject(WatchCache);
                // If the process stops between this write and the delete below, two files exist,
                // and the next load picks whichever Directory.GetFiles lists first.
                File.WriteAllText(filePath, cacheData);
            
                // If there was a previous cache file, remove the reference and delete from storage
                if (!string.IsNullOrEmpty(CacheFilePath) && File.Exists(CacheFilePath))
                {
                    File.Delete(CacheFilePath);
                }
                CacheFilePath = filePath;
            }
        }
        finally // No matter what, even if outside error occurs
        {
            CacheLock.Release();
        }
    }
    
    /// <summary>
    /// Prefixing the key with the type name lets the same key hold one entry per type, e.g.
    /// "System.String_AccountInfoKey".
    /// </summary>
    protected string GetTypePrefixedKey(string key, Type type) => $"{type.FullName}_{key}";
    
    protected byte[] Serialize<T>(T value)
    {
        string jsonString = JsonConvert.SerializeObject(value, SerializerSettings);
        return System.Text.Encoding.UTF8.GetBytes(jsonString);
    }

    protected T Deserialize<T>(byte[] data)
    {
        return JsonConvert.DeserializeObject<T>(System.Text.Encoding.UTF8.GetString(data, 0, data.Length), SerializerSettings);
    }

    public async Task<T> GetObject<T>(string key)
    {
        if (key == null) throw new ArgumentNullException(nameof(key));
        
        await LoadCacheIfNeeded();

        Type type = typeof(T);
        string typePrefixedKey = GetTypePrefixedKey(key, type);
        // With no matching entry this throws KeyNotFoundException; an expired or mismatched entry
        // is removed and default(T) is returned instead.
        if (WatchCache.TryGetValue(typePrefixedKey, out CacheEntry? entry))
        {
            bool isExpired = entry.IsExpired;
            bool keyIdentical = string.Equals(key, entry.Key);
            bool typeIdentical = string.Equals(type.FullName, entry.TypeName);
                
            if (keyIdentical && typeIdentical && !isExpired)
            {
                return Deserialize<T>(entry.Value);
            }
                
            // Key is valid but data is not reusable (either expired or collision)
            WatchCache.Remove(typePrefixedKey);
            return default;
        }

        throw new KeyNotFoundException(nameof(key));
    }

    public async Task InsertObject<T>(string key, T value, TimeSpan? expiration = null)
    {
        if (key == null) throw new ArgumentNullException(nameof(key));
        // Null values are rejected, so the only way to clear a key is InvalidateObject.
        if (value == null) throw new ArgumentNullException(nameof(value));
        
        await LoadCacheIfNeeded();
        
        Type type = typeof(T);
        string typePrefixedKey = GetTypePrefixedKey(key, type);
        CacheEntry cacheEntry = new CacheEntry
        {
            Key = key,
            Value = Serialize(value),
            TypeName = type.FullName,
            ExpiresAt = expiration == null ? null : DateTime.UtcNow.Add(expiration.Value) // In memory everything is UTC
        };
        
        // An insert replaces the key's entry: two account pushes at once both remove it, then
        // both insert.
        WatchCache[typePrefixedKey] = cacheEntry;
        await SaveCacheToStorage(); // Currently saving to storage on every call, could be a performance hit
    }

    public async Task InvalidateObject<T>(string key)
    {
        if (key == null) throw new ArgumentNullException(nameof(key));
        
        await LoadCacheIfNeeded();
        
        key = GetTypePrefixedKey(key, typeof(T));
        if (WatchCache?.ContainsKey(key) == true)
        {
            WatchCache.Remove(key);
        }
        
        // Saves even when nothing was removed, so every invalidation costs a full file rewrite.
        await SaveCacheToStorage(); // Currently saving to storage on every call, could be a performance hit
    }
    
    [DataContract]
    protected class CacheTable : 
        System.Collections.Generic.Dictionary<string, CacheEntry>
    {
        
    }
    
    [DataContract]
    protected class CacheEntry
    {
        [DataMember(Name = "key")]
        public string? Key { get; set; }
        
        [DataMember(Name = "value")]
        public byte[]? Value { get; set; }
        
        // Serialized so we can reconstruct the data later
        // since the key is just a string
        [DataMember(Name = "typeName")]
        public string? TypeName { get; set; }

        // Serialize as UTC
        [DataMember(Name = "expiresAt")]
        public DateTime? ExpiresAt { get; set; }

        [IgnoreDataMember]
        public bool IsExpired => (ExpiresAt ?? DateTime.MaxValue) <= DateTime.UtcNow; // In memory everything is UTC
    }
}
