/*
 * Declares AdminRepository, a class with no members.
 */
using System.Web;

namespace projectAuto.Models
{
    public class AdminRepository
    {
    }
}
