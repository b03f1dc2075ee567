/*
 * Implements IUser with a new context on each call and saves ads as given. Both read methods copy
 * results into lists before the context is disposed, so callers can enumerate them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Good.Models
{
    public class IUserClass : IUser
    {
        public void savepost(POST p)
        {
            using (Database1Entities3 context = new Database1Entities3())
            {
                context.POSTs.Add(p);
                context.SaveChanges();
            }
        }

        public IEnumerable<POST> displaySpecificPosts(string title, string province, string city)
        {
            using (Database1Entities3 context = new Database1Entities3())
            {
                // Same filter as the admin search: the title contains the text, and province and
                // city match exactly.
                var r = from y in context.POSTs where (y.title.Contains(title) && y.province.Equals(province) && y.city.Equals(city)) select y;

                List<POST> p = r.ToList<POST>();
                return p;
            }

            }

        public IEnumerable<POST> viewAll()
        {
            using(Database1Entities3 context = new Database1Entities3())
            {
                // Every ad is loaded, with no paging or ordering.
                var d = from y in context.POSTs select y;
                List<POST> p = d.ToList<POST>();

                return p;
            }
        }

    }
}
