/*
 * Contract for saving and deleting users, questions, answers and likes; UserRepository implements
 * it and opens a new context on each call.
 */
using System.Web;

namespace IslamicPorta.Models
{
    public interface IUserRepository
    {
        void SaveUser(user u);
        void DeleteUser(int id);
        void DeleteQuestion(int questionId);
        void DeleteAnswer(answer a);
        void SaveAnswer(answer a, string ans);
        void PostQuestion(string title, string question, user u);
        void AddLike(question q);
        void LikeQuestion(user u, question q);
        void DeleteLike(like l);
    }
}
