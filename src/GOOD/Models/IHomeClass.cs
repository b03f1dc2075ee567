/*
 * Implements IHome with a fresh context on each call. Sign-up stores passwords through
 * Crypto.HashPassword. Login turns a stored plain-text password into a hash once it matches, and
 * otherwise verifies the hash. It returns 1 for the admin email, 2 for other users and 0 on
 * failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Helpers;

namespace Good.Models
{
    public class IHomeClass : IHome
    {
        private const int HashLength = 68;   // Crypto.HashPassword: 49 bytes in base64

        public int verifyLogin(USER uu)
        {
            int s = -1;
            using(Database1Entities3 context = new Database1Entities3())
            {
                USER u = context.USERs.FirstOrDefault(x => x.email.Equals(uu.email));
                // Passwords are kept as salted hashes (HashLength characters); one still kept as
                // plain text from before is hashed at its first right login.
                if (u != null && u.password.Length != HashLength && u.password.Equals(uu.password))
                {
                    u.password = Crypto.HashPassword(uu.password);
                    context.SaveChanges();
                }
                else if (u != null && (uu.password == null || u.password.Length != HashLength || !Crypto.VerifyHashedPassword(u.password, uu.password)))
                    u = null;

                if (u != null)
                {
                      // Only this one email is the admin, and HomeController turns the code into
                      // the session flag.
                      if (u.email.Equals("admin@petads.example"))
                         s = 1;
                      else
                        s = 2;
                }
                else 
                {
                   
                        s = 0;
                }
                          
            }
            return s;
        }

        public bool GetStatus(string email)
        {
            USER u;
            using (Database1Entities3 context = new Database1Entities3())
            {
                // The lookup finishes before the context closes, and only whether a user was found
                // is returned.
                u = context.USERs.FirstOrDefault(x => x.email.Equals(email));
            }
           
                if (u == null)
                    return false;
                else
                    return true;
         }
        public void saveuser(USER u)
        {
            using (Database1Entities3 context = new Database1Entities3())
            {
                u.password = Crypto.HashPassword(u.password);
                context.USERs.Add(u);
                context.SaveChanges();
            }

        }
    }
}
