using System;
using System.Linq;
using System.Web;

namespace Good.Models
{
    public class IHomeClass : IHome
    {
        public int verifyLogin(USER uu)
        {
            int s = -1;
            using(Database1Entities3 context = new Database1Entities3())
            {
                USER u = context.USERs.FirstOrDefault(x => (x.email.Equals(uu.email) && x.password.Equals(uu.password)));

                if (u != null)
                {
                      if (u.email.Equals("admin@petads.example") && u.password.Equals("admin"))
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
                context.USERs.Add(u);
                context.SaveChanges();
            }

        }
    }
}
