/*
 * Calls the business objects directly, without pages, to check sorting and paging, the dynamic
 * filters, product lookups with related rows, insert, update and delete, and the pager window
 * arithmetic. Rows are tagged with part of a GUID, so filters by the tag see only this test's
 * rows.
 */
using System;
using System.Linq;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Acg2RazorEf.Tests
{
	public class DataLayerTests
	{
		public DataLayerTests()
		{
			// Every test first requires Site.Client to exist.
			Assert.NotNull(Site.Client);
		}

		private static Categories NewCategory(string name)
		{
			var category = new Categories { CategoryName = name, Description = "test" };
			// Insert must report one saved row, and the same object now carries its generated
			// CategoryID.
			Assert.Equal(1, category.Insert());
			return category;
		}

		[Fact]
		public void SkipAndTakeSortsByTheColumnOrByThePrimaryKeyWhenTheColumnIsEmpty()
		{
			var tag = "srt" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// The rows are inserted as B, A, C, so IDs run B < A < C while names run A < B < C.
			var b = NewCategory(tag + "B");
			var a = NewCategory(tag + "A");
			var c = NewCategory(tag + "C");

			// Each call filters by tag, skips 1 and takes 2.
			Func<string, string[]> names = sort => CategoriesBase.SelectSkipAndTakeDynamicWhere(null, tag, 2, 1, sort).Select(x => x.CategoryName).ToArray();
			// Names descending are C, B, A, and skipping one leaves B, A.
			Assert.Equal(new[] { tag + "B", tag + "A" }, names("CategoryName desc"));
			// An empty column sorts by ID: B, A, C, which leaves A, C.
			Assert.Equal(new[] { tag + "A", tag + "C" }, names(" asc"));
			// By ID descending the order is C, A, B, which leaves A, B.
			Assert.Equal(new[] { tag + "A", tag + "B" }, names(" desc"));
			Assert.Equal(new[] { tag + "B", tag + "C" }, CategoriesBase.SelectAllDynamicWhere(null, tag, "CategoryName").Skip(1).Select(x => x.CategoryName).ToArray());
			// Unfiltered, the newest category leads an ID-descending page whether the column is
			// empty or named.
			Assert.Equal(c.CategoryID, CategoriesBase.SelectSkipAndTake(1, 0, " desc").Single().CategoryID);
			Assert.Equal(c.CategoryID, CategoriesBase.SelectSkipAndTake(1, 0, "CategoryID desc").Single().CategoryID);
		}

		[Fact]
		public void DynamicWhereMatchesNumbersByEqualityAndStringsByContainment()
		{
			var tag = "whr" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// Both names contain the tag, and only the second contains "y" plus the tag.
			var one = NewCategory("x" + tag + "1");
			NewCategory("y" + tag + "2");

			Assert.Equal(2, CategoriesBase.GetRecordCountDynamicWhere(null, tag));
			Assert.Equal(1, CategoriesBase.GetRecordCountDynamicWhere(one.CategoryID, tag));
			Assert.Equal(0, CategoriesBase.GetRecordCountDynamicWhere(one.CategoryID, "y" + tag));
			// An empty name, like null, applies no filter.
			Assert.Equal(CategoriesBase.GetRecordCount(), CategoriesBase.GetRecordCountDynamicWhere(null, ""));
			Assert.Equal(CategoriesBase.GetRecordCount(), CategoriesBase.SelectAllDynamicWhere(null, null).Count);
			Assert.Equal(one.CategoryID, CategoriesBase.SelectAllDynamicWhere(one.CategoryID, null).Single().CategoryID);
		}

		[Fact]
		public void ProductsAreSelectedBySupplierCategoryAndFiltersWithTheirRelatedRows()
		{
			var tag = "prd" + Guid.NewGuid().ToString("N").Substring(0, 6);
			var category = NewCategory(tag);
			var supplier = new Suppliers { CompanyName = tag };
			supplier.Insert();
			// Products a, b and c share this supplier and category at price 2.5, with only c
			// discontinued; d has the supplier, no category and price 10.
			foreach (var name in new[] { "b", "a", "c" })
				new Products { ProductName = tag + name, SupplierID = supplier.SupplierID, CategoryID = category.CategoryID, UnitPrice = 2.5m, Discontinued = name == "c" }.Insert();
			new Products { ProductName = tag + "d", SupplierID = supplier.SupplierID, UnitPrice = 10m }.Insert();

			Assert.Equal(4, ProductsBase.GetRecordCountBySupplierID(supplier.SupplierID));
			Assert.Equal(3, ProductsBase.GetRecordCountByCategoryID(category.CategoryID));
			Assert.Equal(3, ProductsBase.SelectProductsCollectionByCategoryID(category.CategoryID).Count);
			// Names descending put d and c first.
			Assert.Equal(new[] { tag + "d", tag + "c" }, ProductsBase.SelectProductsCollectionBySupplierID(supplier.SupplierID, "ProductName desc").Take(2).Select(x => x.ProductName));
			// Names a, b, c ascending, skip 1, take 1: b.
			Assert.Equal(new[] { tag + "b" }, ProductsBase.SelectSkipAndTakeByCategoryID(1, 1, "ProductName", category.CategoryID).Select(x => x.ProductName));
			Assert.Equal(tag + "d", ProductsBase.SelectSkipAndTakeBySupplierID(1, 0, "UnitPrice desc", supplier.SupplierID).Single().ProductName);
			Assert.Equal(tag + "c", ProductsBase.SelectAllDynamicWhere(null, tag, null, null, null, 2.5m, null, null, null, true).Single().ProductName);
			// Supplier, category and not discontinued leave a and b.
			Assert.Equal(2, ProductsBase.GetRecordCountDynamicWhere(null, tag, supplier.SupplierID, category.CategoryID, null, null, null, null, null, false));

			// The two newest products are d, then c; d has no category, so its navigation stays
			// null.
			var last = ProductsBase.SelectSkipAndTake(2, 0, "ProductID desc", true);
			Assert.Equal(new[] { null, tag }, last.Select(x => x.Category?.CategoryName));
			Assert.All(last, x => Assert.Equal(tag, x.Supplier.CompanyName));
		}

		[Fact]
		public void InsertUpdateAndDeleteChangeTheRowAndAnEmptyNameIsRejected()
		{
			var category = NewCategory("crud" + Guid.NewGuid().ToString("N").Substring(0, 6));
			var loaded = CategoriesBase.SelectByPrimaryKey(category.CategoryID);
			loaded.Description = "changed";
			loaded.Update();
			Assert.Equal("changed", CategoriesBase.SelectByPrimaryKey(category.CategoryID).Description);

			CategoriesBase.Delete(category.CategoryID);
			Assert.Null(CategoriesBase.SelectByPrimaryKey(category.CategoryID));
			// SaveChanges runs no attribute validation, so the missing name is rejected by the NOT
			// NULL column that Required produces.
			Assert.Throws<DbUpdateException>(() => new Categories { Description = "no name" }.Insert());
		}

		[Fact]
		public void PagerWindowStaysWithinTheFirstAndLastPages()
		{
			Func<int, int, int[]> window = (currentPage, totalPages) =>
			{
				var start = Functions.GetPagerStartPage(currentPage, 5, totalPages);
				return new[] { start, Functions.GetPagerEndPage(start, currentPage, 5, totalPages) };
			};
			// Start is max(1, min(current - 2, total - 4)) and end is min(total, start + 4). Page
			// 10 of 20 gives 8 to 12, and page 2 of 3 gives min(0, -1), raised to 1, ending at 3.
			Assert.Equal(new[] { 1, 5 }, window(1, 20));
			Assert.Equal(new[] { 8, 12 }, window(10, 20));
			Assert.Equal(new[] { 16, 20 }, window(20, 20));
			Assert.Equal(new[] { 1, 3 }, window(2, 3));
			Assert.Equal(new[] { 1, 1 }, window(1, 1));
		}
	}
}
