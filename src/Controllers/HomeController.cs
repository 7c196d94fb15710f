/*
 * Exposes the register form's checks and the site's write actions as MVC endpoints that take form
 * or JSON input bound to the model types. The email check queries a database context directly, and
 * every other action hands its input to one shared repository. Only SaveUser checks the bound
 * model first; the void actions send no body back.
 */
using System.Linq;
using System.Web.Mvc;
using IslamicPorta.Models;

namespace IslamicPorta.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// Each controller instance creates its own repository, and every action except
        /// IsValidEmail calls it.
        /// </summary>
        IUserRepository repository = new UserRepository();

        // Remote check of the register form: is the email free
        public JsonResult IsValidEmail(string email)
        {
            // Answers true when no stored user has this email, so the client can accept it. GET is
            // allowed, and a new context is opened and disposed for each call.
            using (DbEntities2 db = new DbEntities2())
                return Json(!db.users.Any(x => x.email == email), JsonRequestBehavior.AllowGet);
        }

        // Registers a valid user, or answers the broken rules
        [HttpPost]
        public JsonResult SaveUser(user u)
        {
            if (ModelState.IsValid)
                repository.SaveUser(u);
            // Flattens every binding and validation error into one message list, so an empty array
            // means the user was saved.
            return Json(ModelState.Values.SelectMany(x => x.Errors).Select(x => x.ErrorMessage));
        }

        [HttpPost]
        public void DeleteUser(int id)
        {
            repository.DeleteUser(id);
        }

        [HttpPost]
        public void DeleteQuestion(int questionId)
        {
            repository.DeleteQuestion(questionId);
        }

        [HttpPost]
        public void DeleteAnswer(answer a)
        {
            repository.DeleteAnswer(a);
        }

        [HttpPost]
        public void SaveAnswer(answer a, string ans)
        {
            repository.SaveAnswer(a, ans);
        }

        [HttpPost]
        public void PostQuestion(string title, string question, user u)
        {
            repository.PostQuestion(title, question, u);
        }

        [HttpPost]
        public void AddLike(question q)
        {
            repository.AddLike(q);
        }

        /// <summary>
        /// Tests show this stores a like row with the user and question ids, while AddLike only
        /// raises the question's counter.
        /// </summary>
        [HttpPost]
        public void LikeQuestion(user u, question q)
        {
            repository.LikeQuestion(u, q);
        }

        [HttpPost]
        public void DeleteLike(like l)
        {
            repository.DeleteLike(l);
        }
    }
}
