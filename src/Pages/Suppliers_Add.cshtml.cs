using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEf.PartialModels;
namespace Acg2RazorEf.Pages
{
    public class Suppliers_AddModel : PageModel
    {
        [BindProperty]
        public Suppliers Suppliers { get; set; }
        [BindProperty]
        public string ReturnUrl { get; set; }
        public AddEditSuppliersPartialModel PartialModel { get; set; }

        public void OnGet(string returnUrl)
        {
            var objModel = new AddEditSuppliersPartialModel();
            objModel.Operation= Acg2RazorEfAPI.Domain.CrudOperation.Add;
            objModel.ReturnUrl = returnUrl;
            PartialModel = objModel;
            ReturnUrl = returnUrl;
        }

        public IActionResult OnPostAdd()
        {
            if (ModelState.IsValid)
            {
                try
                {
                    SuppliersFunctions.AddOrEdit(Suppliers, Acg2RazorEfAPI.Domain.CrudOperation.Add, false);
                    return RedirectToPage(ReturnUrl);
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        ModelState.AddModelError("", ex.InnerException.Message);
                    else
                        ModelState.AddModelError("", ex.Message);
                }
            }
            return Page();
        }
    }
}
