/*
 * Checks the product list pages over HTTP: the totals grid, the grids grouped by category and by
 * supplier, and the update and unbound forms. Expected values lean on the seed data, such as
 * product 7's category and supplier and the names shown in the drop-down lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
using Xunit;

namespace Acg2RazorEf.Tests
{
	public class ProductsPagesTests
	{
		[Fact]
		public void TotalsGridServesEveryProductColumnInTheAskedOrder()
		{
			Assert.Contains("productsGrid(\"GridDataWithTotals\")", Site.Get("/Products_ListTotals"));
			var grid = Site.Grid("/Products_ListTotals?handler=GridDataWithTotals&sidx=UnitPrice&sord=desc&_page=1&rows=100");
			var rows = grid["rows"].ToList();
			Assert.Equal(ProductsBase.GetRecordCount(), (int)grid["records"]);
			Assert.All(rows, r => Assert.Equal(10, r["cell"].Count()));
			// Cell 5 holds the price; empty cells, from products with no price, are left out
			// before the descending order is checked.
			var prices = rows.Select(r => (string)r["cell"][5]).Where(p => p != "").Select(decimal.Parse).ToList();
			Assert.Equal(prices.OrderByDescending(p => p), prices);
		}

		[Theory]
		[InlineData("/Products_ListTotalsGroupedByCategoryID?handler=GridDataTotalsGroupedByCategoryID&sidx=CategoryName asc, ", "Produce")]
		[InlineData("/Products_ListTotalsGroupedBySupplierID?handler=GridDataTotalsGroupedBySupplierID&sidx=CompanyName asc, ", "Grandma Kelly's Homestead")]
		public void GroupedGridsSortByTheClickedColumnAndEndEachRowWithItsGroup(string url, string groupOfProduct7)
		{
			// The sidx in the url ends with the group sort and a comma, so the clicked column is
			// appended as its second key.
			Assert.Contains("productsGrid(\"GridDataTotalsGrouped", Site.Get(url.Split('?')[0]));
			Func<string, List<string[]>> rows = sort => Site.Grid(url + sort + "&_page=1&rows=100")["rows"].Select(r => r["cell"].Select(c => (string)c).ToArray()).ToList();

			var byName = rows("ProductName&sord=desc");
			// The response must already be in descending name order under ordinal comparison.
			Assert.Equal(byName.Select(r => r[1]).OrderByDescending(n => n, StringComparer.Ordinal), byName.Select(r => r[1]));
			// Cell 10, after the ten product cells, holds the row's group; seeded product 7
			// belongs to category 7 and supplier 3.
			Assert.Equal(groupOfProduct7, byName.Single(r => r[0] == "7")[10]);
			// With nothing after the group sort, seeded product 1 is expected first.
			Assert.Equal("1", rows("&sord=asc")[0][0]);
		}

		[Fact]
		public void UpdateSavesTheStockFromTheHiddenFieldsAndShowsTheErrorWithItsLists()
		{
			var tag = "p" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// The product starts with UnitsInStock 5, so the hidden field on the update page shows
			// it.
			new Products { ProductName = tag, SupplierID = 1, CategoryID = 1, UnitsInStock = 5 }.Insert();
			var product = ProductsBase.SelectAllDynamicWhere(null, tag, null, null, null, null, null, null, null, null).Single();
			var page = "/Products_Update?id=" + product.ProductID + "&returnUrl=/Products_ListTotals";
			// The form posts stock values only through the Hidden fields, and UnitsOnOrderHidden
			// is absent.
			Func<string, Dictionary<string, string>> fields = name => new Dictionary<string, string> { ["ReturnUrl"] = "/Products_ListTotals", ["Products.ProductID"] = product.ProductID.ToString(),
				["Products.ProductName"] = name, ["Products.SupplierID"] = "2", ["Products.CategoryID"] = "7", ["Products.UnitsInStockHidden"] = "5", ["Products.ReorderLevelHidden"] = "9", ["Products.Discontinued"] = "true" };

			Assert.Contains("name=\"Products.UnitsInStockHidden\" value=\"5\"", Site.Get(page));
			var response = Site.Post(page, "Update", fields(tag + "x"));
			Assert.Equal("/Products_ListTotals", response.RequestMessage.RequestUri.AbsolutePath);
			var saved = ProductsBase.SelectByPrimaryKey(product.ProductID);
			// Saved stock comes from the hidden fields: 5 and 9 are stored, and the absent
			// UnitsOnOrder ends up null.
			Assert.Equal(new object[] { tag + "x", 2, 7, (short)5, null, (short)9, true }, new object[] { saved.ProductName, saved.SupplierID, saved.CategoryID, saved.UnitsInStock, saved.UnitsOnOrder, saved.ReorderLevel, saved.Discontinued });

			// An empty name re-renders the form with the error and with both drop-down lists
			// filled from the seed rows.
			var html = Site.Post(page, "Update", fields("")).Content.ReadAsStringAsync().Result;
			Assert.Contains("The ProductName field is required.", html);
			Assert.Contains(">Exotic Liquids</option>", html);
			Assert.Contains(">Beverages</option>", html);
		}

		[Fact]
		public void UnboundFormFillsItsListsAndComesBackOrShowsItsErrors()
		{
			Assert.Contains(">Exotic Liquids</option>", Site.Get("/Products_Unbound"));
			// A valid unbound post returns to the same page.
			var response = Site.Post("/Products_Unbound", "Submit", new Dictionary<string, string> { ["Products.ProductName"] = "Tea" });
			Assert.Equal("/Products_Unbound", response.RequestMessage.RequestUri.AbsolutePath);

			var html = Site.Post("/Products_Unbound", "Submit", new Dictionary<string, string> { ["Products.ProductName"] = "" }).Content.ReadAsStringAsync().Result;
			Assert.Contains("The ProductName field is required.", html);
			// The error page still lists the seeded categories.
			Assert.Contains(">Beverages</option>", html);
		}
	}
}
