/*
 * Category row with an integer key hidden from scaffolding, a required name of at most 15
 * characters, and a description with no length limit.
 */
using System.ComponentModel.DataAnnotations;

namespace Acg2RazorEfAPI.BusinessObject
{
	public class Categories : Base.CategoriesBase
	{
		[Key, ScaffoldColumn(false)]
		public int CategoryID { get; set; }

		[Required, StringLength(15)]
		public string CategoryName { get; set; }

		public string Description { get; set; }
	}
}
