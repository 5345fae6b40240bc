/*
 * Carries the operation mode, return URL and bound supplier into the shared add/edit supplier
 * partial.
 */
using Acg2RazorEfAPI.Domain;
using Microsoft.AspNetCore.Mvc;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.PartialModels
{
    public class AddEditSuppliersPartialModel
    {
		public CrudOperation Operation;
		public string ReturnUrl;
		
		[BindProperty]
		public BusinessObject.Suppliers Suppliers { get; set; }
		
	}
}
