/*
 * Copies a posted category onto a business object and saves it. For Add, the object is new and is
 * inserted. For any other operation, it is loaded by the model's key and updated.
 */
using Acg2RazorEfAPI.BusinessObject.Base;
using Acg2RazorEfAPI.Domain;
using BusinessObject = Acg2RazorEfAPI.BusinessObject;

namespace Acg2RazorEf
{
    public class CategoriesFunctions
    {
        private CategoriesFunctions()
        {
        }

		internal static void AddOrEdit(BusinessObject.Categories model, CrudOperation operation, bool isForListInline = false)
		{
			BusinessObject.Categories obj;
			if (operation == CrudOperation.Add) obj = new BusinessObject.Categories();
			else obj = CategoriesBase.SelectByPrimaryKey(model.CategoryID);
			// The key is copied in both branches, so an added record carries whatever CategoryID
			// the model holds.
			obj.CategoryID = model.CategoryID;
			obj.CategoryName = model.CategoryName;
			obj.Description = model.Description;
			if (operation == CrudOperation.Add) obj.Insert(); else obj.Update();
        }
    }
}
