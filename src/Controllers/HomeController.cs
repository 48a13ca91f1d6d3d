/*
 * Serves the storefront. The Index actions put either all dresses or one category's dresses into
 * ViewBag.x and ViewBag.count, then render the matching view. Customers sign up and sign in
 * through the injected ICustomerRepo, and sign-in stores the customer Id in Session["login"];
 * logout clears it together with the admin session. The cartsave actions require that session
 * value. They insert a Cart row for the given product Id, tied to the customer, and return to the
 * category page they serve, while viewCart lists that customer's rows. search returns dresses by
 * designer name as JSON.
 */
using projEAD.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace projEAD.Controllers
{
    public class HomeController : Controller
    {
        IDressRepo idr;
        ICustomerRepo icr;
        public HomeController(IDressRepo d, ICustomerRepo c)
        {
            idr = d;
            icr = c;
        }



        public ActionResult Index()
        {
            // ViewBag.count comes from the same list, so it always matches the number of dresses
            // given to the view.
            List<Dress> data = idr.getAllDress();
            ViewBag.x = data;
            ViewBag.count = data.Count();
            return View();
        }

        public ActionResult Index1()
        {
            return View();
        }
        public ActionResult Index2()
        {
            // Index2, Index3 and Index4 differ only in the category string they pass to the
            // repository.
            List<Dress> d = idr.getCategoryDress("Barat");
            ViewBag.x = d;
            ViewBag.count = d.Count();
            return View();
        }
        public ActionResult Index3()
        {
            List<Dress> d = idr.getCategoryDress("Walima");
            ViewBag.count = d.Count();
            ViewBag.x = d;
            return View();

        }
        public ActionResult Index4()
        {
            List<Dress> d = idr.getCategoryDress("Mehndi");
            ViewBag.count = d.Count();
            ViewBag.x = d;
            return View();

        }
        public ActionResult Index5()
        {
            return View();
        }
        public ActionResult Index6()
        {
            return View();
        }

        [HttpPost]
        public RedirectToRouteResult save1()
        {
            string un = Request["u"];
            string pass = Request["p"];

            // Any match counts as success, and the first row's Id identifies the customer. An
            // empty list sends the user to Index5.
            List<Customer> x = icr.custSignin(un, pass);
            if (x.Count != 0)
            {
                Session["login"] = x[0].Id;
                return RedirectToAction("../Home/Index");
            }
            return RedirectToAction("../Home/Index5");
        }
        public RedirectToRouteResult logout()
        {
            // Clearing both keys signs out a customer and an admin with the same action.
            Session["login"] = null;
            Session["admin"] = null;
            return RedirectToAction("../Home/Index");
        }


        public RedirectToRouteResult cartsave2(string Id)
        {
            if (Session["login"] == null)
            {
                // Marks in the session that an add-to-cart was refused because no one was logged
                // in, then returns to the category page.
                Session["check"] = "12";
                return RedirectToAction("../Home/Index2");
            }
            // Each call opens a new context, and AddObject followed by SaveChanges inserts exactly
            // one Cart row.
            Database1Entities3 d = new Database1Entities3();
            Cart c = new Cart();
            c.ProId = Id;
            c.Id = Convert.ToInt32(Session["Price"]);
            c.CustomerId = (int?)Session["login"];
            d.Carts.AddObject(c);
            d.SaveChanges();
            return RedirectToAction("../Home/Index2");


        }
        public ActionResult viewCart()
        {
            Database1Entities3 d = new Database1Entities3();
            int? customer = (int?)Session["login"];
            var x = from y in d.Carts
                    where y.CustomerId == customer
                    select y;
            List<Cart> c = x.ToList();
            // With no cart rows, the user is redirected to Index3 and does not see an empty cart
            // page.
            if (c.Count > 0)
            {
                ViewBag.Count = c.Count;
                ViewBag.x = c;

                return View();
            }
            return RedirectToAction("../Home/Index3");
        }


        /// <summary>
        /// Works like cartsave2, except that every exit returns to Index3.
        /// </summary>
        public RedirectToRouteResult cartsave3(string Id)
        {

            if (Session["login"] == null)
            {
                Session["check"] = "12";
                return RedirectToAction("../Home/Index3");
            }
            Database1Entities3 d = new Database1Entities3();
            Cart c = new Cart();
            c.ProId = Id;
            c.Id = Convert.ToInt32(Session["Price"]);
            c.CustomerId = (int?)Session["login"];
            d.Carts.AddObject(c);
            d.SaveChanges();
            return RedirectToAction("../Home/Index3");

        }

        /// <summary>
        /// Works like cartsave2, except that every exit returns to Index4.
        /// </summary>
        public RedirectToRouteResult cartsave4(string Id)
        {
            if (Session["login"] == null)
            {
                Session["check"] = "12";
                return RedirectToAction("../Home/Index4");
            }
            Database1Entities3 d = new Database1Entities3();
            Cart c = new Cart();
            c.ProId = Id;
            c.Id = Convert.ToInt32(Session["Price"]);
            c.CustomerId = (int?)Session["login"];
            d.Carts.AddObject(c);
            d.SaveChanges();
            return RedirectToAction("../Home/Index4");

        }


        [HttpPost]
        public RedirectToRouteResult signUp(Customer c)
        {
            // The posted form is bound to a Customer and inserted as bound. Any database error
            // propagates out of the action.
            icr.custSignup(c);
            return RedirectToAction("../Home/Index");

        }

        public ActionResult Index7()
        {
            return View();
        }

        public JsonResult search(String nvlName)
        {
            // AllowGet lets this JSON be returned for GET requests. A null name yields an empty
            // array.
            return Json(idr.GetAllData(nvlName), JsonRequestBehavior.AllowGet);
           
        }






    }
}
