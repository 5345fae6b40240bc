using System;
using System.Collections.Generic;
using System.Linq;
using Acg2RazorEfAPI.Models;
using Microsoft.EntityFrameworkCore;

namespace Acg2RazorEfAPI.BusinessObject.Base
{
	public class CategoriesBase
	{
		public static Comparison<Categories> ByCategoryName = (x, y) => string.Compare(x.CategoryName, y.CategoryName);

		public int Insert() => NorthwindContext.Query(db => { db.Add(this); return db.SaveChanges(); });

		public void Update() => NorthwindContext.Query(db => { db.Update(this); return db.SaveChanges(); });

		public static void Delete(int categoryID) => NorthwindContext.Query(db => db.Categories.Where(x => x.CategoryID == categoryID).ExecuteDelete());

		public static Categories SelectByPrimaryKey(int categoryID) => NorthwindContext.Query(db => db.Categories.Find(categoryID));

		public static List<Categories> SelectCategoriesDropDownListData() => NorthwindContext.Query(db =>
			db.Categories.OrderBy(x => x.CategoryName).Select(x => new Categories { CategoryID = x.CategoryID, CategoryName = x.CategoryName }).ToList());

		public static List<Categories> SelectAll() => SelectAllDynamicWhere(null, null, null);

		public static List<Categories> SelectAll(string sortExpression) => SelectAllDynamicWhere(null, null, sortExpression);

		public static int GetRecordCount() => GetRecordCountDynamicWhere(null, null);

		public static int GetRecordCountDynamicWhere(int? categoryID, string categoryName) => NorthwindContext.Query(db => Where(db, categoryID, categoryName).Count());

		public static List<Categories> SelectSkipAndTake(int takeRows, int skipRows, string sortExpression) => SelectSkipAndTakeDynamicWhere(null, null, takeRows, skipRows, sortExpression);

		public static List<Categories> SelectSkipAndTakeDynamicWhere(int? categoryID, string categoryName, int takeRows, int skipRows, string sortExpression) =>
			NorthwindContext.Query(db => db.SelectSkipAndTake(Where(db, categoryID, categoryName), takeRows, skipRows, sortExpression));

		public static List<Categories> SelectAllDynamicWhere(int? categoryID, string categoryName) => SelectAllDynamicWhere(categoryID, categoryName, null);

		public static List<Categories> SelectAllDynamicWhere(int? categoryID, string categoryName, string sortExpression) => SelectSkipAndTakeDynamicWhere(categoryID, categoryName, int.MaxValue, 0, sortExpression);

		private static IQueryable<Categories> Where(NorthwindContext db, int? categoryID, string categoryName) =>
			db.Categories.Where(x => (categoryID == null || x.CategoryID == categoryID) && (string.IsNullOrEmpty(categoryName) || x.CategoryName.Contains(categoryName)));
	}
}
