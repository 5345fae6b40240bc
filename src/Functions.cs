using System;

namespace Acg2RazorEf
{
	public class Functions
	{
		private Functions()
		{
		}

		public static int GetGridNumberOfRows() => 10;

		public static int GetGridNumberOfPagesToShow() => 5;

		// First page number of a pager window of at most pagesToShow pages around currentPage, within 1..totalPages.
		public static int GetPagerStartPage(int currentPage, int pagesToShow, int totalPages) =>
			Math.Max(1, Math.Min(currentPage - pagesToShow / 2, totalPages - pagesToShow + 1));

		public static int GetPagerEndPage(int startPage, int currentPage, int pagesToShow, int totalPages) =>
			Math.Min(totalPages, startPage + pagesToShow - 1);
	}
}
