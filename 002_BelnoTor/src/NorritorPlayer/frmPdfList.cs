/*
 * Window that lists a subject's PDF documents in a grid with serial, title and file-name columns
 * and per-row view and download buttons. It also shows a loading image, a status label and a
 * download progress bar, and holds a Firestore database handle, a file path and the logged-in
 * user.
 */
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
	public class frmPdfList : Form
	{
		private List<PdfDetails> pdfDetailsList;

		private string pdfFilePath;

		private FirestoreDb firestoreDb;

		private IContainer components;

		private DataGridView dgvPdfList;

		private DataGridViewTextBoxColumn colSerial;

		private DataGridViewTextBoxColumn colTitle;

		private DataGridViewTextBoxColumn colFileName;

		private DataGridViewButtonColumn colView;

		private DataGridViewButtonColumn colDownload;

		private PictureBox pbLoading;

		private Label lblStatus;

		private ProgressBar pbDownload;

		public frmPdfList()
		{
			// The list and strings start empty rather than null, while the database handle stays
			// null until it is set.
			this.pdfFilePath = "";
			this.firestoreDb = null;
			this.pdfDetailsList = new List<PdfDetails>(0);
			this.subjectName = "";
		}

		public string subjectName { get; set; }

		public NorritorLogin userObj { get; set; }
	}
}
