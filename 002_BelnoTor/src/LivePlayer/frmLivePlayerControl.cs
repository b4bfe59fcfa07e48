/*
 * Provides a control bar for the live player whose handlers act on the frmVisioPlayerWithComments
 * it is given: mute and microphone buttons flip flags on that form's liveStudent.settings. Other
 * buttons open the rules dialog, open a chat window that sends a question at once, or exclude this
 * window from screen capture through a Win32 call. The player property must be set before the mute
 * or microphone buttons are used; otherwise the property access throws and the catch ignores the
 * click.
 */
using Google.Cloud.Firestore;
using Newtonsoft.Json;
using BelnoTor.LivePlayer.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using BelnoTor.Constants;

namespace BelnoTor.LivePlayer
{
    public partial class frmLivePlayerControl : Form
    {
        private IContainer components = null;
        private Panel pnlControls;
        private CheckBox chkScreenRecorder;
        private Button btnMuteUnmute;
        private Button btnCaptureMic;
        private Button btnAskAQuestion;
        private Label lblQuality;
        private Button btnLogClose;
        public Label lblVolume;
        public ComboBox cmbQuality;
        public Button btnPlay;
        private Button btnInappropriateRules;
        private Panel pnlActions;
        private Button btnResetAgora;
        private Button btnScreenRecorder;
        public Button btnPinMessage;

        /// <summary>
        /// Values handed to SetWindowDisplayAffinity; the uint base type matches the unmanaged
        /// parameter.
        /// </summary>
        private enum DisplayAffinity : uint
        {
            WDA_NONE = 0x00000000,
            WDA_MONITOR = 0x00000001,
            WDA_EXCLUDEFROMCAPTURE = 0x00000011
        }

        /// <summary>
        /// Shared with the player window; the mute and microphone handlers change settings on its
        /// liveStudent object rather than on this form.
        /// </summary>
        public frmVisioPlayerWithComments frmVisioPlayerWithComments { get; set; }

        public frmLivePlayerControl()
        {
            InitializeComponent();
        }

        private void frmLivePlayerForm_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        private async void btnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {

            }
        }        

        private void btnAddVideo_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }        

        private void btnAddAudio_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Imported from user32; it returns false when the affinity cannot be set for the given
        /// window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
        private static extern bool SetWindowDisplayAffinity(
            IntPtr hWnd,
            DisplayAffinity dwAffinity);
        private void btnScreenRecorder_Click(object sender, EventArgs e)
        {
            try
            {
                // The affinity applies only to this form's own window handle; when it succeeds,
                // the window is also removed from the taskbar, and when it fails, a message box is
                // shown instead.
                if(SetWindowDisplayAffinity(this.Handle, DisplayAffinity.WDA_EXCLUDEFROMCAPTURE))
                {
                    this.ShowInTaskbar = false;
                }
                else
                {
                    MessageBox.Show("Error in Setting window to record.");
                }
            }
            catch(Exception ex)
            {
                
            }
        }

        private void btnInappropriateRules_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmInappropriateRules frm = new frmInappropriateRules())
                    frm.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnLogClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch(Exception ex)
            {
                
            }
        }

        private void btnMuteUnmute_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips the Mute flag on the shared settings object; this form changes
                // no button text or image to match.
                if (frmVisioPlayerWithComments.liveStudent.settings.Mute == false)
                {
                    frmVisioPlayerWithComments.liveStudent.settings.Mute = true;
                }
                else
                {
                    frmVisioPlayerWithComments.liveStudent.settings.Mute = false;
                }
            }
            catch(Exception ex)
            {
                
            }
        }

        private void btnCaptureMic_Click(object sender, EventArgs e)
        {
            try
            {
                // Works the same way as mute, flipping CaptureMic on the same settings object.
                if (frmVisioPlayerWithComments.liveStudent.settings.CaptureMic == false)
                {
                    frmVisioPlayerWithComments.liveStudent.settings.CaptureMic = true;
                }
                else
                {
                    frmVisioPlayerWithComments.liveStudent.settings.CaptureMic = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnAskAQuestion_Click(object sender, EventArgs e)
        {
            try
            {
                string question = "?";
                // The chat form gets this control form as a reference and is placed 821 pixels to
                // the right of and 10 pixels above this form's top-left corner.
                var frmChat = new frmChatControl(this);
                frmChat.StartPosition = FormStartPosition.Manual;
                frmChat.Location = new System.Drawing.Point(this.Location.X + 821, this.Location.Y - 10);
                // Turning TopMost on and then off raises this window to the front without leaving
                // it pinned above other windows.
                TopMost = true;
                TopMost = false;
                frmChat.Show();
                // The chat form is shown before the message is sent, and the question text is a
                // single "?".
                frmChat.SendMessageFromPlayer(question);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnResetAgora_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch(Exception ex)
            {
                
            }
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
