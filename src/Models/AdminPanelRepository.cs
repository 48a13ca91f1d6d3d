/*
 * Returns the first admin row that matches both the user name and the password, or null when none
 * matches.
 */
using System;
using System.Linq;

namespace projEAD.Models
{
    public class AdminPanelRepository : IAdminRepo
    {
        public AdminPanel adminSignin(String un, String pas)
        {
            Database1Entities3 d = new Database1Entities3();
            return d.AdminPanels.FirstOrDefault(x => x.UserName == un && x.Password == pas);
        }
    }
}
