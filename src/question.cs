/*
 * Question row with a nullable like counter and a collection of the answers that refer to it.
 */
using System.Collections.Generic;

namespace IslamicPorta.Models
{
    public class question
    {
        public question()
        {
            // Starting with an empty set lets answers be added to a new question without a null
            // check.
            this.answers = new HashSet<answer>();
        }
    
        public int qid { get; set; }
        public string title { get; set; }
        public string userquestion { get; set; }
        public int? uid { get; set; }
        public System.DateTime? date { get; set; }
        public int? like { get; set; }
    
        public virtual ICollection<answer> answers { get; set; }
    }
}
