/*
 * Declares the archiving contract: scheduled or manual archiving, the progress-view hookup, and
 * the day-interval test that drives the schedule.
 */
using System.ComponentModel;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.Entity;

namespace DallaNex.Client.Common.Managers
{
  public interface IArchivist
  {
    ArchiveProgressForm ProgressView { get; set; }
    DoWorkEventArgs DoWorkEventArgs { get; set; }
    void ArchiveManually();
    void Archive();
    bool IsDayRecuringDay(System.DateTime start, System.DateTime test, int recuringInterval);
  }
}
