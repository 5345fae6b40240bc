/*
 * Add and Edit operations; Insert and Update share their values, so each pair compares equal.
 */
namespace Acg2RazorEfAPI.Domain
{
	public enum CrudOperation
	{
		Add,
		Edit,
		Insert = Add,
		Update = Edit
	}
}
