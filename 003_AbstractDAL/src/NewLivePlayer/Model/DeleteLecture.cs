using System;


namespace AbstractDAL.NewLivePlayer.Model
{
    /// <summary>
    /// Serializable allows binary copies; property names are the exchange keys and must stay as
    /// written.
    /// </summary>
    [Serializable]
    public class DeleteLecture : object
    {

        public string mc { get; set; }

        public string c { get; set; }

        public int i { get; set; }

        public string ldb { get; set; }

        public string ldd { get; set; }

        public string ui { get; set; }

        public int sr { get; set; }
    }
}
