/*
 * Backs a products form whose posted values are bound but not saved: GET loads the supplier and
 * category lists for the dropdowns, and a valid POST redirects without calling any save method.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using System.Collections.Generic;
using Acg2RazorEfAPI.BusinessObject.Base;
namespace Acg2RazorEf.Pages
{
    public class Products_UnboundModel : PageModel
    {
        [BindProperty]
        public Acg2RazorEfAPI.BusinessObject.Products Products{get;set;}
        [BindProperty]
        public string ReturnUrl { get; set; }
        public List<Acg2RazorEfAPI.BusinessObject.Suppliers> SuppliersDropDownListData;
        public List<Acg2RazorEfAPI.BusinessObject.Categories> CategoriesDropDownListData;
        public Acg2RazorEfAPI.Domain.CrudOperation Operation;
        public void OnGet()
        {
            SuppliersDropDownListData = SuppliersBase.SelectSuppliersDropDownListData();
            CategoriesDropDownListData = CategoriesBase.SelectCategoriesDropDownListData();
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
                    // Prefers the inner exception's message, which holds the underlying cause when
                    // an outer exception wraps it; the error is added at model level under the
                    // empty key.
                    if (ex.InnerException != null)
                        ModelState.AddModelError("", ex.InnerException.Message);
                    else
                        ModelState.AddModelError("", ex.Message);
                }
            }
            // The dropdown lists are plain fields, not bound properties, so they are empty on a
            // new POST request; reloading them lets the redisplayed form render its lists.
            OnGet();
            return Page();
        }
    }
}
