/*
 * A small window listing the links found in a task, shown where the caller places it. Clicking a
 * link opens it through the shell, as a single link is opened straight away, and closes the
 * window; so does leaving the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DallaNex.Client.Controls.Forms
{
    public class HyperlinksForm : XtraForm
    {
        private IContainer components;
        private ListBoxControl _HyperlinksListBoxControl;

        public HyperlinksForm(List<string> hyperlinks)
        {
            InitializeComponent();
            // Items keep the order of the given list, and the list must not be null because
            // ToArray is called on it.
            _HyperlinksListBoxControl.Items.AddRange(hyperlinks.ToArray());
        }

        /// <summary>
        /// Opens the clicked link as WorkingDayForm.HandleHyperlinks opens a single one.
        /// </summary>
        private void OnHyperlinksListBoxControlClick(object sender, EventArgs e)
        {
            var hyperlink = _HyperlinksListBoxControl.SelectedItem as string;
            // A click on empty space below the last item can leave nothing selected, so nothing is
            // opened then.
            if (hyperlink == null)
            {
                return;
            }
            Process process = new Process();
            // UseShellExecute hands the link to the shell, which picks the program registered for
            // it instead of running it as an executable.
            process.StartInfo = new ProcessStartInfo { UseShellExecute = true, FileName = hyperlink, Arguments = hyperlink };
            process.Start();
            // The window closes once the link is started.
            Close();
        }

        private void OnFormDeactivate(object sender, EventArgs e)
        {
            // The window is dismissed like a popup whenever focus moves elsewhere.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._HyperlinksListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this._HyperlinksListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _HyperlinksListBoxControl
            // 
            this._HyperlinksListBoxControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._HyperlinksListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HyperlinksListBoxControl.Name = "_HyperlinksListBoxControl";
            this._HyperlinksListBoxControl.TabIndex = 0;
            this._HyperlinksListBoxControl.Click += new System.EventHandler(this.OnHyperlinksListBoxControlClick);
            // 
            // HyperlinksForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this._HyperlinksListBoxControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "HyperlinksForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Links";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.OnFormDeactivate);
            ((System.ComponentModel.ISupportInitialize)(this._HyperlinksListBoxControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
