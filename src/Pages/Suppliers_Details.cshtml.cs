using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
namespace Acg2RazorEf.Pages
{
    public class Suppliers_DetailsModel : PageModel
    {
        [BindProperty]
        public Acg2RazorEfAPI.BusinessObject.Suppliers Suppliers{get;set;}
        [BindProperty]
        public string ReturnUrl { get; set; }
        public void OnGet(int id, string returnUrl)
        {
            Suppliers = Acg2RazorEfAPI.BusinessObject.Base.SuppliersBase.SelectByPrimaryKey(id);
            ReturnUrl = returnUrl;
        }
    }
}
