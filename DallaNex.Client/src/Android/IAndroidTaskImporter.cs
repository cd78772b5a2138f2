/*
 * Contract for importing tasks from a phone. It has a settable progress form and background-work
 * arguments, alongside parse, test and email-and-pin import calls.
 */
using System.ComponentModel;
using DallaNex.Client.Android.Forms;

namespace DallaNex.Client.Android {
    public interface IAndroidTaskImporter {
        string Parse(string task);
        ImportAndroidTasksProgressForm ProgressView { get; set; }
        DoWorkEventArgs DoWorkEventArgs { get; set; }
        void Execute();

        void TestImport();
        void Import(string email, string pin);
    }
}
