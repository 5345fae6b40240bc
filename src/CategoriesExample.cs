/*
 * Exercises the CategoriesBase static calls and the Categories instance methods one at a time:
 * listing, sorting, lookup by key, paging, counting, filtered selection, insert, update and
 * delete. Every method and the constructor are private, so nothing outside the class can create it
 * or reach them. Each method stands alone, sets its own inputs and shares no state with the
 * others.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Acg2RazorEfAPI;
using Acg2RazorEfAPI.Models;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;

public sealed class CategoriesExample
{
	private CategoriesExample() { }
	private void SelectAll()
	{
		List<Categories> myCategoriesColl = CategoriesBase.SelectAll();
		// List.Sort is not stable, so categories whose names compare equal may end up in any
		// relative order. Reverse then flips the whole list, so the final order is the opposite of
		// what ByCategoryName yields.
		myCategoriesColl.Sort(CategoriesBase.ByCategoryName);
		myCategoriesColl.Reverse();
		foreach (Categories myCategories in myCategoriesColl)
		{
			int categoryID = myCategories.CategoryID;
			string categoryName = myCategories.CategoryName;
			string description = myCategories.Description;
		}

	}
	private void SelectAllWithSortExpression()
	{
		string sortExpression = "CategoryID";
		List<Categories> myCategoriesColl = CategoriesBase.SelectAll(sortExpression);
	}

	private void SelectByPrimaryKey()
	{

		int categoryID = 1;
		Categories myCategories = CategoriesBase.SelectByPrimaryKey(categoryID);

		// The fields are read only when a record came back; with a null result this block is
		// skipped rather than throwing on member access.
		if (myCategories != null)
		{
			int categoryIDFromData = myCategories.CategoryID;
			string categoryName = myCategories.CategoryName;
			string description = myCategories.Description;
		}

	}

	private void SelectCategoriesDropDownListData()
	{
		List<Categories> myCategoriesColl = CategoriesBase.SelectCategoriesDropDownListData();
	}

	private void Insert()
	{
		// CategoryID is left unset, so it holds the int default of 0 when Insert runs; the call's
		// int result is kept as rowsAffected.
		Categories myCategories = new Categories();
		myCategories.CategoryName = @"Beverages";
		myCategories.Description = @"Soft drinks, coffees, teas, beers, and ales";

		int rowsAffected = myCategories.Insert();
	}

	private void Update()
	{
		// The object is built fresh rather than loaded, so Update receives only the values set
		// below, with 1 as the key.
		Categories myCategories = new Categories();
		myCategories.CategoryID = 1;
		myCategories.CategoryName = @"Beverages";
		myCategories.Description = @"Soft drinks, coffees, teas, beers, and ales";

		myCategories.Update();
	}

	private void Delete()
	{
		// The key 19 is passed straight to Delete, with no lookup first.
		CategoriesBase.Delete(19);
	}

	private void GetRecordCount()
	{
		int myCategoriesCount = CategoriesBase.GetRecordCount();
	}


	private void GetRecordCountDynamicWhere()
	{
		// Both filters are nullable and passed as null; the call takes them in the order ID, then
		// name.
		int? categoryID = null;
		string categoryName = null;

		int myCategoriesCount = CategoriesBase.GetRecordCountDynamicWhere(
		categoryID,
		categoryName
		);
	}


	private void SelectSkipAndTake()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "CategoryID";

		// Take comes before skip in the argument list, the reverse of the declarations above;
		// swapping them would ask for 0 rows after skipping 10 instead of 10 rows after skipping
		// 0.
		List<Categories> list = CategoriesBase.SelectSkipAndTake(takeRows, skipRows, sortExpression);
	}


	private void SelectSkipAndTakeDynamicWhere()
	{
		int skipRows = 0;
		int takeRows = 10;
		string sortExpression = "CategoryID";
		int? categoryID = null;
		string categoryName = null;

		List<Categories> list = CategoriesBase.SelectSkipAndTakeDynamicWhere(
		categoryID,
		categoryName,
		takeRows,
		skipRows,
		sortExpression);
	}


	private void SelectAllDynamicWhere()
	{
		int? categoryID = null;
		string categoryName = null;

		List<Categories> myCategoriesColl = CategoriesBase.SelectAllDynamicWhere(
		categoryID,
		categoryName);
	}


	private void SelectAllDynamicWhereWithSortExpression()
	{
		int? categoryID = null;
		string categoryName = null;
		string sortExpression = "CategoryID";

		// This overload adds the sort text as a third argument after the same two null filters.
		List<Categories> myCategoriesColl = CategoriesBase.SelectAllDynamicWhere(
		categoryID,
		categoryName,
		sortExpression);
	}

}//End of class
