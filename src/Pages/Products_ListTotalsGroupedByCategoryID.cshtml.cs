using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
namespace Acg2RazorEf.Pages
{
    public class Products_ListTotalsGroupedByCategoryIDModel : PageModel
    {
        public IActionResult OnGetGridDataTotalsGroupedByCategoryID(string sidx, string sord, int _page, int rows)
        {
            //Just needed when include the total.  If you don't include the total then you need to comment this out.
            string defaultOrderBy = "CategoryName asc, ";
            sidx = sidx.Replace(defaultOrderBy, "");
            int totalRecords = ProductsBase.GetRecordCount();
            int intStart = (_page * rows) - rows;
            var list = ProductsBase.SelectSkipAndTake(rows, intStart, sidx + " " + sord, true);
            int totalPages = (int)Math.Ceiling((float)totalRecords / rows);
            if (list!=null)
            {
                //To exclude the nulls in data passed to json object per jqgrid documentation https://www.trirand.com/jqgridwiki/doku.php?id=wiki:retrieving_data
                var jsonData = new
                {
                    total = totalPages,
                    page = _page,
                    records = totalRecords,
                    rows = (from objProducts in list
                            select new
                            {
                                id = objProducts.ProductID,
                                cell = new string[] { objProducts.ProductID.ToString()
,objProducts.ProductName
,objProducts.SupplierID.HasValue ? objProducts.SupplierID.Value.ToString() : ""
,objProducts.CategoryID.HasValue ? objProducts.CategoryID.Value.ToString() : ""
,objProducts.QuantityPerUnit
,objProducts.UnitPrice.HasValue ? objProducts.UnitPrice.Value.ToString() : ""
,objProducts.UnitsInStock.HasValue ? objProducts.UnitsInStock.Value.ToString() : ""
,objProducts.UnitsOnOrder.HasValue ? objProducts.UnitsOnOrder.Value.ToString() : ""
,objProducts.ReorderLevel.HasValue ? objProducts.ReorderLevel.Value.ToString() : ""
,objProducts.Discontinued.ToString()
, (!objProducts.CategoryID.HasValue  ? "" : objProducts.Category.CategoryName)
,},
                            }).ToArray()
                };
                return new JsonResult(jsonData);
            }
            else
            {
                var jsonData = new { total = 0, page = 0, records = 0, rows = (object)null };
                return new JsonResult(jsonData);
            }
        }
    }
}
