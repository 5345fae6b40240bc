using System.Collections.Generic;
using System.Linq;
using Acg2RazorEfAPI.Models;
using Microsoft.EntityFrameworkCore;

namespace Acg2RazorEfAPI.BusinessObject.Base
{
	public class SuppliersBase
	{
		public int Insert() => NorthwindContext.Query(db => { db.Add(this); return db.SaveChanges(); });

		public void Update() => NorthwindContext.Query(db => { db.Update(this); return db.SaveChanges(); });

		public static void Delete(int supplierID) => NorthwindContext.Query(db => db.Suppliers.Where(x => x.SupplierID == supplierID).ExecuteDelete());

		public static Suppliers SelectByPrimaryKey(int supplierID) => NorthwindContext.Query(db => db.Suppliers.Find(supplierID));

		public static List<Suppliers> SelectSuppliersDropDownListData() => NorthwindContext.Query(db =>
			db.Suppliers.OrderBy(x => x.CompanyName).Select(x => new Suppliers { SupplierID = x.SupplierID, CompanyName = x.CompanyName }).ToList());

		public static int GetRecordCount() => NorthwindContext.Query(db => db.Suppliers.Count());

		public static List<Suppliers> SelectSkipAndTake(int takeRows, int skipRows, string sortExpression) =>
			NorthwindContext.Query(db => db.SelectSkipAndTake(db.Suppliers, takeRows, skipRows, sortExpression));
	}
}
