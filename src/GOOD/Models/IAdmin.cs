/*
 * Operations the admin controller needs: searching ads, deleting one day's ads and listing
 * contacts by province.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Good.Models
{
    public interface IAdmin
    {
        IEnumerable<POST> displaySpecificPosts1(string title, string province, string city);
        void deleteSpecificAds(DateTime dt);

        List<string> retProvinceSpecificPost(string province);

    }
}
