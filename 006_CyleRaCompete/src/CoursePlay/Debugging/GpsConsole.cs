/*
 * Holds one shared debug console whose log text can be saved in the background through LogService.
 * SaveLog does nothing when the log is empty or a save is already running. A failed write is shown
 * as an alert. Then the flag is cleared and the completion handler runs.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Services.Debugging;

namespace CyleRa.Compete.CoursePlay.Debugging
{
	public class GpsConsole : DebugConsole
	{
		public static GpsConsole Shared { get; private set; }
		
		public ILogService LogService { get; set; }

		static GpsConsole()
		{
			Shared = new GpsConsole();
		}

		private bool savingLog;
		
		public void SaveLog(Action completionHandler = null)
		{
			var log = Log;
			if(string.IsNullOrEmpty(log) || savingLog)
				return;

			savingLog = true;
			
			Task.Run(async () =>
			{
				try
				{
					await LogService?.WriteLog(log);
				}
				catch (Exception e)
				{
					AlertUtil.PresentAlert(new Alert.Builder()
						.SetTitle("GPS Log Save Error")
						.SetMessage(e.Message ?? string.Empty)
						.Build());
				}
				
				savingLog = false;
				completionHandler?.Invoke();
			});
		}
		
	}
}
