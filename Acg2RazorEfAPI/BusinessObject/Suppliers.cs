/*
 * Supplier row: the company name is required, and the other contact fields are optional within the
 * length limits shown.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Acg2RazorEfAPI.BusinessObject
{
	public class Suppliers : Base.SuppliersBase
	{
		[Key, ScaffoldColumn(false)]
		public int SupplierID { get; set; }

		[Required, StringLength(40)]
		public string CompanyName { get; set; }

		[StringLength(30)]
		public string ContactName { get; set; }

		[StringLength(30)]
		public string ContactTitle { get; set; }

		[StringLength(60)]
		public string Address { get; set; }

		[StringLength(15)]
		public string City { get; set; }

		/// <summary>
		/// The property is Region1 in code, but it reads and writes the Region column and is shown
		/// as Region by label and display helpers.
		/// </summary>
		[Column("Region"), StringLength(15), Display(Name = "Region")]
		public string Region1 { get; set; }

		[StringLength(10)]
		public string PostalCode { get; set; }

		[StringLength(15)]
		public string Country { get; set; }

		[StringLength(24)]
		public string Phone { get; set; }

		[StringLength(24)]
		public string Fax { get; set; }

		public string HomePage { get; set; }
	}
}
