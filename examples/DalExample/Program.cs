using System;
using AbstractDAL.AdminUtility;
using AbstractDAL.NewLivePlayer.Model;

namespace DalExample
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Rows go to AppData/onlineplayer.db beside the program.
            LecturesDAL.AddLecture(new Lectures { UniqueId = "L-" + DateTime.Now.Ticks, LectureType = "Local File", ClassName = "Physics", SubClassName = "Optics", ClientCode = 1 });
            // UniqueId takes the clock ticks, so each run's new row differs from the rows of
            // earlier runs.
            foreach (Lectures lecture in LecturesDAL.GetAllLectures("Local File", 1))
            {
                Console.WriteLine(lecture.LectureId + "  " + lecture.UniqueId + "  " + lecture.ClassName + " / " + lecture.SubClassName);
            }
        }
    }
}
