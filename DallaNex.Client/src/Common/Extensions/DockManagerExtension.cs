/*
 * Restores a dock manager's layout from an XML file inside a BeginUpdate/EndUpdate pair. A missing
 * file is logged as a warning, any other failure as an error, and neither is rethrown.
 */
using System.IO;
using DevExpress.XtraBars.Docking;
using log4net;
using System;


namespace DallaNex.Client.Common.Extensions
{
    public static class DockManagerExtension
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof (DockManagerExtension));
        public static void TryToRestoreLayoutFromXml(this DockManager dockManager, string file)
        {
            try
            {
                dockManager.BeginUpdate();
                dockManager.RestoreLayoutFromXml(file);
            }
            catch (FileNotFoundException fnfe)
            {
                _Log.Warn(fnfe);
            }
            catch (Exception e)
            {
                _Log.Error(e);
            }
            // This sits outside the try, so the update pair is closed whether the restore
            // succeeded or failed.
            dockManager.EndUpdate();
        }
    }
}
