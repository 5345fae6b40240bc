/*
 * Copies each supplier field listed below from a posted model onto either a new supplier or one
 * loaded by SupplierID, then inserts or updates it. Any operation other than Add takes the update
 * path.
 */
using Acg2RazorEfAPI.BusinessObject.Base;
using Acg2RazorEfAPI.Domain;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf
{
    public class SuppliersFunctions
    {
        private SuppliersFunctions()
        {
        }

		internal static void AddOrEdit(BusinessObject.Suppliers model, CrudOperation operation, bool isForListInline = false)
		{
			BusinessObject.Suppliers obj;
			if (operation == CrudOperation.Add) obj = new BusinessObject.Suppliers();
			else obj = SuppliersBase.SelectByPrimaryKey(model.SupplierID);
			// On Edit, the key is written back with the value it was loaded by, so the record
			// updated is the one looked up.
			obj.SupplierID = model.SupplierID;
			obj.CompanyName = model.CompanyName;
			obj.ContactName = model.ContactName;
			obj.ContactTitle = model.ContactTitle;
			obj.Address = model.Address;
			obj.City = model.City;
			obj.Region1 = model.Region1;
			obj.PostalCode = model.PostalCode;
			obj.Country = model.Country;
			obj.Phone = model.Phone;
			obj.Fax = model.Fax;
			obj.HomePage = model.HomePage;
			if (operation == CrudOperation.Add) obj.Insert(); else obj.Update();
        }
    }
}
