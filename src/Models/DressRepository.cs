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
            List<Dress> k = new List<Dress>();
            k = (from b in d.Dresses
                 select b).ToList();
            return k;

        }

        public List<Dress> getCategoryDress(String s)
        {
            Database1Entities3 d = new Database1Entities3();
            List<Dress> k = new List<Dress>();

            k = ((from y in d.Dresses
                  where y.Category.Equals(s)
                  select y).ToList());

            return k;
        }

        public List<Dress> GetAllData(string nvl)
        {
            Database1Entities3 d = new Database1Entities3();
            if (nvl != null)
            {
                List<Dress> k = (from x in d.Dresses
                                 where x.DesignerName.Equals(nvl)
                                 select x).ToList();
                return k;
            }
            else
            {
                List<Dress> k = new List<Dress>();
                return k;
            }

        }
    }
}
