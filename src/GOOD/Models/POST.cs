/*
 * An ad as stored by Entity Framework: contact details, place, posting time, two picture file
 * names under ~/Images, and a whole-number price.
 */
namespace Good.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;


    public class POST
    {
        public string title { get; set; }
        public string description { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        [DataType(DataType.PhoneNumber)]
        public string phoneno { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        /// <summary>
        /// The admin's delete matches this by calendar day.
        /// </summary>
        public System.DateTime date { get; set; }
        public string image { get; set; }
        public string image1 { get; set; }
        public int id { get; set; }
        public int price { get; set; }
    
        public virtual USER USER { get; set; }
    }
}
