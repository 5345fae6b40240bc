using System;
using System.Collections.Generic;
using System.Linq;
using Acg2RazorEfAPI.Models;
using Microsoft.EntityFrameworkCore;

namespace Acg2RazorEfAPI.BusinessObject.Base
{
	public class ProductsBase
	{
		public static Comparison<Products> ByProductName = (x, y) => string.Compare(x.ProductName, y.ProductName);

		public int Insert() => NorthwindContext.Query(db => { db.Add(this); return db.SaveChanges(); });

		public void Update() => NorthwindContext.Query(db => { db.Update(this); return db.SaveChanges(); });

		public static void Delete(int productID) => NorthwindContext.Query(db => db.Products.Where(x => x.ProductID == productID).ExecuteDelete());

		public static Products SelectByPrimaryKey(int productID) => NorthwindContext.Query(db => db.Products.Find(productID));

		public static List<Products> SelectProductsDropDownListData() => NorthwindContext.Query(db =>
			db.Products.OrderBy(x => x.ProductName).Select(x => new Products { ProductID = x.ProductID, ProductName = x.ProductName }).ToList());

		public static List<Products> SelectAll() => SelectAll(null);

		public static List<Products> SelectAll(string sortExpression) => SelectAllDynamicWhere(null, null, null, null, null, null, null, null, null, null, sortExpression);

		public static List<Products> SelectProductsCollectionBySupplierID(int supplierID) => SelectProductsCollectionBySupplierID(supplierID, null);

		public static List<Products> SelectProductsCollectionBySupplierID(int supplierID, string sortExpression) => SelectAllDynamicWhere(null, null, supplierID, null, null, null, null, null, null, null, sortExpression);

		public static List<Products> SelectProductsCollectionByCategoryID(int categoryID) => SelectProductsCollectionByCategoryID(categoryID, null);

		public static List<Products> SelectProductsCollectionByCategoryID(int categoryID, string sortExpression) => SelectAllDynamicWhere(null, null, null, categoryID, null, null, null, null, null, null, sortExpression);

		public static int GetRecordCount() => GetRecordCountDynamicWhere(null, null, null, null, null, null, null, null, null, null);

		public static int GetRecordCountBySupplierID(int supplierID) => GetRecordCountDynamicWhere(null, null, supplierID, null, null, null, null, null, null, null);

		public static int GetRecordCountByCategoryID(int categoryID) => GetRecordCountDynamicWhere(null, null, null, categoryID, null, null, null, null, null, null);

		public static int GetRecordCountDynamicWhere(int? productID, string productName, int? supplierID, int? categoryID, string quantityPerUnit, decimal? unitPrice, short? unitsInStock, short? unitsOnOrder, short? reorderLevel, bool? discontinued) =>
			NorthwindContext.Query(db => Where(db.Products, productID, productName, supplierID, categoryID, quantityPerUnit, unitPrice, unitsInStock, unitsOnOrder, reorderLevel, discontinued).Count());

		// loadRelated: also loads each product's Category and Supplier
		public static List<Products> SelectSkipAndTake(int takeRows, int skipRows, string sortExpression, bool loadRelated) =>
			NorthwindContext.Query(db => db.SelectSkipAndTake(loadRelated ? db.Products.Include(x => x.Category).Include(x => x.Supplier) : db.Products.AsQueryable(), takeRows, skipRows, sortExpression));

		public static List<Products> SelectSkipAndTakeBySupplierID(int takeRows, int skipRows, string sortExpression, int supplierID) =>
			SelectSkipAndTakeDynamicWhere(null, null, supplierID, null, null, null, null, null, null, null, takeRows, skipRows, sortExpression);

		public static List<Products> SelectSkipAndTakeByCategoryID(int takeRows, int skipRows, string sortExpression, int categoryID) =>
			SelectSkipAndTakeDynamicWhere(null, null, null, categoryID, null, null, null, null, null, null, takeRows, skipRows, sortExpression);

		public static List<Products> SelectSkipAndTakeDynamicWhere(int? productID, string productName, int? supplierID, int? categoryID, string quantityPerUnit, decimal? unitPrice, short? unitsInStock, short? unitsOnOrder, short? reorderLevel, bool? discontinued, int takeRows, int skipRows, string sortExpression) =>
			NorthwindContext.Query(db => db.SelectSkipAndTake(Where(db.Products, productID, productName, supplierID, categoryID, quantityPerUnit, unitPrice, unitsInStock, unitsOnOrder, reorderLevel, discontinued), takeRows, skipRows, sortExpression));

		public static List<Products> SelectAllDynamicWhere(int? productID, string productName, int? supplierID, int? categoryID, string quantityPerUnit, decimal? unitPrice, short? unitsInStock, short? unitsOnOrder, short? reorderLevel, bool? discontinued) =>
			SelectAllDynamicWhere(productID, productName, supplierID, categoryID, quantityPerUnit, unitPrice, unitsInStock, unitsOnOrder, reorderLevel, discontinued, null);

		public static List<Products> SelectAllDynamicWhere(int? productID, string productName, int? supplierID, int? categoryID, string quantityPerUnit, decimal? unitPrice, short? unitsInStock, short? unitsOnOrder, short? reorderLevel, bool? discontinued, string sortExpression) =>
			SelectSkipAndTakeDynamicWhere(productID, productName, supplierID, categoryID, quantityPerUnit, unitPrice, unitsInStock, unitsOnOrder, reorderLevel, discontinued, int.MaxValue, 0, sortExpression);

		private static IQueryable<Products> Where(IQueryable<Products> query, int? productID, string productName, int? supplierID, int? categoryID, string quantityPerUnit, decimal? unitPrice, short? unitsInStock, short? unitsOnOrder, short? reorderLevel, bool? discontinued) =>
			query.Where(x => (productID == null || x.ProductID == productID)
				&& (string.IsNullOrEmpty(productName) || x.ProductName.Contains(productName))
				&& (supplierID == null || x.SupplierID == supplierID)
				&& (categoryID == null || x.CategoryID == categoryID)
				&& (string.IsNullOrEmpty(quantityPerUnit) || x.QuantityPerUnit.Contains(quantityPerUnit))
				&& (unitPrice == null || x.UnitPrice == unitPrice)
				&& (unitsInStock == null || x.UnitsInStock == unitsInStock)
				&& (unitsOnOrder == null || x.UnitsOnOrder == unitsOnOrder)
				&& (reorderLevel == null || x.ReorderLevel == reorderLevel)
				&& (discontinued == null || x.Discontinued == discontinued));
	}
}
