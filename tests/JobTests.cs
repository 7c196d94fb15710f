/*
 * Tests the repository against a real database: each test deletes the file and rebuilds it from
 * schema.sql. Ali is seeded as user 1. The tests write through the repository and read rows back
 * through new contexts, checking stored fields, counts and deletion scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IslamicPorta.Models;
using Xunit;

namespace IslamicPorta.Tests
{
    public class JobTests
    {
        IUserRepository repository = new UserRepository();

        // A new database for each test
        public JobTests()
        {
            // xUnit builds a new instance for each test, so every test starts on fresh tables and
            // the tests can use ids 1 and 2.
            File.Delete("islamicporta.db");
            using (DbEntities2 db = new DbEntities2())
                db.Database.ExecuteSqlCommand(File.ReadAllText("../../../../src/schema.sql"));
            repository.SaveUser(new user { name = "Ali", city = "L", email = "ali@x.org", password = "p", confirm = "p" });
        }

        /// <summary>
        /// Reads a table on a short-lived context and materialises it with ToList before disposal,
        /// so results reflect what the repository committed.
        /// </summary>
        static List<T> Rows<T>(Func<DbEntities2, IEnumerable<T>> table)
        {
            using (DbEntities2 db = new DbEntities2())
                return table(db).ToList();
        }

        [Fact]
        public void RegisterThenDeleteAccount()
        {
            Assert.Equal("ali@x.org", Rows(db => db.users).Single().email);
            repository.DeleteUser(1);
            Assert.Empty(Rows(db => db.users));
        }

        [Fact]
        public void PostQuestionAnswerThenDeleteAnswer()
        {
            repository.PostQuestion("Fasting", "When?", new user { uid = 1 });
            question q = Rows(db => db.questions).Single();
            Assert.Equal(new object[] { "Fasting", "When?", 1, 0 }, new object[] { q.title, q.userquestion, q.uid, q.like });
            repository.SaveAnswer(new answer { qid = q.qid }, "At dawn");
            answer a = Rows(db => db.answers).Single();
            Assert.True(a.answer1 == "At dawn" && a.ansdate != null);
            repository.DeleteAnswer(a);
            Assert.Empty(Rows(db => db.answers));
        }

        [Fact]
        public void DeleteQuestionTakesOnlyItsAnswersAndLikes()
        {
            foreach (int qid in new[] { 1, 2 })
            {
                // The default user has uid 0. The loop gives questions 1 and 2 one answer and one
                // like each, so deleting question 1 must leave one of each for question 2.
                repository.PostQuestion("T" + qid, "?", new user());
                repository.SaveAnswer(new answer { qid = qid }, "x");
                repository.LikeQuestion(new user { uid = 1 }, new question { qid = qid });
            }
            repository.DeleteQuestion(1);
            Assert.Equal("T2", Rows(db => db.questions).Single().title);
            Assert.Equal(2, Rows(db => db.answers).Single().qid);
            Assert.Equal(2, Rows(db => db.likes).Single().qid);
        }

        [Fact]
        public void LikeRaisesCountAndUnlikeRemovesRecord()
        {
            repository.PostQuestion("A", "a?", new user());
            // Adds a second question with schema defaults, so AddLike on ids 1, 1, 2 gives counts
            // 2 and 1.
            using (DbEntities2 db = new DbEntities2())
                db.Database.ExecuteSqlCommand("INSERT INTO question DEFAULT VALUES");
            foreach (int qid in new[] { 1, 1, 2 })
                repository.AddLike(new question { qid = qid });
            Assert.Equal(new int?[] { 2, 1 }, Rows(db => db.questions).Select(x => x.like));
            repository.LikeQuestion(new user { uid = 1 }, new question { qid = 1 });
            like l = Rows(db => db.likes).Single();
            // The like row stores the question text along with both ids.
            Assert.Equal(new object[] { 1, 1, "a?" }, new object[] { l.uid, l.qid, l.question });
            repository.DeleteLike(l);
            Assert.Empty(Rows(db => db.likes));
            // After the like-then-unlike round trip, question 1's count is 1, one below the 2 that
            // AddLike set.
            Assert.Equal(1, Rows(db => db.questions)[0].like);
        }
    }
}
