using System.Windows.Forms;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// The rules of conduct in a live class.
    /// </summary>
    public class frmInappropriateRules : Form
    {
        public frmInappropriateRules()
        {
            InitializeComponent();
        }

        #region Dispose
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRules = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRules
            // 
            this.lblRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRules.Location = new System.Drawing.Point(0, 0);
            this.lblRules.Name = "lblRules";
            this.lblRules.Padding = new System.Windows.Forms.Padding(12);
            this.lblRules.Size = new System.Drawing.Size(360, 140);
            this.lblRules.TabIndex = 0;
            this.lblRules.Text = "1. Be respectful to the teacher and the other learners.\n2. Do not share offensive content.\n3. Do not record or share the class.";
            // 
            // frmInappropriateRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.lblRules);
            this.Name = "frmInappropriateRules";
            this.Text = "Inappropriate Rules";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRules;
    }
}
