/*
 * Carries the operation mode, the return URL and the bound product into the product add/edit
 * partial. It also carries the supplier and category lists that fill its two dropdowns.
 */
using Acg2RazorEfAPI.Domain;
using Microsoft.AspNetCore.Mvc;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf.PartialModels
{
    public class AddEditProductsPartialModel
    {
		public System.Collections.Generic.List<BusinessObject.Suppliers> SuppliersDropDownListData;
		public System.Collections.Generic.List<BusinessObject.Categories> CategoriesDropDownListData;
		public CrudOperation Operation;
		public string ReturnUrl;
		
		[BindProperty]
		public BusinessObject.Products Products { get; set; }
		
	}
}
