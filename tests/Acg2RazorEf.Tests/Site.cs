using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Acg2RazorEf.Tests
{
	// Starts the program as it starts itself, on a free port and a new temporary database, once for the whole run.
	public static class Site
	{
		public static readonly HttpClient Client;

		static Site()
		{
			var database = Path.Combine(Path.GetTempPath(), "Northwind-" + Guid.NewGuid() + ".db");
			var host = Program.BuildWebHost(new[] { "--urls", "http://127.0.0.1:0", "--ConnectionStrings:Northwind=Data Source=" + database });
			host.Start();
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(database);
			Client = new HttpClient { BaseAddress = new Uri(host.ServerFeatures.Get<IServerAddressesFeature>().Addresses.First()) };
		}

		public static string Get(string url)
		{
			var response = Client.GetAsync(url).Result;
			Assert.True(response.IsSuccessStatusCode, url + ": " + response.StatusCode);
			return response.Content.ReadAsStringAsync().Result;
		}

		public static JObject Grid(string url) => JObject.Parse(Get(url));

		// Posts a page's form with the antiforgery token that the page hands out; returns the final response.
		public static HttpResponseMessage Post(string page, string handler, Dictionary<string, string> fields)
		{
			var token = Regex.Match(Get(page), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
			fields["__RequestVerificationToken"] = token;
			return Client.PostAsync(page.Split('?')[0] + "?handler=" + handler, new FormUrlEncodedContent(fields)).Result;
		}

		// Posts to a grid page's handler as its script does, with the page's antiforgery token in the XSRF-TOKEN header.
		public static HttpResponseMessage Ajax(string page, string handler, Dictionary<string, string> fields)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, page + "?handler=" + handler) { Content = new FormUrlEncodedContent(fields) };
			request.Headers.Add("XSRF-TOKEN", Regex.Match(Get(page), "\"XSRF-TOKEN\": \"([^\"]+)\"").Groups[1].Value);
			return Client.SendAsync(request).Result;
		}
	}
}
