/*
 * Provides the Entity Framework ObjectContext for the Database1Entities3 container and exposes one
 * entity set for each of five model types. Each set is created on first read and cached in a
 * private field, so later reads return the same ObjectSet for the life of the context. The AddTo
 * methods queue new entities under an entity-set name, and those entities reach the database only
 * when the context saves changes. Every constructor turns on lazy loading.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;

namespace projEAD.Models
{
    public class Database1Entities3 : ObjectContext
    {
        /// <summary>
        /// The "name=" form reads the connection string from the configuration entry called
        /// Database1Entities3.
        /// </summary>
        public Database1Entities3()
            : base("name=Database1Entities3", "Database1Entities3")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a full entity connection string; the second base argument sets the default
        /// container, so set names resolve without a prefix.
        /// </summary>
        public Database1Entities3(string connectionString)
            : base(connectionString, "Database1Entities3")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses an EntityConnection built by the caller.
        /// </summary>
        public Database1Entities3(EntityConnection connection)
            : base(connection, "Database1Entities3")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    

        /// <summary>
        /// These backing fields stay null until the matching property is first read.
        /// </summary>
        private ObjectSet<AdminPanel> _AdminPanels;

        private ObjectSet<Cart> _Carts;

        private ObjectSet<Customer> _Customers;

        private ObjectSet<CustomerPanel> _CustomerPanels;

        private ObjectSet<Dress> _Dresses;

        public ObjectSet<AdminPanel> AdminPanels
        {
            get
            {
                // The string given to CreateObjectSet must match the container's entity-set name,
                // and the AddTo methods use the same names.
                if ((_AdminPanels == null))
                {
                    _AdminPanels = base.CreateObjectSet<AdminPanel>("AdminPanels");
                }
                return _AdminPanels;
            }
        }

        public ObjectSet<Cart> Carts
        {
            get
            {
                if ((_Carts == null))
                {
                    _Carts = base.CreateObjectSet<Cart>("Carts");
                }
                return _Carts;
            }
        }

        public ObjectSet<Customer> Customers
        {
            get
            {
                if ((_Customers == null))
                {
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }

        public ObjectSet<CustomerPanel> CustomerPanels
        {
            get
            {
                if ((_CustomerPanels == null))
                {
                    _CustomerPanels = base.CreateObjectSet<CustomerPanel>("CustomerPanels");
                }
                return _CustomerPanels;
            }
        }

        public ObjectSet<Dress> Dresses
        {
            get
            {
                if ((_Dresses == null))
                {
                    _Dresses = base.CreateObjectSet<Dress>("Dresses");
                }
                return _Dresses;
            }
        }

        /// <summary>
        /// The entity is tracked as Added, and it is inserted on the next save.
        /// </summary>
        public void AddToAdminPanels(AdminPanel adminPanel)
        {
            base.AddObject("AdminPanels", adminPanel);
        }

        public void AddToCarts(Cart cart)
        {
            base.AddObject("Carts", cart);
        }

        public void AddToCustomers(Customer customer)
        {
            base.AddObject("Customers", customer);
        }

        public void AddToCustomerPanels(CustomerPanel customerPanel)
        {
            base.AddObject("CustomerPanels", customerPanel);
        }

        public void AddToDresses(Dress dress)
        {
            base.AddObject("Dresses", dress);
        }
    }

}
