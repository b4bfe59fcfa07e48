/*
 * Carries one serializable record of eight strings plus the integer sr. It holds plain data and
 * has no logic of its own.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
	[Serializable]
	public class PdfDetails
	{
		public string pdfn { get; set; }

		public string mpn { get; set; }

		public string pdfan { get; set; }

		public string pn { get; set; }

		public string ln { get; set; }

		public string li { get; set; }

		public string lu { get; set; }

		public string ui { get; set; }

		public int sr { get; set; }
	}
}
