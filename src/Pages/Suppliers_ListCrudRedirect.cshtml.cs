using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
namespace Acg2RazorEf.Pages
{
    public class Suppliers_ListCrudRedirectModel : PageModel
    {
        public IActionResult OnPostRemove(int id)
        {
            Acg2RazorEfAPI.BusinessObject.Base.SuppliersBase.Delete(id);
            return new JsonResult(true);
        }

        public IActionResult OnGetGridData(string sidx, string sord, int _page, int rows, bool isforJqGrid = true)
        {
            
            int totalRecords = SuppliersBase.GetRecordCount();
            int intStart = (_page * rows) - rows;
            var list = SuppliersBase.SelectSkipAndTake(rows, intStart, sidx + " " + sord);
            int totalPages = (int)Math.Ceiling((float)totalRecords / rows);
            if (list!=null)
            {
                //To exclude the nulls in data passed to json object per jqgrid documentation https://www.trirand.com/jqgridwiki/doku.php?id=wiki:retrieving_data
                var jsonData = new
                {
                    total = totalPages,
                    page = _page,
                    records = totalRecords,
                    rows = (from objSuppliers in list
                            select new
                            {
                                id = objSuppliers.SupplierID,
                                cell = new string[] { objSuppliers.SupplierID.ToString()
,objSuppliers.CompanyName
,objSuppliers.ContactName
,objSuppliers.ContactTitle
,objSuppliers.Address
,objSuppliers.City
,objSuppliers.Region1
,objSuppliers.PostalCode
,objSuppliers.Country
,objSuppliers.Phone
,objSuppliers.Fax
,objSuppliers.HomePage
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
