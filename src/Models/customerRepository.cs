/*
 * Inserts new customers and finds customers by exact user name and password, with a new context
 * for each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace projEAD.Models
{
    public class customerRepository : ICustomerRepo
    {
        public void custSignup(Customer cust)
        {
            Database1Entities3 d = new Database1Entities3();
            d.Customers.AddObject(cust);
            d.SaveChanges();
        }
        public List<Customer> custSignin(String un, String pas)
        {
            Database1Entities3 d = new Database1Entities3();
            // Returns a list rather than a single row, so HomeController treats an empty list as a
            // failed sign-in.
            return (from y in d.Customers
                    where (y.UserName == un) && (y.Password == pas)
                    select y).ToList();
        }
    }
}
