using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Acg2RazorEfAPI.BusinessObject;
using Acg2RazorEfAPI.BusinessObject.Base;
using Acg2RazorEf.PartialModels;
namespace Acg2RazorEf.Pages
{
    public class Products_UpdateModel : PageModel
    {
        [BindProperty]
        public Acg2RazorEfAPI.BusinessObject.Products Products { get; set; }
        [BindProperty]
        public string ReturnUrl { get; set; }
        public AddEditProductsPartialModel PartialModel { get; set; }

        public void OnGet(int id, string returnUrl)
        {
            var objProducts = ProductsBase.SelectByPrimaryKey(id);
            var objTemp = new Acg2RazorEfAPI.BusinessObject.Products();
            objTemp.ProductID = objProducts.ProductID;
            objTemp.ProductName = objProducts.ProductName;
            objTemp.SupplierID = objProducts.SupplierID;
            objTemp.CategoryID = objProducts.CategoryID;
            objTemp.QuantityPerUnit = objProducts.QuantityPerUnit;
            objTemp.UnitPrice = objProducts.UnitPrice;
            objTemp.UnitsInStock = objProducts.UnitsInStock;
           if(objProducts.UnitsInStock.HasValue)
                objTemp.UnitsInStockHidden = objProducts.UnitsInStock.Value.ToString();
           else
                objTemp.UnitsInStockHidden = null;
            objTemp.UnitsOnOrder = objProducts.UnitsOnOrder;
           if(objProducts.UnitsOnOrder.HasValue)
                objTemp.UnitsOnOrderHidden = objProducts.UnitsOnOrder.Value.ToString();
           else
                objTemp.UnitsOnOrderHidden = null;
            objTemp.ReorderLevel = objProducts.ReorderLevel;
           if(objProducts.ReorderLevel.HasValue)
                objTemp.ReorderLevelHidden = objProducts.ReorderLevel.Value.ToString();
           else
                objTemp.ReorderLevelHidden = null;
            objTemp.Discontinued = objProducts.Discontinued;
            var objModel = new AddEditProductsPartialModel();
            objModel.SuppliersDropDownListData = SuppliersBase.SelectSuppliersDropDownListData();
            objModel.CategoriesDropDownListData = CategoriesBase.SelectCategoriesDropDownListData();
            objModel.Operation= Acg2RazorEfAPI.Domain.CrudOperation.Edit;
            objModel.ReturnUrl = returnUrl;
            objModel.Products = objTemp;
            PartialModel = objModel;
            ReturnUrl = returnUrl;
        }

        public IActionResult OnPostUpdate()
        {
            if (ModelState.IsValid)
            {
                try
                {
                    ProductsFunctions.AddOrEdit(Products, Acg2RazorEfAPI.Domain.CrudOperation.Edit, false);
                    return RedirectToPage(ReturnUrl);
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                        ModelState.AddModelError("", ex.InnerException.Message);
                    else
                        ModelState.AddModelError("", ex.Message);
                }
            }
            return Page();
        }
    }
}
