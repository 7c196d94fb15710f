/*
 * Answer row tied to its question through the nullable qid, with the question itself reachable
 * through the virtual navigation property.
 */
namespace IslamicPorta.Models
{
    public class answer
    {
        public int aid { get; set; }
        public int? qid { get; set; }
        public string answer1 { get; set; }
        public System.DateTime? ansdate { get; set; }
        public int uid { get; set; }

        public virtual question question { get; set; }
    }
}
