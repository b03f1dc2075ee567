/*
 * Login, sign-up and email lookup used by HomeController.
 */
using System.Web;

namespace Good.Models
{
    public interface IHome
    {
        int verifyLogin(USER u);
        void saveuser(USER u);

        bool GetStatus(string email);
    }
}
