/*
 * Product row with nullable links to one supplier and one category, stock figures, and Category
 * and Supplier navigations that are filled only when a query includes them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Acg2RazorEfAPI.BusinessObject
{
	public class Products : Base.ProductsBase
	{
		[Key]
		public int ProductID { get; set; }

		[Required, StringLength(40)]
		public string ProductName { get; set; }

		public int? SupplierID { get; set; }

		public int? CategoryID { get; set; }

		[StringLength(20)]
		public string QuantityPerUnit { get; set; }

		public decimal? UnitPrice { get; set; }

		public short? UnitsInStock { get; set; }

		public short? UnitsOnOrder { get; set; }

		public short? ReorderLevel { get; set; }

		public bool Discontinued { get; set; }

		/// <summary>
		/// NotMapped means no column backs the three Hidden strings, so EF neither stores nor reads
		/// them.
		/// </summary>
		[NotMapped]
		public string UnitsInStockHidden { get; set; }

		[NotMapped]
		public string UnitsOnOrderHidden { get; set; }

		[NotMapped]
		public string ReorderLevelHidden { get; set; }

		public Categories Category { get; set; }

		public Suppliers Supplier { get; set; }
	}
}
