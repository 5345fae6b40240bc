/*
 * Razor page model with no handlers or properties of its own.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;

namespace Acg2RazorEf.Pages
{
    public class Index : PageModel
    {
    }
}
