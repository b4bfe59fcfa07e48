using System;

namespace AbstractDAL.NewLivePlayer.Model
{
    /// <summary>
    /// Serializable lets the binary formatter copy these auto-property backing fields; an absent
    /// key leaves strings null and ints zero.
    /// </summary>
    [Serializable]
    public class ClassNote : object
    {
        public string mc { get; set; }

        public string c { get; set; }

        public string n { get; set; }

        public string ui { get; set; }

        public string nd { get; set; }

        public string nud { get; set; }

        public int i { get; set; }

        public string nt { get; set; }

        public int cc { get; set; }
    }
}
