/*
 * Holds a user id and password pair as two plain strings.
 */
using System.Data.Entity;
using System.Web;

namespace projectAuto.Models
{
    public class userloginmodel
    {
        public string UserId { get; set; }

        public  string Password { get; set; }
    }
}
