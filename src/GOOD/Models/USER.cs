/*
 * An account, found by email, whose password is normally a salted hash, together with the user's
 * ads.
 */
namespace Good.Models
{
    using System.Collections.Generic;
    
    public class USER
    {
        public USER()
        {
            // Starts empty, so POSTs is not null on a new USER.
            this.POSTs = new HashSet<POST>();
        }
    
        public string email { get; set; }
        public string password { get; set; }
    
        public virtual ICollection<POST> POSTs { get; set; }
    }
}
