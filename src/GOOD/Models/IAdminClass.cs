/*
 * Implements IAdmin against the database, opening a new context in each method and disposing it
 * before returning. Queries are turned into lists inside the using block, because enumerating them
 * after the context is gone would fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Good.Models
{
    public class IAdminClass : IAdmin
    {
        public List<string> retProvinceSpecificPost(string province)
        {
            List<string> l = new List<string>();
            using (Database1Entities3 context = new Database1Entities3())
            {
                var r = from t in context.POSTs where t.province.Equals(province) select t;
                foreach (POST g in r)
                {
                    // Each entry reads "name : email  :  phone  :  province  :  city", and only
                    // the first separator has single spaces.
                    string n = g.name + " : " + g.email + "  :  " + g.phoneno + "  :  " + g.province + "  :  " + g.city;
                    l.Add(n);
                }
                return l;
            }

        }

        public IEnumerable<POST> displaySpecificPosts1(string title, string province, string city)
        {
            using (Database1Entities3 context = new Database1Entities3())
            {
                // The title matches any ad that contains the text, while province and city must
                // match exactly.
                var r = from y in context.POSTs where (y.title.Contains(title) && y.province.Equals(province) && y.city.Equals(city)) select y;

                List<POST> p = r.ToList<POST>();
                return p;
            }
        }
        public void deleteSpecificAds(DateTime dt)
        {
            using (Database1Entities3 context = new Database1Entities3())
            {
                // Compares year, month and day only, so the time of posting is ignored.
                var r = from y in context.POSTs where (y.date.Month == dt.Month && y.date.Day == dt.Day && y.date.Year == dt.Year) select y;

                foreach (POST p in r)
                {
                    context.POSTs.Remove(p);
                }
                context.SaveChanges();
            }

        }

    }
}
