/*
 * Handles adding a category. GET puts the shared add/edit partial into Add mode and keeps the
 * return URL. The Add POST saves the bound category and then redirects there.
 */
using Acg2RazorEf.PartialModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.Pages
{
    public class Categories_AddModel : PageModel
	{
		[BindProperty]
		public BusinessObject.Categories Categories { get; set; }
		
		[BindProperty]
		public string ReturnUrl { get; set; }
		
		public AddEditCategoriesPartialModel PartialModel { get; set; }

		public void OnGet(string returnUrl)
		{
			AddEditCategoriesPartialModel model = new AddEditCategoriesPartialModel();
			model.Operation = Acg2RazorEfAPI.Domain.CrudOperation.Add;
			model.ReturnUrl = returnUrl;
			PartialModel = model;
			ReturnUrl = returnUrl;
		}

		public IActionResult OnPostAdd()
		{
			if (ModelState.IsValid)
			{
				try
				{
					CategoriesFunctions.AddOrEdit(Categories, Acg2RazorEfAPI.Domain.CrudOperation.Add);
					return RedirectToPage(ReturnUrl);
				}
				catch (System.Exception ex)
				{
					// Prefers the inner exception's message, so a wrapped error shows its
					// underlying cause as a model-level error.
					if (ex.InnerException != null) ModelState.AddModelError("", ex.InnerException.Message);
					else ModelState.AddModelError("", ex.Message);
				}
			}
			// Reached on invalid input or a failed save; the form is shown again with its errors
			// instead of redirecting.
			return Page();
		}
    }
}
