using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace IslamicPorta.Models
{
    public class UserRepository : IUserRepository
    {
        // Stores the user entity detail in DB
        public void SaveUser(user u)
        {
            // Each method opens and disposes its own context, and every SaveChanges call commits
            // on its own.
            using (DbEntities2 db = new DbEntities2())
            {
                db.users.Add(u);
                db.SaveChanges();
            }
        }

        // Stores the user's answer in DB
        public void SaveAnswer(answer a, string ans)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                // The date is set here, replacing any value the caller put on a.
                a.ansdate = DateTime.Now;
                a.answer1 = ans;
                db.answers.Add(a);
                db.SaveChanges();
            }
        }

        // Deletes the account from user entity
        public void DeleteUser(int id)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                // First throws if no user has this id.
                user u = db.users.First(x => x.uid == id);
                db.users.Remove(u);
                db.SaveChanges();
            }
        }

        // Delete the user's question
        // Delete the all answer and likes(if any) of the question with the all question details
        public void DeleteQuestion(int questionId)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                // First throws if no question has this id.
                question q = db.questions.First(x => x.qid == questionId);
                //deleting the answer
                var allAnswer = db.answers.Where(x => x.qid == q.qid);

                foreach (var ans in allAnswer)
                {
                    db.answers.Remove(ans);
                }

                // Answers, likes and the question are saved in three steps, so a failure in a
                // later step leaves the earlier deletions committed.
                db.SaveChanges();

                // deleting the likes
                var allLikes = db.likes.Where(x => x.qid == q.qid);

                foreach (var lik in allLikes)
                {
                    db.likes.Remove(lik);
                }
                db.SaveChanges();
                //Deleting the question
                db.questions.Remove(q);
                db.SaveChanges();

            }

        }
        //Deletes the user's answer
        public void DeleteAnswer(answer a)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                // Only a.aid is read; the row is reloaded in this context before it is removed.
                answer aa = db.answers.First(x => x.aid == a.aid);
                db.answers.Remove(aa);
                db.SaveChanges();
            }
        }

        // Unlikes the question by removing the like entry with the same likeid
        public void DeleteLike(like l)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                like li = db.likes.First(x => x.likeid == l.likeid);
                // A null count stays null after the decrement, because nullable arithmetic yields
                // null.
                db.questions.First(x => x.qid == li.qid).like--;
                db.likes.Remove(li);
                db.SaveChanges();
            }
        }

        //Increments the like count of the question with the same questionId
        public void AddLike(question q)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                question qq = db.questions.First(x => x.qid == q.qid);
                // A null count becomes 1, since null + 1 would stay null.
                if (qq.like == null)
                    qq.like = 1;
                else
                    qq.like = qq.like + 1;
                db.Entry(qq).State = System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
            }
        }

        // Insert the User's id, question detail and QuestionId in the like entity to allow the users to unlike the question for later if desires.
        public void LikeQuestion(user u, question q)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                // Both lookups throw if the id is missing, so a like is only stored for an
                // existing question and user.
                question qq = db.questions.First(x => x.qid == q.qid);
                user uu = db.users.First(x => x.uid == u.uid);
                like li = new like();
                li.uid = uu.uid;
                li.qid = qq.qid;
                // This stores a copy of the text, which is not updated if the question later
                // changes.
                li.question = qq.userquestion;
                db.likes.Add(li);
                db.SaveChanges();

            }
        }
        //Insert the question detail below in the question entity
        public void PostQuestion(string title, string question, user u)
        {
            using (DbEntities2 db = new DbEntities2())
            {
                question ask = new question();
                ask.userquestion = question;
                ask.date = System.DateTime.Now;
                ask.title = title;
                // New questions start at 0 rather than null.
                ask.like = 0;
                ask.uid = u.uid;
                db.questions.Add(ask);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Calls through the interface forward here, so both paths behave the same.
        /// </summary>
        void IUserRepository.SaveUser(user u)
        {
            SaveUser(u);
        }
    }
}
