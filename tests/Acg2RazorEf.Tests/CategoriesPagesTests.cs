/*
 * Drives the category pages over HTTP through the Site helpers and checks the results both in the
 * responses and directly through CategoriesBase. All tests share one database, so each names its
 * rows with a random tag and finds them by that tag. The checks cover grid paging and sorting,
 * filtered search, ajax add, update and remove, the links of the server-rendered list, and the
 * forms with their validation errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Acg2RazorEf.Tests
{
	public class CategoriesPagesTests
	{
		/// <summary>
		/// "t" plus eight hex digits of a new GUID, enough to keep one test's names apart from the
		/// others'.
		/// </summary>
		private static string NewTag() => "t" + Guid.NewGuid().ToString("N").Substring(0, 8);

		/// <summary>
		/// Matches by containment, so the text must occur in at most one category name or
		/// SingleOrDefault throws; no match gives null.
		/// </summary>
		private static Categories Find(string name) => CategoriesBase.SelectAllDynamicWhere(null, name).SingleOrDefault();

		private static Categories NewCategory(string name)
		{
			// Reading back by name returns the stored row with its generated ID.
			new Categories { CategoryName = name }.Insert();
			return Find(name);
		}

		[Theory]
		[InlineData("/Categories_ListReadOnly")]
		[InlineData("/Categories_ListScrollLoad")]
		[InlineData("/Categories_ListCrudModel")]
		[InlineData("/Categories_ListInline")]
		[InlineData("/Categories_ListCrudRedirect")]
		public void GridPageShowsItsGridAndServesSortedPagesAndRemovesRows(string page)
		{
			Assert.Contains("<table id=\"grid\">", Site.Get(page));
			var newest = NewCategory(NewTag());

			// Sorting by CategoryID descending puts the just-inserted row first, and rows=2 limits
			// the page to two.
			var grid = Site.Grid(page + "?handler=GridData&sidx=CategoryID&sord=desc&_page=1&rows=2");
			// records is the full count, not the page size, which holds only while nothing else
			// inserts in the meantime.
			Assert.Equal(CategoriesBase.GetRecordCount(), (int)grid["records"]);
			Assert.Equal(newest.CategoryID.ToString(), (string)grid["rows"][0]["cell"][0]);
			Assert.Equal(2, grid["rows"].Count());
			// Both an empty and an unknown sidx fall back to ID order, so seeded category 1 leads.
			Assert.Equal("1", (string)Site.Grid(page + "?handler=GridData&sidx=&sord=asc&_page=1&rows=2")["rows"][0]["cell"][0]);
			Assert.Equal("1", (string)Site.Grid(page + "?handler=GridData&sidx=Unknown&sord=asc&_page=1&rows=2")["rows"][0]["cell"][0]);

			// Read-only and scroll pages have no remove step.
			if (page.EndsWith("ReadOnly") || page.EndsWith("ScrollLoad")) return;
			// A plain GET to the Remove handler must leave the row in place; only the ajax call
			// deletes it.
			Site.Get(page + "?handler=Remove&id=" + newest.CategoryID);
			Assert.NotNull(CategoriesBase.SelectByPrimaryKey(newest.CategoryID));
			Assert.True(Site.Ajax(page, "Remove", new Dictionary<string, string> { ["id"] = newest.CategoryID.ToString() }).IsSuccessStatusCode);
			Assert.Null(CategoriesBase.SelectByPrimaryKey(newest.CategoryID));
		}

		[Fact]
		public void SearchFiltersByNameAndID()
		{
			var tag = NewTag();
			var one = NewCategory(tag + "1");
			NewCategory(tag + "2");
			// Sends a filters JSON with AND-joined rules, sorted by name descending, and reads
			// cell 1, the name column.
			Func<string, JToken> search = rules => Site.Grid("/Categories_List?handler=GridDataWithFilters&sidx=CategoryName&sord=desc&_page=1&rows=10&filters="
				+ Uri.EscapeDataString("{\"groupOp\":\"AND\",\"rules\":[" + rules + "]}"))["rows"];

			Assert.Contains("<table id=\"grid\">", Site.Get("/Categories_List"));
			// Containment on the tag finds both rows, with tag2 first because of the descending
			// sort.
			Assert.Equal(new[] { tag + "2", tag + "1" }, search("{\"field\":\"CategoryName\",\"op\":\"cn\",\"data\":\"" + tag + "\"}").Select(r => (string)r["cell"][1]));
			// Equality on the ID returns only the first row.
			Assert.Equal(new[] { tag + "1" }, search("{\"field\":\"CategoryID\",\"op\":\"eq\",\"data\":\"" + one.CategoryID + "\"}").Select(r => (string)r["cell"][1]));
		}

		[Theory]
		[InlineData("/Categories_ListCrudModel")]
		[InlineData("/Categories_ListInline")]
		public void GridAddsAndUpdatesRows(string page)
		{
			var tag = NewTag();
			// The new row is passed as serialized JSON, and its generated ID is then found by
			// name.
			Site.Ajax(page, "Add", new Dictionary<string, string> { ["serializedData"] = "{\"CategoryName\":\"" + tag + "\",\"Description\":\"added\"}" });
			var added = Find(tag);
			Assert.Equal("added", added.Description);

			Site.Ajax(page, "Update", new Dictionary<string, string> { ["id"] = added.CategoryID.ToString(), ["serializedData"] = "{\"CategoryID\":\"" + added.CategoryID + "\",\"CategoryName\":\"" + tag + "\",\"Description\":\"updated\"}" });
			Assert.Equal("updated", CategoriesBase.SelectByPrimaryKey(added.CategoryID).Description);
		}

		[Fact]
		public void ForeachListLinksSortingAndPagesAndRemovesRows()
		{
			// A leading ~ sorts after letters and digits, so when sorted descending by name these
			// ten rows come ahead of names that start with those.
			var tag = "~" + NewTag();
			var last = Enumerable.Range(0, 10).Select(i => NewCategory(tag + i)).ToList().Last();

			var html = Site.Get("/Categories_ListForeach?handler=GridData&sidx=CategoryName&sord=desc&_page=1");
			// In descending order, tag9 renders before tag8.
			Assert.True(html.IndexOf("<td>" + tag + "9</td>") < html.IndexOf("<td>" + tag + "8</td>"));
			// The active sort column links to the opposite direction, other sortable columns link
			// ascending, and Description has no sort link.
			Assert.Contains("href=\"?handler=GridData&sidx=CategoryName&sord=asc&_page=1\"", html);
			Assert.Contains("href=\"?handler=GridData&sidx=CategoryID&sord=asc&_page=1\"", html);
			Assert.DoesNotContain("sidx=Description", html);
			// The current page 1 is shown bold, and the link to page 2 keeps the sort.
			Assert.Contains("<strong>1</strong>", html);
			Assert.Contains("href=\"?handler=GridData&sidx=CategoryName&sord=desc&_page=2\"", html);

			Assert.Contains("<td>1</td>", Site.Get("/Categories_ListForeach?handler=GridData&sidx=Unknown&sord=asc&_page=1"));
			Site.Ajax("/Categories_ListForeach", "Remove", new Dictionary<string, string> { ["id"] = last.CategoryID.ToString() });
			Assert.Null(Find(tag + "9"));
		}

		[Fact]
		public void AddAndUpdateFormsSaveAndGoBackOrShowTheError()
		{
			var tag = NewTag();
			var response = Site.Post("/Categories_AddModel?returnUrl=/Categories_ListReadOnly", "Add", new Dictionary<string, string> { ["ReturnUrl"] = "/Categories_ListReadOnly", ["Categories.CategoryName"] = tag });
			// The final request path must be the return URL, so a successful save leads back to
			// the list.
			Assert.Equal("/Categories_ListReadOnly", response.RequestMessage.RequestUri.AbsolutePath);
			var added = Find(tag);

			var page = "/Categories_Update?id=" + added.CategoryID + "&returnUrl=/Categories_ListCrudRedirect";
			Assert.Contains("value=\"" + tag + "\"", Site.Get(page));
			response = Site.Post(page, "Update", new Dictionary<string, string> { ["ReturnUrl"] = "/Categories_ListCrudRedirect", ["Categories.CategoryID"] = added.CategoryID.ToString(), ["Categories.CategoryName"] = tag, ["Categories.Description"] = "by form" });
			Assert.Equal("/Categories_ListCrudRedirect", response.RequestMessage.RequestUri.AbsolutePath);
			Assert.Equal("by form", CategoriesBase.SelectByPrimaryKey(added.CategoryID).Description);
			Assert.Contains("by form", Site.Get("/Categories_DetailsModel?id=" + added.CategoryID + "&returnUrl=/Categories_ListCrudRedirect"));

			foreach (var form in new[] { "/Categories_AddModel?returnUrl=/Categories_ListReadOnly", page })
			{
				// An empty name fails validation on both forms: instead of a redirect, the page
				// comes back with status OK, the error and the field.
				response = Site.Post(form, form.Contains("Add") ? "Add" : "Update", new Dictionary<string, string> { ["ReturnUrl"] = "/Categories_ListReadOnly", ["Categories.CategoryID"] = added.CategoryID.ToString(), ["Categories.CategoryName"] = "" });
				Assert.Equal(HttpStatusCode.OK, response.StatusCode);
				var html = response.Content.ReadAsStringAsync().Result;
				Assert.Contains("The CategoryName field is required.", html);
				Assert.Contains("name=\"Categories.CategoryName\"", html);
			}
		}

		[Fact]
		public void UnboundFormComesBackEmptyOrShowsItsErrors()
		{
			var response = Site.Post("/Categories_Unbound", "Submit", new Dictionary<string, string> { ["Categories.CategoryName"] = "Tea" });
			Assert.Equal("/Categories_Unbound", response.RequestMessage.RequestUri.AbsolutePath);
			// A valid unbound post returns to the same page with the field emptied.
			Assert.DoesNotContain("value=\"Tea\"", response.Content.ReadAsStringAsync().Result);

			response = Site.Post("/Categories_Unbound", "Submit", new Dictionary<string, string> { ["Categories.CategoryName"] = "" });
			Assert.Contains("The CategoryName field is required.", response.Content.ReadAsStringAsync().Result);
		}
	}
}
