/*
 * Lists saved GPS debug log files and lets the user open or delete them. LoadView fetches the
 * paths on a background task, turns them into rows with BuildLogItems, and hands the rows to the
 * view manager on the UI thread. Each row's Click and Delete callbacks capture that row's own
 * path. Delete asks for confirmation first and then reloads the list. Busy state is raised around
 * each background operation, and errors go to HandleError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;

namespace CyleRa.Compete.CoursePlay.Debugging
{
	/// <summary>
	/// One row in the log list. For real files, BuildLogItems sets Delete to ask for confirmation
	/// and then remove the matching file.
	/// </summary>
	public class LogItem : ViewItem
	{
		public string Name { get; set; }
		
		public Action Delete { get; set; }
	}

    public class GpsLogReaderViewModel : BaseViewModel
    {
		private ILogService LogService { get; }
		
		/// <summary>
		/// This is null when the base view manager is not an IGpsLogReaderViewManager, which is why
		/// callers use ?. on it.
		/// </summary>
		private IGpsLogReaderViewManager ViewManager => BaseViewManager as IGpsLogReaderViewManager;

        // Constructor

        public GpsLogReaderViewModel(IGpsLogReaderViewManager viewManager, ILogService logService) : base(viewManager)
        {
            LogService = logService ?? throw new ArgumentNullException(nameof(logService));
        }

        public void LoadView()
        {
            Task.Run(async () =>
            {
	            IsBusy(true);
            
	            try
	            {
		            var files = await LogService.GetLogs();
		            var logItems = BuildLogItems(files);
		            RunOnUiThread(() => ViewManager?.OnLogItems(logItems));
	            }
	            catch (Exception e)
	            {
		            HandleError(e);
	            }

	            IsBusy(false);
            });
        }
        
        protected IList<LogItem> BuildLogItems(IList<string> files)
        {
	        // Null or empty input yields a single disabled, non-clickable placeholder row, so the
	        // view always receives at least one item.
	        if (files == null || files.Count == 0)
		        return new List<LogItem>
		        {
					new LogItem{
						Enabled = false,
						Clickable = false,
						Name = "No saved GPS debug logs"
					}
		        };

	        var logItems = new List<LogItem>();
	        foreach (var filepath in files)
	        {
		        // Only the file name is displayed. The full path is kept in the closures that load
		        // and delete the file.
		        var filename = Path.GetFileName(filepath);
		        logItems.Add(new LogItem
		        {
			        Clickable = true,
			        Click = () => OpenFile(filename, filepath),
			        Delete = () => DeleteFile(filename, filepath),
			        Decoration = ViewItem.DecorationStyle.Detail,
			        Name = filename
		        });
	        }

	        return logItems;
        }

        protected void OpenFile(string filename, string filepath)
        {
	        Task.Run(async () =>
	        {
		        IsBusy(true);

		        try
		        {
			        var contents = await LogService.LoadLog(filepath);
			        // Empty contents open nothing, and the busy state is still cleared below.
			        if (!string.IsNullOrEmpty(contents))
				        RunOnUiThread(() => ViewManager?.OnLogOpened(filename, contents));
		        }
		        catch (Exception e)
		        {
			        HandleError(e);
		        }

		        IsBusy(false);
	        });
        }
        
        protected void DeleteFile(string filename, string filepath)
        {
	        var alert = new Alert.Builder()
		        .SetTitle($"Delete `{filename}`?")
		        .SetMessage("This operation cannot be undone.")
		        .AddAction("Delete", AlertActionStyle.Destructive, action =>
		        {
			        Task.Run(async () =>
			        {
				        IsBusy(true);

				        try
				        {
					        await LogService.DeleteLog(filepath);
				        }
				        catch (Exception e)
				        {
					        HandleError(e);
				        }

				        IsBusy(false);

				        // The list is reloaded whether or not the delete succeeded, so the rows
				        // always reflect what is on disk.
				        LoadView();
			        });

		        })
		        .AddAction("Cancel", AlertActionStyle.Cancel)
		        .Build();
			
	        AlertUtil.PresentAlert(alert);
        }
    }
}
