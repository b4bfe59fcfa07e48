/*
 * Maps rows of the SQLite table NorritorCourses; c, ui and cc get readable column names, while the
 * other properties keep their own names as columns.
 */
using SQLite;
using System;

namespace AbstractDAL.OldPlayer.Model
{
	[Serializable]
	[Table("NorritorCourses")]
	public class NorritorCourse
	{
		[Column("CourseId")]
		public string c { get; set; }

		public double d { get; set; }

		[Column("UniqueId")]
		public string ui { get; set; }

		public string v { get; set; }

		public string mc { get; set; }

		/// <summary>
		/// Auto-incremented primary key, so the database assigns it on insert.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int i { get; set; }

		[Column("ClientCode")]
		public int cc { get; set; }
	}
}
