/*
 * Declares a parameterless synchronization run whose progress form and DoWork event arguments
 * arrive only through settable properties.
 */
using System.ComponentModel;
using DallaNex.Client.Controls.Forms;

namespace DallaNex.Client.Common
{
    public interface IOutlookSynchronizer
    {
        OutlookSyncProgressForm ProgressView { get; set; }
        DoWorkEventArgs DoWorkEventArgs { get; set; }

        void Synchronize();
    }
}
