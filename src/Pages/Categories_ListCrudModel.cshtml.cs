/*
 * Backs an inline-editable category grid. GET handlers render the page and return pages of data as
 * JSON in the jqGrid shape. POST handlers take JSON-serialized rows to add or update, or an id to
 * delete, and each answers true.
 */
using Acg2RazorEfAPI.BusinessObject.Base;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Newtonsoft.Json;
using System;
using System.Linq;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.Pages
{
    public class Categories_ListCrudModel : PageModel
    {
		[BindProperty]
		public BusinessObject.Categories Categories { get; set; }
		
		public void OnGet()
		{
			SetData();
		}

		public IActionResult OnPostAdd(string serializedData)
		{
			BusinessObject.Categories obj = JsonConvert.DeserializeObject<BusinessObject.Categories>(serializedData);
			CategoriesFunctions.AddOrEdit(obj, Acg2RazorEfAPI.Domain.CrudOperation.Add, true);
			return new JsonResult(true);
		}
		
		public IActionResult OnPostUpdate(string serializedData)
		{
			BusinessObject.Categories obj = JsonConvert.DeserializeObject<BusinessObject.Categories>(serializedData);
			CategoriesFunctions.AddOrEdit(obj, Acg2RazorEfAPI.Domain.CrudOperation.Edit, true);
			return new JsonResult(true);
		}
		
		public IActionResult OnPostRemove(int id)
		{
			CategoriesBase.Delete(id);
			return new JsonResult(true);
		}

		private void SetData()
		{
			Categories = new BusinessObject.Categories();
		}

		/// <summary>
		/// Whitelist for sorting: any other sidx becomes an empty column name, so request text
		/// never reaches the sort clause directly.
		/// </summary>
		private static readonly string[] SortableColumns = { "CategoryID", "CategoryName", "Description" };

		public IActionResult OnGetGridData(string sidx, string sord, int _page, int rows, bool isforJqGrid = true)
		{
			int totalRecord = CategoriesBase.GetRecordCount();
			// Pages are 1-based: for _page 3 and rows 10, totalRow is 30 and startRowIndex is 20,
			// so rows 21–30 are fetched.
			int totalRow = _page * rows;
			int startRowIndex = totalRow - rows;

			string sortColumn = SortableColumns.FirstOrDefault(c => string.Equals(c, sidx, StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
			// Only asc or desc, in any case, is kept; anything else becomes empty, so the sort
			// clause may be a column alone, a direction alone or a single space.
			string sortDirection = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc"
				: string.Equals(sord, "asc", StringComparison.OrdinalIgnoreCase) ? "asc" : string.Empty;

			var data = CategoriesBase.SelectSkipAndTake(rows, startRowIndex, sortColumn + " " + sortDirection);
			// For example, 25 records at 10 rows gives 2.5, rounded up to 3 pages; the float cast
			// stops integer division from truncating to 2.
			int totalPages = (int)Math.Ceiling(totalRecord / (float)rows);
			if (data != null)
			{
				var JsonData = new
				{
					total = totalPages,
					page = _page,
					records = totalRecord,
					rows = (
							from objCategories in data
							select new
							{
								// Each row carries its key as i and its values as strings in grid
								// column order.
								i = objCategories.CategoryID,
									cell = new string[] {
 objCategories.CategoryID.ToString() ,
 objCategories.CategoryName,
 objCategories.Description
						}
						}
						).ToArray()
				};
				return new JsonResult(JsonData);
			}

			else return new JsonResult(new { total = 0, page = 0, records = 0, rows = (object)null });
		}
	}
}
