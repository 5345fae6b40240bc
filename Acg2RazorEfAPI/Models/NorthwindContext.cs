using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Acg2RazorEfAPI.BusinessObject;
using Microsoft.EntityFrameworkCore;

namespace Acg2RazorEfAPI.Models
{
	public class NorthwindContext : DbContext
	{
		// Set by the web program at start (Startup) from its "Northwind" connection string.
		public static string ConnectionString { get; set; } = "Data Source=Northwind.db";

		public DbSet<Categories> Categories { get; set; }
		public DbSet<Products> Products { get; set; }
		public DbSet<Suppliers> Suppliers { get; set; }

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			optionsBuilder.UseSqlite(ConnectionString);
		}

		// Runs a query on a new context and returns its result.
		internal static T Query<T>(Func<NorthwindContext, T> query)
		{
			using (var db = new NorthwindContext()) return query(db);
		}

		// A sort expression is "Column dir"; a column that is not one of T's columns sorts by the primary key, a dir other than desc ascending.
		internal List<T> SelectSkipAndTake<T>(IQueryable<T> query, int takeRows, int skipRows, string sortExpression)
		{
			var parts = (sortExpression ?? "").Split(' ');
			var entity = Model.FindEntityType(typeof(T));
			var column = entity.GetProperties().Select(x => x.Name).FirstOrDefault(x => x.Equals(parts[0], StringComparison.OrdinalIgnoreCase)) ?? entity.FindPrimaryKey().Properties[0].Name;
			var descending = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
			return query.OrderBy(column + (descending ? " desc" : "")).Skip(skipRows).Take(takeRows).ToList();
		}

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Categories>().HasData(
				new Categories { CategoryID = 1, CategoryName = "Beverages", Description = "Soft drinks, coffees, teas, beers, and ales" },
				new Categories { CategoryID = 2, CategoryName = "Condiments", Description = "Sweet and savory sauces, relishes, spreads, and seasonings" },
				new Categories { CategoryID = 3, CategoryName = "Confections", Description = "Desserts, candies, and sweet breads" },
				new Categories { CategoryID = 4, CategoryName = "Dairy Products", Description = "Cheeses" },
				new Categories { CategoryID = 5, CategoryName = "Grains/Cereals", Description = "Breads, crackers, pasta, and cereal" },
				new Categories { CategoryID = 6, CategoryName = "Meat/Poultry", Description = "Prepared meats" },
				new Categories { CategoryID = 7, CategoryName = "Produce", Description = "Dried fruit and bean curd" },
				new Categories { CategoryID = 8, CategoryName = "Seafood", Description = "Seaweed and fish" });
			modelBuilder.Entity<Suppliers>().HasData(
				new Suppliers { SupplierID = 1, CompanyName = "Exotic Liquids", ContactName = "Charlotte Cooper", ContactTitle = "Purchasing Manager", Address = "49 Gilbert St.", City = "London", PostalCode = "EC1 4SD", Country = "UK", Phone = "(171) 555-2222" },
				new Suppliers { SupplierID = 2, CompanyName = "New Orleans Cajun Delights", ContactName = "Shelley Burke", ContactTitle = "Order Administrator", Address = "P.O. Box 78934", City = "New Orleans", Region1 = "LA", PostalCode = "70117", Country = "USA", Phone = "(100) 555-4822", HomePage = "#CAJUN.HTM#" },
				new Suppliers { SupplierID = 3, CompanyName = "Grandma Kelly's Homestead", ContactName = "Regina Murphy", ContactTitle = "Sales Representative", Address = "707 Oxford Rd.", City = "Ann Arbor", Region1 = "MI", PostalCode = "48104", Country = "USA", Phone = "(313) 555-5735", Fax = "(313) 555-3349" });
			modelBuilder.Entity<Products>().HasData(
				Product(1, "Chai", 1, 1, "10 boxes x 20 bags", 18m, 39, 0, 10, false),
				Product(2, "Chang", 1, 1, "24 - 12 oz bottles", 19m, 17, 40, 25, false),
				Product(3, "Aniseed Syrup", 1, 2, "12 - 550 ml bottles", 10m, 13, 70, 25, false),
				Product(4, "Chef Anton's Cajun Seasoning", 2, 2, "48 - 6 oz jars", 22m, 53, 0, 0, false),
				Product(5, "Chef Anton's Gumbo Mix", 2, 2, "36 boxes", 21.35m, 0, 0, 0, true),
				Product(6, "Grandma's Boysenberry Spread", 3, 2, "12 - 8 oz jars", 25m, 120, 0, 25, false),
				Product(7, "Uncle Bob's Organic Dried Pears", 3, 7, "12 - 1 lb pkgs.", 30m, 15, 0, 10, false),
				Product(8, "Northwoods Cranberry Sauce", 3, 2, "12 - 12 oz jars", 40m, 6, 0, 0, false),
				Product(65, "Louisiana Fiery Hot Pepper Sauce", 2, 2, "32 - 8 oz bottles", 21.05m, 76, 0, 0, false),
				Product(66, "Louisiana Hot Spiced Okra", 2, 2, "24 - 8 oz jars", 17m, 4, 100, 20, false));
		}

		private static Products Product(int id, string name, int supplierID, int categoryID, string quantityPerUnit, decimal unitPrice, short unitsInStock, short unitsOnOrder, short reorderLevel, bool discontinued)
		{
			return new Products { ProductID = id, ProductName = name, SupplierID = supplierID, CategoryID = categoryID, QuantityPerUnit = quantityPerUnit, UnitPrice = unitPrice, UnitsInStock = unitsInStock, UnitsOnOrder = unitsOnOrder, ReorderLevel = reorderLevel, Discontinued = discontinued };
		}
	}
}
