namespace DallaNex.Client.Controls.Forms
{
    partial class TestTaskBasedLoadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._DataLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // _DataLabel
            // 
            this._DataLabel.Location = new System.Drawing.Point(33, 33);
            this._DataLabel.Name = "_DataLabel";
            this._DataLabel.Size = new System.Drawing.Size(69, 13);
            this._DataLabel.TabIndex = 0;
            this._DataLabel.Text = "No data yet...";
            // 
            // TestTaskBasedLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this._DataLabel);
            this.Name = "TestTaskBasedLoadForm";
            this.Text = "TestTaskBasedLoadForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl _DataLabel;
    }
}
