using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Acg2RazorEfAPI.Models;
using Acg2RazorEfAPI.Domain;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;

namespace Acg2RazorEf.Pages
{
	public class Categories_ListReadOnlyModel : PageModel
	{


		#region Grid Calls

		public IActionResult OnGetGridData(string sidx, string sord, int _page, int rows, bool isforJqGrid = true)
		{

			var itemCount = CategoriesBase.GetRecordCount();
			var skipRows = (_page * rows) - rows;

			var objCategorieses = CategoriesBase.SelectSkipAndTake(rows, skipRows, String.Concat(sidx, " ", sord));


			var totalPages = (int)Math.Ceiling((float)itemCount / rows);

			if (objCategorieses == null)
				return new JsonResult(new { total = 0, page = 0, records = 0, rows = (object)null });


			var gridData = new
			{
				total = totalPages,
				page = _page,
				records = itemCount,
				rows = objCategorieses.Select(objCategories => new
				{
					id = objCategories.CategoryID,
					cell = new[] { objCategories.CategoryID.ToString(), objCategories.CategoryName, objCategories.Description }
				}).ToArray()
			};
			return new JsonResult(gridData);
		}
		#endregion

	}
}
