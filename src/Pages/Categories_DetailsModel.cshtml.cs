using Acg2RazorEfAPI.BusinessObject.Base;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.Pages
{
    public class Categories_DetailsModel : PageModel
	{
		[BindProperty]
		public BusinessObject.Categories Categories { get; set; }
		
		[BindProperty]
		public string ReturnUrl { get; set; }

		public void OnGet(int id, string returnUrl)
		{
			Categories = CategoriesBase.SelectByPrimaryKey(id);
			ReturnUrl = returnUrl;
		}
    }
}
