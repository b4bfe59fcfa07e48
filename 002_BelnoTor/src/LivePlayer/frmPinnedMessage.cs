/*
 * Shows a list of pinned chat messages. The caller assigns pinnedMessages before the dialog opens;
 * Load binds the list box to it, showing each item's Message with its Id as the value, and OK
 * closes the dialog.
 */
using BelnoTor.LivePlayer.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTor.LivePlayer
{
    public partial class frmPinnedMessage : Form
    {
        private IContainer components = null;
        private ListBox lstPinnedMessages;

        public List<AttachmentComment> pinnedMessages { get; set; }

        public frmPinnedMessage()
        {
            InitializeComponent();
        }

        private void frmPinnedMessage_Load(object sender, EventArgs e)
        {
            try
            {
                this.lstPinnedMessages.DataSource = pinnedMessages;
                // Member names are given as strings, so they must match property names on
                // AttachmentComment; renaming those properties breaks the binding without a
                // compile error.
                this.lstPinnedMessages.ValueMember = "Id";
                this.lstPinnedMessages.DisplayMember = "Message";
            }
            catch(Exception ex)
            {

            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            catch (Exception ex)
            {

            }

            base.Dispose(disposing);
        }
    }
}
