/*
 * Reader view callbacks that receive a list of log items, or one opened log's filename and
 * contents.
 */
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.Debugging
{
    public interface IGpsLogReaderViewManager : IBaseViewManager
    {
        void OnLogItems(IList<LogItem> items);
        void OnLogOpened(string filename, string contents);
    }
}
