/*
 * Restores a layout control's layout from an XML file inside a BeginUpdate/EndUpdate pair, as the
 * grid and dock manager twins do. A missing file is logged as a warning, any other failure as an
 * error, and neither is rethrown.
 */
using System;
using System.IO;
using DevExpress.XtraLayout;
using log4net;

namespace DallaNex.Client.Common.Extensions
{
    public static class LayoutControlExtension
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof (LayoutControlExtension));

        public static void TryToRestoreLayoutFromXml(this LayoutControl layoutControl, string file)
        {
            try
            {
                layoutControl.BeginUpdate();
                layoutControl.RestoreLayoutFromXml(file);
            }
            catch (FileNotFoundException fnfe)
            {
                _Log.Warn(fnfe);
            }
            catch (Exception e)
            {
                _Log.Error(e);
            }
            layoutControl.EndUpdate();
        }
    }
}
