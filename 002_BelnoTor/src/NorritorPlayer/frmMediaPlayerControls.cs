/*
 * Control window for a media player form, with play, pause, backward and forward buttons and
 * speed, full-screen, retry and auto-resume options. Its time labels and option controls are
 * public so the linked player form can read and update them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindowDisplayAffinity = BelnoTor.DisplayAffinity;

namespace BelnoTor.NorritorPlayer
{
	public partial class frmMediaPlayerControls : Form
	{
		private IContainer components;

		private Panel pnlControls;

		private Button btnPlay;

		private Button btnPause;

		private Button btnBackward;

		private Button btnForward;

		public Label tsslRemain;

		public Label lbTime;

		public ComboBox cmbSpeed;

		public CheckBox cbFullScreen;

		public CheckBox cbRetry;

		public CheckBox cbAutoResume;

		/// <summary>
		/// Win32 call that sets a window's display affinity, which governs whether its content
		/// shows up in screen captures; it returns false on failure.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
		private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, WindowDisplayAffinity affinity);

		public frmMediaPlayerControls()
		{
		}

		/// <summary>
		/// Player form these controls belong to; it stays null until a caller assigns it.
		/// </summary>
		public frmMediaPlayer frmMediaPlayer { get; set; }
	}
}
