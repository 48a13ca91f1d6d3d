/*
 * Reads dresses from the database with a new context on each call. It returns either all dresses,
 * those in one category, or those whose designer name equals the given value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace projEAD.Models
{
    public class DressRepository : IDressRepo
    {
        public List<Dress> getAllDress()
        {
            Database1Entities3 d = new Database1Entities3();
            return (from b in d.Dresses
                    select b).ToList();

        }

        public List<Dress> getCategoryDress(String s)
        {
            Database1Entities3 d = new Database1Entities3();
            return (from y in d.Dresses
                    where y.Category.Equals(s)
                    select y).ToList();
        }

        public List<Dress> GetAllData(string nvl)
        {
            Database1Entities3 d = new Database1Entities3();
            // A null name returns an empty list without querying the database.
            if (nvl != null)
            {
                return (from x in d.Dresses
                        where x.DesignerName.Equals(nvl)
                        select x).ToList();
            }
            else
            {
                return new List<Dress>();
            }

        }
    }
}
