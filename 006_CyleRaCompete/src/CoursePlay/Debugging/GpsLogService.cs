/*
 * Stores GPS debug logs as text files in a GpsDebugLogs folder under the documents folder. The
 * folder is created on demand before listing or writing. Each write creates a file named by the
 * local time. Loading and deleting work on a full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.Debugging
{
	public class GpsLogService : ILogService
	{
		public static String LogFolderName => "GpsDebugLogs";
		
		public static String DocumentsPath => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		public static String LogFolderPath => Path.Combine(DocumentsPath, LogFolderName);
        
		public Task CreateLogFolderIfNeeded()
		{
			var directory = LogFolderPath;
			if (!Directory.Exists(directory)) 
				Directory.CreateDirectory(directory);
		
			return Task.FromResult(true);
		}
		
		public async Task<List<String>> GetLogs()
		{
			await CreateLogFolderIfNeeded();
		
			var files = Directory.GetFiles(LogFolderPath);
			return files?.ToList();
		}
		
		public async Task WriteLog(String contents)
		{
			if(string.IsNullOrEmpty(contents))
				return;
			
			await CreateLogFolderIfNeeded();
			
			// The name has second precision. Two writes within the same second produce the same
			// path, and File.WriteAllText replaces the earlier file.
			var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			var filename = $"{time}.txt";
			var filepath = Path.Combine(LogFolderPath, filename);
			File.WriteAllText(filepath, contents);
		}

		public async Task<string> LoadLog(string filepath)
		{
			return await File.OpenText(filepath)?.ReadToEndAsync();
		}

		public Task DeleteLog(string filepath)
		{
			File.Delete(filepath);

			return Task.FromResult(true);
		}
	}
}
