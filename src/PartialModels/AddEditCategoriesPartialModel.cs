/*
 * Carries the operation mode, return URL and bound category into the shared add/edit category
 * partial.
 */
using Acg2RazorEfAPI.Domain;
using Microsoft.AspNetCore.Mvc;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.PartialModels
{
    public class AddEditCategoriesPartialModel
    {
		public CrudOperation Operation;
		public string ReturnUrl;
		
		[BindProperty]
		public BusinessObject.Categories Categories { get; set; }
		
	}
}
