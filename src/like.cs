/*
 * Like row linking a user to a question, with the question text copied in.
 */
namespace IslamicPorta.Models
{
    public class like
    {
        public int likeid { get; set; }
        public int? qid { get; set; }
        public int? uid { get; set; }
        public string question { get; set; }
    }
}
