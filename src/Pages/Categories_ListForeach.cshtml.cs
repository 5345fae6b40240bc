using System;
using System.Collections.Generic;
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
	public class Categories_ListForeachModel : PageModel
	{
		// Properties
		public List<Categories> CategoriesData { get; set; }
		public string[,] CategoriesFieldNames { get; set; }
		public string FieldToSort { get; set; }
		public string FieldToSortWithOrder { get; set; }
		public string FieldSortOrder { get; set; }
		public int StartPage { get; set; }
		public int EndPage { get; set; }
		public int CurrentPage { get; set; }
		public int NumberOfPagesToShow { get; set; }
		public int TotalPages { get; set; }
		public List<string> UnsortableFields { get; set; }


		// Events
		public void OnGet()
		{
			GetData(String.Empty, String.Empty, 1);
		}


		public IActionResult OnPostRemove(int id)
		{

			CategoriesBase.Delete(id);

			return new JsonResult(true);
		}
		public void OnGetGridData(string sidx, string sord, int? _page)
		{
			GetData(sidx, sord, _page);
		}


		// Get Data
		public void GetData(string sidx, string sord, int? _page)
		{
			var aspPagerGridNumberOfRows = Functions.GetGridNumberOfRows();
			var aspPagerNumberOfPagesToShow = Functions.GetGridNumberOfPagesToShow();

			int currentPage = _page ?? 1;
			var skipRows = (currentPage * aspPagerGridNumberOfRows) - aspPagerGridNumberOfRows;

			var itemCount = CategoriesBase.GetRecordCount();
			var totalPages = (int)Math.Ceiling((float)itemCount / aspPagerGridNumberOfRows);

			var objCategorieses = CategoriesBase.SelectSkipAndTake(aspPagerGridNumberOfRows, skipRows, String.Concat(sidx, " ", sord));

			var gridFieldNames = new string[,]
			{
				{ "CategoryID",        "Category ID"	 },
				{ "CategoryName",        "Category Name"	 },
				{ "Description",        "Description"	 },

			};

			var unsortableFields = new List<string>();
			unsortableFields.Add("Description");


			// Assign to Model Properties
			CategoriesData = objCategorieses;
			CategoriesFieldNames = gridFieldNames;
			TotalPages = totalPages;
			CurrentPage = currentPage;
			FieldToSort = string.IsNullOrEmpty(sidx) ? "CategoryID" : sidx;
			FieldSortOrder = string.IsNullOrEmpty(sord) ? "asc" : sord;
			FieldToSortWithOrder = string.IsNullOrEmpty(sidx) ? "CategoryID" : (sidx + " " + sord).Trim();
			NumberOfPagesToShow = aspPagerNumberOfPagesToShow;
			StartPage = Functions.GetPagerStartPage(currentPage, aspPagerNumberOfPagesToShow, totalPages);
			EndPage = Functions.GetPagerEndPage(StartPage, currentPage, aspPagerNumberOfPagesToShow, totalPages);
			UnsortableFields = unsortableFields;
		}


	}
}
