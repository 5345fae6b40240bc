/*
 * Exercises the ProductsBase static calls and the Products instance methods one at a time,
 * covering lookup by key, by supplier and by category, sorting, paging, counting, filtered
 * selection, insert, update and delete. Several reads follow each product's nullable SupplierID
 * and CategoryID into SuppliersBase and CategoriesBase, fetching the related row one product at a
 * time. All members are private, and each method builds its own inputs and shares no state with
 * the others.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Acg2RazorEfAPI;
using Acg2RazorEfAPI.Models;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;

public sealed class ProductsExample
{
	private ProductsExample() { }
	private void SelectAll()
	{
		List<Products> myProductsColl = ProductsBase.SelectAll();
		// As with the category list, the unstable List.Sort followed by Reverse leaves products in
		// the opposite of ByProductName's order, with equal names in no fixed order.
		myProductsColl.Sort(ProductsBase.ByProductName);
		myProductsColl.Reverse();
		foreach (Products myProducts in myProductsColl)
		{
			int productID = myProducts.ProductID;
			string productName = myProducts.ProductName;
			int? supplierID = myProducts.SupplierID;
			int? categoryID = myProducts.CategoryID;
			string quantityPerUnit = myProducts.QuantityPerUnit;
			decimal? unitPrice = myProducts.UnitPrice;
			short? unitsInStock = myProducts.UnitsInStock;
			short? unitsOnOrder = myProducts.UnitsOnOrder;
			short? reorderLevel = myProducts.ReorderLevel;
			bool discontinued = myProducts.Discontinued;
			// The guard tests the property, while the cast uses the local copy read from it above;
			// both hold the same value, and casting a null int? to int would throw
			// InvalidOperationException.
			if (myProducts.SupplierID != null)
			{
				// One supplier lookup and one category lookup can run per product, so a list of 50
				// products that all have both keys makes 100 extra calls.
				Suppliers mySuppliers = SuppliersBase.SelectByPrimaryKey((int)supplierID);
			}

			if (myProducts.CategoryID != null)
			{
				Categories myCategories = CategoriesBase.SelectByPrimaryKey((int)categoryID);
			}

		}

	}
	private void SelectAllWithSortExpression()
	{
		string sortExpression = "ProductID";
		List<Products> myProductsColl = ProductsBase.SelectAll(sortExpression);
	}

	private void SelectByPrimaryKey()
	{

		int productID = 1;
		Products myProducts = ProductsBase.SelectByPrimaryKey(productID);

		// Only a non-null result is read; the nested lookups below use the same null guards as the
		// list loop.
		if (myProducts != null)
		{
			int productIDFromData = myProducts.ProductID;
			string productName = myProducts.ProductName;
			int? supplierID = myProducts.SupplierID;
			int? categoryID = myProducts.CategoryID;
			string quantityPerUnit = myProducts.QuantityPerUnit;
			decimal? unitPrice = myProducts.UnitPrice;
			short? unitsInStock = myProducts.UnitsInStock;
			short? unitsOnOrder = myProducts.UnitsOnOrder;
			short? reorderLevel = myProducts.ReorderLevel;
			bool discontinued = myProducts.Discontinued;
			if (myProducts.SupplierID != null)
			{
				Suppliers mySuppliers = SuppliersBase.SelectByPrimaryKey((int)supplierID);
			}

			if (myProducts.CategoryID != null)
			{
				Categories myCategories = CategoriesBase.SelectByPrimaryKey((int)categoryID);
			}

		}

	}

	private void SelectProductsCollectionBySupplierID()
	{
		int supplierID = 1;

		List<Products> myProductsColl = ProductsBase.SelectProductsCollectionBySupplierID(supplierID);
		myProductsColl.Sort(ProductsBase.ByProductName);
		myProductsColl.Reverse();
		foreach (Products myProducts in myProductsColl)
		{
			int productID = myProducts.ProductID;
			string productName = myProducts.ProductName;
			// Named supplierIDFromData to keep it apart from the supplierID argument above; the
			// supplier lookup in this loop casts this value, not the argument.
			int? supplierIDFromData = myProducts.SupplierID;
			int? categoryID = myProducts.CategoryID;
			string quantityPerUnit = myProducts.QuantityPerUnit;
			decimal? unitPrice = myProducts.UnitPrice;
			short? unitsInStock = myProducts.UnitsInStock;
			short? unitsOnOrder = myProducts.UnitsOnOrder;
			short? reorderLevel = myProducts.ReorderLevel;
			bool discontinued = myProducts.Discontinued;
			if (myProducts.SupplierID != null)
			{
				Suppliers mySuppliers = SuppliersBase.SelectByPrimaryKey((int)supplierIDFromData);
			}

			if (myProducts.CategoryID != null)
			{
				Categories myCategories = CategoriesBase.SelectByPrimaryKey((int)categoryID);
			}

		}

	}

	private void SelectProductsCollectionByCategoryID()
	{
		int categoryID = 1;

		List<Products> myProductsColl = ProductsBase.SelectProductsCollectionByCategoryID(categoryID);
		myProductsColl.Sort(ProductsBase.ByProductName);
		myProductsColl.Reverse();
		foreach (Products myProducts in myProductsColl)
		{
			int productID = myProducts.ProductID;
			string productName = myProducts.ProductName;
			int? supplierID = myProducts.SupplierID;
			// Named categoryIDFromData to keep it apart from the categoryID argument above; the
			// category lookup in this loop casts this value.
			int? categoryIDFromData = myProducts.CategoryID;
			string quantityPerUnit = myProducts.QuantityPerUnit;
			decimal? unitPrice = myProducts.UnitPrice;
			short? unitsInStock = myProducts.UnitsInStock;
			short? unitsOnOrder = myProducts.UnitsOnOrder;
			short? reorderLevel = myProducts.ReorderLevel;
			bool discontinued = myProducts.Discontinued;
			if (myProducts.SupplierID != null)
			{
				Suppliers mySuppliers = SuppliersBase.SelectByPrimaryKey((int)supplierID);
			}

			if (myProducts.CategoryID != null)
			{
				Categories myCategories = CategoriesBase.SelectByPrimaryKey((int)categoryIDFromData);
			}

		}

	}



	private void SelectProductsCollectionBySupplierIDWithSortExpression()
	{
		int supplierID = 1;
		string sortExpression = "ProductID";

		// Same supplier filter as above, with the ordering passed as text to the call instead of
		// sorting the list afterwards.
		List<Products> myProductsColl = ProductsBase.SelectProductsCollectionBySupplierID(supplierID, sortExpression);
	}


	private void SelectProductsCollectionByCategoryIDWithSortExpression()
	{
		int categoryID = 1;
		string sortExpression = "ProductID";

		List<Products> myProductsColl = ProductsBase.SelectProductsCollectionByCategoryID(categoryID, sortExpression);
	}

	private void SelectProductsDropDownListData()
	{
		List<Products> myProductsColl = ProductsBase.SelectProductsDropDownListData();
	}


	private void Insert()
	{
		// ProductID is left unset, so it holds 0 when Insert runs; Insert's int result is kept as
		// rowsAffected.
		Products myProducts = new Products();
		myProducts.ProductName = @"Chai";
		// SupplierID and CategoryID are set to 1, the same keys the lookup examples above use.
		myProducts.SupplierID = 1;
		myProducts.CategoryID = 1;
		myProducts.QuantityPerUnit = @"10 boxes x 20 bags";
		// Convert.ToDecimal parses the text with the current culture's number format; with a
		// period as decimal separator it yields 18 with a scale of four decimal places.
		myProducts.UnitPrice = Convert.ToDecimal("18.0000");
		// These int literals are constants that fit in a short, so they convert implicitly to the
		// short? properties.
		myProducts.UnitsInStock = 39;
		myProducts.UnitsOnOrder = 0;
		myProducts.ReorderLevel = 10;
		myProducts.Discontinued = false;

		int rowsAffected = myProducts.Insert();
	}

	private void Update()
	{
		// Built fresh, not loaded, so Update receives every property set below, with ProductID 1
		// as the key; the other values match those used by Insert.
		Products myProducts = new Products();
		myProducts.ProductID = 1;
		myProducts.ProductName = @"Chai";
		myProducts.SupplierID = 1;
		myProducts.CategoryID = 1;
		myProducts.QuantityPerUnit = @"10 boxes x 20 bags";
		myProducts.UnitPrice = Convert.ToDecimal("18.0000");
		myProducts.UnitsInStock = 39;
		myProducts.UnitsOnOrder = 0;
		myProducts.ReorderLevel = 10;
		myProducts.Discontinued = false;

		myProducts.Update();
	}

	private void Delete()
	{
		// The key 1240 is passed straight to Delete, with no lookup first.
		ProductsBase.Delete(1240);
	}

	private void GetRecordCount()
	{
		int myProductsCount = ProductsBase.GetRecordCount();
	}


	private void GetRecordCountBySupplierID()
	{
		// The supplier and category counts take their key as a literal 1.
		int myProductsCount = ProductsBase.GetRecordCountBySupplierID(1);
	}


	private void GetRecordCountByCategoryID()
	{
		int myProductsCount = ProductsBase.GetRecordCountByCategoryID(1);
	}


	private void GetRecordCountDynamicWhere()
	{
		// Each of the ten filters is nullable and passed as null, in Products property order.
		// Several share a type (three int?, three short?), so a swap in the call would still
		// compile.
		int? productID = null;
		string productName = null;
		int? supplierID = null;
		int? categoryID = null;
		string quantityPerUnit = null;
		decimal? unitPrice = null;
		short? unitsInStock = null;
		short? unitsOnOrder = null;
		short? reorderLevel = null;
		bool? discontinued = null;

		int myProductsCount = ProductsBase.GetRecordCountDynamicWhere(
		productID,
		productName,
		supplierID,
		categoryID,
		quantityPerUnit,
		unitPrice,
		unitsInStock,
		unitsOnOrder,
		reorderLevel,
		discontinued);
	}


	private void SelectSkipAndTake()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "ProductID";

		// Unlike the category version, this overload takes a fourth, boolean argument, passed as
		// true; take still comes before skip.
		List<Products> list = ProductsBase.SelectSkipAndTake(takeRows, skipRows, sortExpression, true);
	}


	private void SelectSkipAndTakeBySupplierID()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "ProductID";
		int supplierID = 1;

		// Here the foreign key goes last, after the sort text, while the dynamic-where calls below
		// put the filters first and the paging values last.
		List<Products> list = ProductsBase.SelectSkipAndTakeBySupplierID(takeRows, skipRows, sortExpression, supplierID);
	}



	private void SelectSkipAndTakeByCategoryID()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "ProductID";
		int categoryID = 1;

		List<Products> list = ProductsBase.SelectSkipAndTakeByCategoryID(takeRows, skipRows, sortExpression, categoryID);
	}


	private void SelectSkipAndTakeDynamicWhere()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "ProductID";
		int? productID = null;
		string productName = null;
		int? supplierID = null;
		int? categoryID = null;
		string quantityPerUnit = null;
		decimal? unitPrice = null;
		short? unitsInStock = null;
		short? unitsOnOrder = null;
		short? reorderLevel = null;
		bool? discontinued = null;

		List<Products> list = ProductsBase.SelectSkipAndTakeDynamicWhere(
		productID,
		productName,
		supplierID,
		categoryID,
		quantityPerUnit,
		unitPrice,
		unitsInStock,
		unitsOnOrder,
		reorderLevel,
		discontinued,
		takeRows,
		skipRows,
		sortExpression);
	}


	private void SelectAllDynamicWhere()
	{
		int? productID = null;
		string productName = null;
		int? supplierID = null;
		int? categoryID = null;
		string quantityPerUnit = null;
		decimal? unitPrice = null;
		short? unitsInStock = null;
		short? unitsOnOrder = null;
		short? reorderLevel = null;
		bool? discontinued = null;

		List<Products> myProductsColl = ProductsBase.SelectAllDynamicWhere(
		productID,
		productName,
		supplierID,
		categoryID,
		quantityPerUnit,
		unitPrice,
		unitsInStock,
		unitsOnOrder,
		reorderLevel,
		discontinued);
	}


	private void SelectAllDynamicWhereWithSortExpression()
	{
		int? productID = null;
		string productName = null;
		int? supplierID = null;
		int? categoryID = null;
		string quantityPerUnit = null;
		decimal? unitPrice = null;
		short? unitsInStock = null;
		short? unitsOnOrder = null;
		short? reorderLevel = null;
		bool? discontinued = null;
		string sortExpression = "ProductID";

		// The sort text is the eleventh argument, after the ten null filters.
		List<Products> myProductsColl = ProductsBase.SelectAllDynamicWhere(
		productID,
		productName,
		supplierID,
		categoryID,
		quantityPerUnit,
		unitPrice,
		unitsInStock,
		unitsOnOrder,
		reorderLevel,
		discontinued,
		sortExpression);
	}

}//End of class
