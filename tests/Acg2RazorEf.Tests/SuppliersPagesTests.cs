/*
 * Drives the supplier pages over HTTP through the shared Site client and checks each outcome
 * directly in the database through SuppliersBase. Tests create rows named with a fresh tag, then
 * find them again as the highest SupplierID. That lookup holds only because parallel test runs are
 * turned off for the assembly. Alongside saving, the tests assert that plain GETs to
 * state-changing handlers leave data untouched, while posts carrying the antiforgery token apply
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Acg2RazorEfAPI.BusinessObject.Base;
using Xunit;

namespace Acg2RazorEf.Tests
{
	public class SuppliersPagesTests
	{
		/// <summary>
		/// The tag is "s" plus the first 8 hex digits of a GUID, so each run's company name is
		/// unlikely to match an existing row.
		/// </summary>
		private static string NewTag() => "s" + Guid.NewGuid().ToString("N").Substring(0, 8);

		[Theory]
		[InlineData("/Suppliers_ListCrud")]
		[InlineData("/Suppliers_ListCrudRedirect")]
		public void GridServesSortedRowsAndRemovesOnlySuppliersWithoutProducts(string page)
		{
			Assert.Contains("<table id=\"grid\">", Site.Get(page));
			var tag = NewTag();
			Site.Ajax("/Suppliers_ListCrud", "Add", new Dictionary<string, string> { ["serializedData"] = "{\"CompanyName\":\"" + tag + "\",\"Region1\":\"WA\"}" });

			// Sorting by SupplierID descending with rows=1 returns only the newest supplier, which
			// is the one just added.
			var grid = Site.Grid(page + "?handler=GridData&sidx=SupplierID&sord=desc&_page=1&rows=1");
			Assert.Equal(SuppliersBase.GetRecordCount(), (int)grid["records"]);
			var cells = grid["rows"].Single()["cell"].Select(c => (string)c).ToArray();
			// The grid puts the ID in cell 0, CompanyName in cell 1 and Region1 in cell 6, as
			// these indexes assume.
			Assert.Equal(new[] { tag, "WA" }, new[] { cells[1], cells[6] });

			// A plain GET to Remove must leave the row in place; only the Ajax post with the
			// XSRF-TOKEN header deletes it.
			Site.Get(page + "?handler=Remove&id=" + cells[0]);
			Assert.NotNull(SuppliersBase.SelectByPrimaryKey(int.Parse(cells[0])));
			Site.Ajax(page, "Remove", new Dictionary<string, string> { ["id"] = cells[0] });
			Assert.Null(SuppliersBase.SelectByPrimaryKey(int.Parse(cells[0])));
			// Supplier 1 is expected to still have products, so its removal answers 500 and the
			// row survives.
			Assert.Equal(HttpStatusCode.InternalServerError, Site.Ajax(page, "Remove", new Dictionary<string, string> { ["id"] = "1" }).StatusCode);
			Assert.NotNull(SuppliersBase.SelectByPrimaryKey(1));
		}

		[Fact]
		public void GridUpdatesASupplier()
		{
			var tag = NewTag();
			Site.Ajax("/Suppliers_ListCrud", "Add", new Dictionary<string, string> { ["serializedData"] = "{\"CompanyName\":\"" + tag + "\"}" });
			var id = SuppliersBase.SelectSkipAndTake(1, 0, "SupplierID desc").Single().SupplierID;
			var update = "{\"SupplierID\":\"" + id + "\",\"CompanyName\":\"" + tag + "\",\"Phone\":\"555\"}";
			// Add set no Phone, so Phone stays null after this GET, showing that Update is applied
			// only when posted.
			Site.Get("/Suppliers_ListCrud?handler=Update&serializedData=" + Uri.EscapeDataString(update));
			Assert.Null(SuppliersBase.SelectByPrimaryKey(id).Phone);
			Site.Ajax("/Suppliers_ListCrud", "Update", new Dictionary<string, string> { ["serializedData"] = update });
			Assert.Equal("555", SuppliersBase.SelectByPrimaryKey(id).Phone);
		}

		[Fact]
		public void AddAndUpdateFormsSaveAndGoBackOrShowTheError()
		{
			var tag = NewTag();
			var response = Site.Post("/Suppliers_Add?returnUrl=/Suppliers_ListCrudRedirect", "Add", new Dictionary<string, string> { ["ReturnUrl"] = "/Suppliers_ListCrudRedirect", ["Suppliers.CompanyName"] = tag, ["Suppliers.Region1"] = "OR" });
			// HttpClient follows the redirect, so the final request URI shows where a successful
			// save sends the user.
			Assert.Equal("/Suppliers_ListCrudRedirect", response.RequestMessage.RequestUri.AbsolutePath);
			var added = SuppliersBase.SelectSkipAndTake(1, 0, "SupplierID desc").Single();
			Assert.Equal(new[] { tag, "OR" }, new[] { added.CompanyName, added.Region1 });

			var page = "/Suppliers_Update?id=" + added.SupplierID + "&returnUrl=/Suppliers_ListCrud";
			Assert.Contains("<label for=\"Suppliers_Region1\">Region</label>", Site.Get(page));
			response = Site.Post(page, "Update", new Dictionary<string, string> { ["ReturnUrl"] = "/Suppliers_ListCrud", ["Suppliers.SupplierID"] = added.SupplierID.ToString(), ["Suppliers.CompanyName"] = tag, ["Suppliers.Country"] = "USA" });
			Assert.Equal("/Suppliers_ListCrud", response.RequestMessage.RequestUri.AbsolutePath);
			Assert.Equal("USA", SuppliersBase.SelectByPrimaryKey(added.SupplierID).Country);
			Assert.Contains("USA", Site.Get("/Suppliers_Details?id=" + added.SupplierID + "&returnUrl=/Suppliers_ListCrud"));

			// Both forms, posted with an empty CompanyName, must re-render with the validation
			// message and the input instead of redirecting.
			foreach (var form in new[] { "/Suppliers_Add?returnUrl=/Suppliers_ListCrud", page })
			{
				var html = Site.Post(form, form.Contains("Add") ? "Add" : "Update", new Dictionary<string, string> { ["Suppliers.SupplierID"] = added.SupplierID.ToString(), ["Suppliers.CompanyName"] = "" }).Content.ReadAsStringAsync().Result;
				Assert.Contains("The CompanyName field is required.", html);
				Assert.Contains("name=\"Suppliers.CompanyName\"", html);
			}
		}

		[Fact]
		public void UnboundFormComesBackEmptyOrShowsItsErrors()
		{
			var response = Site.Post("/Suppliers_Unbound", "Submit", new Dictionary<string, string> { ["Suppliers.CompanyName"] = "Co" });
			Assert.Equal("/Suppliers_Unbound", response.RequestMessage.RequestUri.AbsolutePath);
			// After a valid submit, the page redirects back to itself and renders without the
			// entered value.
			Assert.DoesNotContain("value=\"Co\"", response.Content.ReadAsStringAsync().Result);
			Assert.Contains("The CompanyName field is required.", Site.Post("/Suppliers_Unbound", "Submit", new Dictionary<string, string> { ["Suppliers.CompanyName"] = "" }).Content.ReadAsStringAsync().Result);
		}
	}
}
