/*
 * Declares repository contracts for dresses, customers and admins. The interfaces hold only
 * signatures, so the implementations decide filtering, credential matching and empty or null
 * results.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Common;

namespace projEAD.Models
{
    // The IDressRepo provides an abstraction over the data access layer. 

    public interface IDressRepo
    {
        List<Dress> getAllDress();
        List<Dress> getCategoryDress(string s);
        List<Dress> GetAllData(string nvl);
    }

    public interface ICustomerRepo
    {
        void custSignup(Customer cust);
        List<Customer> custSignin(string us, string pas);
        
    }
    public interface IAdminRepo
    {
        AdminPanel adminSignin(string us, string pas);
    }
}
