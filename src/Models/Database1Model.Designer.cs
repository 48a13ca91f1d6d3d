using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace projEAD.Models
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Database1Model", Name="AdminPanel")]
    public class AdminPanel : EntityObject
    {
        public static AdminPanel CreateAdminPanel(global::System.Int32 adminId)
        {
            AdminPanel adminPanel = new AdminPanel();
            adminPanel.AdminId = adminId;
            return adminPanel;
        }
    
    	private global::System.Int32 _AdminId;
    	[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    	[DataMember()]
    	public global::System.Int32 AdminId
    	{
    		get
    		{
    			return _AdminId;
    		}
    		set
    		{
    			if (_AdminId != value)
    			{
    				ReportPropertyChanging("AdminId");
    				_AdminId = StructuralObject.SetValidValue(value, "AdminId");
    				ReportPropertyChanged("AdminId");
    			}
    		}
    	}
    
    	private global::System.String _UserName;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String UserName
    	{
    		get
    		{
    			return _UserName;
    		}
    		set
    		{
    			ReportPropertyChanging("UserName");
    			_UserName = StructuralObject.SetValidValue(value, true, "UserName");
    			ReportPropertyChanged("UserName");
    		}
    	}
    
    	private global::System.String _Password;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Password
    	{
    		get
    		{
    			return _Password;
    		}
    		set
    		{
    			ReportPropertyChanging("Password");
    			_Password = StructuralObject.SetValidValue(value, true, "Password");
    			ReportPropertyChanged("Password");
    		}
    	}
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Database1Model", Name="Cart")]
    public class Cart : EntityObject
    {
        public static Cart CreateCart(global::System.Int32 id)
        {
            Cart cart = new Cart();
            cart.Id = id;
            return cart;
        }
    
    	private global::System.Int32 _Id;
    	[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    	[DataMember()]
    	public global::System.Int32 Id
    	{
    		get
    		{
    			return _Id;
    		}
    		set
    		{
    			if (_Id != value)
    			{
    				ReportPropertyChanging("Id");
    				_Id = StructuralObject.SetValidValue(value, "Id");
    				ReportPropertyChanged("Id");
    			}
    		}
    	}
    
    	private global::System.String _ProId;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String ProId
    	{
    		get
    		{
    			return _ProId;
    		}
    		set
    		{
    			ReportPropertyChanging("ProId");
    			_ProId = StructuralObject.SetValidValue(value, true, "ProId");
    			ReportPropertyChanged("ProId");
    		}
    	}
    
    	private Nullable<global::System.Int32> _CustomerId;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public Nullable<global::System.Int32> CustomerId
    	{
    		get
    		{
    			return _CustomerId;
    		}
    		set
    		{
    			ReportPropertyChanging("CustomerId");
    			_CustomerId = StructuralObject.SetValidValue(value, "CustomerId");
    			ReportPropertyChanged("CustomerId");
    		}
    	}
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Database1Model", Name="Customer")]
    public class Customer : EntityObject
    {
        public static Customer CreateCustomer(global::System.Int32 id)
        {
            Customer customer = new Customer();
            customer.Id = id;
            return customer;
        }
    
    	private global::System.Int32 _Id;
    	[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    	[DataMember()]
    	public global::System.Int32 Id
    	{
    		get
    		{
    			return _Id;
    		}
    		set
    		{
    			if (_Id != value)
    			{
    				ReportPropertyChanging("Id");
    				_Id = StructuralObject.SetValidValue(value, "Id");
    				ReportPropertyChanged("Id");
    			}
    		}
    	}
    
    	private global::System.String _UserName;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String UserName
    	{
    		get
    		{
    			return _UserName;
    		}
    		set
    		{
    			ReportPropertyChanging("UserName");
    			_UserName = StructuralObject.SetValidValue(value, true, "UserName");
    			ReportPropertyChanged("UserName");
    		}
    	}
    
    	private global::System.String _Password;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Password
    	{
    		get
    		{
    			return _Password;
    		}
    		set
    		{
    			ReportPropertyChanging("Password");
    			_Password = StructuralObject.SetValidValue(value, true, "Password");
    			ReportPropertyChanged("Password");
    		}
    	}
    
    	private global::System.String _EmailId;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String EmailId
    	{
    		get
    		{
    			return _EmailId;
    		}
    		set
    		{
    			ReportPropertyChanging("EmailId");
    			_EmailId = StructuralObject.SetValidValue(value, true, "EmailId");
    			ReportPropertyChanged("EmailId");
    		}
    	}
    
    	private global::System.String _ContactNo;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String ContactNo
    	{
    		get
    		{
    			return _ContactNo;
    		}
    		set
    		{
    			ReportPropertyChanging("ContactNo");
    			_ContactNo = StructuralObject.SetValidValue(value, true, "ContactNo");
    			ReportPropertyChanged("ContactNo");
    		}
    	}
    
    	private global::System.String _Address;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Address
    	{
    		get
    		{
    			return _Address;
    		}
    		set
    		{
    			ReportPropertyChanging("Address");
    			_Address = StructuralObject.SetValidValue(value, true, "Address");
    			ReportPropertyChanged("Address");
    		}
    	}
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Database1Model", Name="CustomerPanel")]
    public class CustomerPanel : EntityObject
    {
        public static CustomerPanel CreateCustomerPanel(global::System.Int32 custId)
        {
            CustomerPanel customerPanel = new CustomerPanel();
            customerPanel.custId = custId;
            return customerPanel;
        }
    
    	private global::System.Int32 _custId;
    	[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    	[DataMember()]
    	public global::System.Int32 custId
    	{
    		get
    		{
    			return _custId;
    		}
    		set
    		{
    			if (_custId != value)
    			{
    				ReportPropertyChanging("custId");
    				_custId = StructuralObject.SetValidValue(value, "custId");
    				ReportPropertyChanged("custId");
    			}
    		}
    	}
    
    	private global::System.String _UserName;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String UserName
    	{
    		get
    		{
    			return _UserName;
    		}
    		set
    		{
    			ReportPropertyChanging("UserName");
    			_UserName = StructuralObject.SetValidValue(value, true, "UserName");
    			ReportPropertyChanged("UserName");
    		}
    	}
    
    	private global::System.String _Password;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Password
    	{
    		get
    		{
    			return _Password;
    		}
    		set
    		{
    			ReportPropertyChanging("Password");
    			_Password = StructuralObject.SetValidValue(value, true, "Password");
    			ReportPropertyChanged("Password");
    		}
    	}
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Database1Model", Name="Dress")]
    public class Dress : EntityObject
    {
        public static Dress CreateDress(global::System.Int32 id)
        {
            Dress dress = new Dress();
            dress.Id = id;
            return dress;
        }
    
    	private global::System.Int32 _Id;
    	[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    	[DataMember()]
    	public global::System.Int32 Id
    	{
    		get
    		{
    			return _Id;
    		}
    		set
    		{
    			if (_Id != value)
    			{
    				ReportPropertyChanging("Id");
    				_Id = StructuralObject.SetValidValue(value, "Id");
    				ReportPropertyChanged("Id");
    			}
    		}
    	}
    
    	private Nullable<global::System.Int32> _DressCode;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public Nullable<global::System.Int32> DressCode
    	{
    		get
    		{
    			return _DressCode;
    		}
    		set
    		{
    			ReportPropertyChanging("DressCode");
    			_DressCode = StructuralObject.SetValidValue(value, "DressCode");
    			ReportPropertyChanged("DressCode");
    		}
    	}
    
    	private global::System.String _DesignerName;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String DesignerName
    	{
    		get
    		{
    			return _DesignerName;
    		}
    		set
    		{
    			ReportPropertyChanging("DesignerName");
    			_DesignerName = StructuralObject.SetValidValue(value, true, "DesignerName");
    			ReportPropertyChanged("DesignerName");
    		}
    	}
    
    	private Nullable<global::System.Double> _Price;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public Nullable<global::System.Double> Price
    	{
    		get
    		{
    			return _Price;
    		}
    		set
    		{
    			ReportPropertyChanging("Price");
    			_Price = StructuralObject.SetValidValue(value, "Price");
    			ReportPropertyChanged("Price");
    		}
    	}
    
    	private global::System.String _Status;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Status
    	{
    		get
    		{
    			return _Status;
    		}
    		set
    		{
    			ReportPropertyChanging("Status");
    			_Status = StructuralObject.SetValidValue(value, true, "Status");
    			ReportPropertyChanged("Status");
    		}
    	}
    
    	private global::System.String _Category;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Category
    	{
    		get
    		{
    			return _Category;
    		}
    		set
    		{
    			ReportPropertyChanging("Category");
    			_Category = StructuralObject.SetValidValue(value, true, "Category");
    			ReportPropertyChanged("Category");
    		}
    	}
    
    	private global::System.String _Picture;
    	[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    	[DataMember()]
    	public global::System.String Picture
    	{
    		get
    		{
    			return _Picture;
    		}
    		set
    		{
    			ReportPropertyChanging("Picture");
    			_Picture = StructuralObject.SetValidValue(value, true, "Picture");
    			ReportPropertyChanged("Picture");
    		}
    	}
    }
}
