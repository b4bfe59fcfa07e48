/*
 * Control window for the player form, with playback, volume, mute and full-screen buttons, a speed
 * list and a MACTrackBar timeline. The timeline, labels and option boxes are public so the linked
 * player form can update the position, remaining time, volume and playlist visibility.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EConTech.Windows.MACUI;
using WindowDisplayAffinity = BelnoTor.DisplayAffinity;

namespace BelnoTor.NorritorPlayer
{
	public partial class frmOttPlayerControls : Form
	{
		private IContainer components;

		private Panel pnlPlayback;

		private Button btnPlay;

		private Button btnPause;

		private Button btnStop;

		private Panel pnlVolume;

		private Button btnVolumeDown;

		private Button btnVolumeUp;

		private Button btnFullScreen;

		public Label lblVolume;

		public Label tsslRemain;

		public Label lbTime;

		public ComboBox cmbSpeed;

		public MACTrackBar tbTimeline;

		public CheckBox cbAutoResume;

		public CheckBox cbRetry;

		public CheckBox cbHidePlaylist;

		public Button btnMute;

		private Label lblSpeed;

		/// <summary>
		/// Same Win32 display-affinity call, taking a window handle and the DisplayAffinity value
		/// aliased from the BelnoTor namespace.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
		private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, WindowDisplayAffinity affinity);

		public frmOttPlayerControls()
		{
		}

		/// <summary>
		/// Player form driven by these controls; it stays null until a caller assigns it.
		/// </summary>
		public frmPlayer frmPlayer { get; set; }
	}
}
