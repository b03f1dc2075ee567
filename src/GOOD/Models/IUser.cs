/*
 * Operations the user controller needs: saving an ad, searching ads and listing all of them.
 */
using System.Collections.Generic;
using System.Web;

namespace Good.Models
{
    public interface IUser
    {
        void savepost(POST p);
        IEnumerable<POST> displaySpecificPosts(string title, string province, string city);
        IEnumerable<POST> viewAll();
    }
}
