/*
 * Backs a category form page whose submit handler saves nothing. A valid post redirects, and an
 * invalid model state re-renders the page with its validation errors.
 */
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.Domain;
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEf.PartialModels;

namespace Acg2RazorEf.Pages
{
    public class Categories_UnboundModel : PageModel
    {
        public CrudOperation Operation;
        
        [BindProperty]
        public Categories Categories { get; set; }

        [BindProperty]
        public string ReturnUrl { get; set; }

        public void OnGet()
        {
        }

        public IActionResult OnPostSubmit()
        {
            if (ModelState.IsValid)
            {
                try
                {
                    return RedirectToPage("");
                }
                catch (Exception ex)
                {
                    // The inner exception's message is preferred over the outer one when it
                    // exists.
                    if (ex.InnerException != null)
                        ModelState.AddModelError("", ex.InnerException.Message);
                    else
                        ModelState.AddModelError("", ex.Message);
                }
            }

            // Reached when validation fails or an error was recorded, so the page shows ModelState
            // errors.
            return Page();
        }
    }
}
