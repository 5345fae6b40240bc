/*
 * Edits one supplier. OnGet loads the record by primary key and packs it, the edit operation and
 * the return URL into the partial model the page renders. OnPostUpdate saves the bound Suppliers
 * through SuppliersFunctions.AddOrEdit in edit mode and redirects to the bound ReturnUrl, or
 * re-renders with errors.
 */
using Acg2RazorEf.PartialModels;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.Domain;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;

namespace Acg2RazorEf.Pages {
	public class Suppliers_UpdateModel : PageModel {
        public void OnGet(int id, string returnUrl) {
            var suppliers = Acg2RazorEfAPI.BusinessObject.Base.SuppliersBase.SelectByPrimaryKey(id);
            PartialModel = new AddEditSuppliersPartialModel {Operation = CrudOperation.Edit, Suppliers = suppliers, ReturnUrl = returnUrl};
            ReturnUrl = returnUrl;
		}

        public IActionResult OnPostUpdate() {
            // On this path OnGet does not run, so PartialModel stays unset.
            if (!ModelState.IsValid) return Page();
            try {
                SuppliersFunctions.AddOrEdit(Suppliers, CrudOperation.Edit, false);
                return RedirectToPage(ReturnUrl);
            } catch(Exception ex) {
                if (ex.InnerException != null) ModelState.AddModelError("", ex.InnerException.Message); else ModelState.AddModelError("", ex.Message);
                return Page();
            }
        }

		[BindProperty]
		public Suppliers Suppliers { get; set; }
		
		[BindProperty]
		public string ReturnUrl { get; set; }
		public AddEditSuppliersPartialModel PartialModel { get; set; }
	}
}
