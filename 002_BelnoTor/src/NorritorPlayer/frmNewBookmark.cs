/*
 * Dialog for naming a new bookmark: the caller fills the public properties with product, lecture,
 * class, URL and playback position, and the user types the bookmark's name.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
	public class frmNewBookmark : Form
	{
		private string bookmarkName;

		private IContainer components;

		private Label lblBookmark;

		private TextBox txtBookmark;

		private Button btnSave;

		public frmNewBookmark()
		{
		}

		public string productName { get; set; }

		public string bookmarkUrl { get; set; }

		public double bookmarkDuration { get; set; }

		public string lectureId { get; set; }

		public string userProductId { get; set; }

		public string className { get; set; }
	}
}
