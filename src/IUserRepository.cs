using System.Web;

namespace IslamicPorta.Models
{
    public interface IUserRepository
    {
        void SaveUser(user u);
        void DeleteUser(int id);
        void DeleteQuestion(int i);
        void DeleteAnswer(answer u);
        void SaveAnswer(answer a, string s);
        void PostQuestion(string s1, string s2, user u);
        void AddLike(question q);
        void LikeQuestion(user u, question q);
        void DeleteLike(like l);
    }
}
