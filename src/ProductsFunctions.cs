/*
 * Copies a product from a form post or an inline grid row onto a new or key-loaded business object
 * and saves it. The two sources differ only in how the three stock counts arrive.
 */
using Acg2RazorEfAPI.BusinessObject.Base;
using Acg2RazorEfAPI.Domain;
using System;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf
{
    public class ProductsFunctions
    {
        private ProductsFunctions()
        {
        }

		internal static void AddOrEdit(BusinessObject.Products model, CrudOperation operation, bool isForListInline = false)
		{
			BusinessObject.Products obj;
			if (operation == CrudOperation.Add) obj = new BusinessObject.Products();
			else obj = ProductsBase.SelectByPrimaryKey(model.ProductID);
			obj.ProductID = model.ProductID;
			obj.ProductName = model.ProductName;
			obj.SupplierID = model.SupplierID;
			obj.CategoryID = model.CategoryID;
			obj.QuantityPerUnit = model.QuantityPerUnit;
			obj.UnitPrice = model.UnitPrice;
			obj.Discontinued = model.Discontinued;
			// Inline grid rows already carry typed counts, while form posts send them as strings
			// in the Hidden fields.
			if (isForListInline)
			{
				obj.UnitsInStock = model.UnitsInStock;
				obj.UnitsOnOrder = model.UnitsOnOrder;
				obj.ReorderLevel = model.ReorderLevel;
			}
			else
			{
				// A null or empty string stores null rather than zero. Non-numeric or
				// out-of-Int16-range text makes Convert.ToInt16 throw before anything is saved.
				if (!string.IsNullOrEmpty(model.UnitsInStockHidden)) obj.UnitsInStock = Convert.ToInt16(model.UnitsInStockHidden);
				else obj.UnitsInStock = null;
				if (!string.IsNullOrEmpty(model.UnitsOnOrderHidden)) obj.UnitsOnOrder = Convert.ToInt16(model.UnitsOnOrderHidden);
				else obj.UnitsOnOrder = null;
				if (!string.IsNullOrEmpty(model.ReorderLevelHidden)) obj.ReorderLevel = Convert.ToInt16(model.ReorderLevelHidden);
				else obj.ReorderLevel = null;
			}
			if (operation == CrudOperation.Add) obj.Insert(); else obj.Update();
        }
    }
}
