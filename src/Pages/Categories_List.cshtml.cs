using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.Domain;
using System.Collections.Generic;
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEf.PartialModels;
using Microsoft.AspNetCore.Http;
using System.Linq.Expressions;
using Acg2RazorEfAPI.BusinessObject.Base;
using Newtonsoft.Json;

namespace Acg2RazorEf.Pages
{
    public class Categories_ListSearchModel : PageModel
    {
        public void OnGet()
        {
        }
        #region jqGridFilterSearching


        public IActionResult OnGetGridDataWithFilters(string sidx, string sord, int _page, int rows, string filters)
        {
            int? searchCategoryID = null;
            string searchCategoryName = string.Empty;
            if (!String.IsNullOrEmpty(filters))
            {
                var myJson = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(filters);
                foreach (var rule in myJson["rules"])
                {
                    if ((rule["field"].Value.ToLower() == "categoryid"))
                    {
                        searchCategoryID = Convert.ToInt32(rule["data"].Value);
                    }
                    if ((rule["field"].Value.ToLower() == "categoryname"))
                    {
                        searchCategoryName = Convert.ToString(rule["data"].Value);
                    }
                }

                if (searchCategoryID == -1) searchCategoryID = null;

            }

            
            var totalRecords = Acg2RazorEfAPI.BusinessObject.Base.CategoriesBase.GetRecordCountDynamicWhere(searchCategoryID, searchCategoryName);
            var firstIndex = _page * rows - rows;
            var data = Acg2RazorEfAPI.BusinessObject.Base.CategoriesBase.SelectSkipAndTakeDynamicWhere(searchCategoryID, searchCategoryName, rows, firstIndex, GetSafeOrderBy(sidx, sord));
            var totalPages = (int)Math.Ceiling((float)totalRecords / rows);
            var jsonData = (data == null) ? new JsonResult(new { total = 0, page = 0, records = 0, rows = (object)null }) : new JsonResult(new
            {
                total = totalPages,
                page = _page,
                records = totalRecords, rows = (from objCategories in data
                                                select new
                                                {
                                                    i = objCategories.CategoryID,
                                                    cell = new string[] 
                            {
                           objCategories.CategoryID.ToString() , objCategories.CategoryName , objCategories.Description 
                            }
                                                }).ToArray()
            });
            return jsonData;
        }

        private static string GetSafeOrderBy(string sidx, string sord)
        {
            string column;
            switch ((sidx ?? string.Empty).ToLower())
            {
                case "categoryname": column = "CategoryName"; break;
                case "description": column = "Description"; break;
                default: column = "CategoryID"; break;
            }
            string direction = String.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return column + " " + direction;
        }
        #endregion
    }
}
