/*
 * Edits one category. GET loads the record by ID into an update-mode partial model and keeps the
 * return URL. POST saves the bound Categories as an update and redirects back to that URL, or
 * redisplays the page with errors.
 */
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.Domain;
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEf.PartialModels;

namespace Acg2RazorEf.Pages
{
    public class Categories_UpdateModel : PageModel
    {
        [BindProperty]
        public Categories Categories { get; set; }

        [BindProperty]
        public string ReturnUrl { get; set; }
        public AddEditCategoriesPartialModel PartialModel { get; set; }

        /// <summary>
        /// ReturnUrl is stored on the page as well so the bound form can post it back for
        /// OnPostUpdate.
        /// </summary>
        public void OnGet(int id, string returnUrl)
        {
            var objCategories = Acg2RazorEfAPI.BusinessObject.Base.CategoriesBase.SelectByPrimaryKey(id);

            PartialModel = new AddEditCategoriesPartialModel()
            {
                Operation = CrudOperation.Update,
                ReturnUrl = returnUrl,
                Categories = objCategories
            };

            this.ReturnUrl = returnUrl;
        }

        public IActionResult OnPostUpdate()
        {
        
            if (ModelState.IsValid)
            {
                try
                {
                    CategoriesFunctions.AddOrEdit(this.Categories, CrudOperation.Update, false);
                    // ReturnUrl comes from the posted form, not the query string.
                    return RedirectToPage(this.ReturnUrl);
                }
                catch (Exception ex)
                {
                    // The inner exception's message is preferred when present.
                    if (ex.InnerException != null)
                        ModelState.AddModelError("", ex.InnerException.Message);
                    else
                        ModelState.AddModelError("", ex.Message);
                }
            }

            // PartialModel is only filled in OnGet, so it is not set on this re-render.
            return Page();
        }
    }
}
