/*
 * Binds a posted Suppliers and ReturnUrl; OnPostSubmit re-renders the page when validation fails
 * and otherwise redirects, turning any exception into a model-level error.
 */
using Acg2RazorEf.PartialModels;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.Domain;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;

namespace Acg2RazorEf.Pages {
	public class Suppliers_UnboundModel : PageModel {
		public CrudOperation Operation;
		[BindProperty]
		public Suppliers Suppliers { get; set; }
		public void OnGet() {
        }
		
		[BindProperty]
		public string ReturnUrl { get; set; }
		
		public IActionResult OnPostSubmit() {
            if (!ModelState.IsValid) return Page();
            try {
                return RedirectToPage("");
            } catch(Exception ex) {
                // The inner exception's message is preferred, so a wrapped failure shows its
                // underlying cause.
                if (ex.InnerException != null) ModelState.AddModelError("", ex.InnerException.Message); else ModelState.AddModelError("", ex.Message);
                return Page();
            }
        }
    }
}
