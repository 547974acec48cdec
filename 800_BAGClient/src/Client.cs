// The BAG2 client library ("BAG2 Common dll") that 361's BAG2Svc and 460's geo service call and no part holds: the
// program's own client of its BAG2 address service, written from its callers with the members they use. It asks the
// service over HTTP with JSON bodies; the service's address is the program's appSettings key BAG2Url, else the
// environment variable BAG2_URL, with the basic authentication user and password of BAG2User/BAG2Password
// (BAG2_USER/BAG2_PASSWORD).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BAG.Client
{
	public class Client : IDisposable
	{
		private readonly HttpClient m_http;

		public Client()
		{
			string sUrl = Setting("BAG2Url", "BAG2_URL");
			if (string.IsNullOrEmpty(sUrl))
				throw new InvalidOperationException("The BAG2 service address (BAG2Url) is not set.");
			m_http = new HttpClient { BaseAddress = new Uri(sUrl.TrimEnd('/') + "/") };
			string sUser = Setting("BAG2User", "BAG2_USER");
			if (!string.IsNullOrEmpty(sUser))
			{
				string sToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(sUser + ":" + Setting("BAG2Password", "BAG2_PASSWORD")));
				m_http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", sToken);
			}
		}

		private static string Setting(string sAppSetting, string sVariable)
		{
			string s = ConfigurationManager.AppSettings[sAppSetting];
			return string.IsNullOrEmpty(s) ? Environment.GetEnvironmentVariable(sVariable) : s;
		}

		/// <summary>The addressable object (verblijfsobject, standplaats or ligplaats) of that id; null when there is none.</summary>
		public Task<AdresseerbaarObject> GetAdresseerbaarObjectByIdAsync(long lId)
		{
			return GetAsync<AdresseerbaarObject>("adresseerbareobjecten/" + lId);
		}

		/// <summary>The building (pand) of that id; null when there is none.</summary>
		public Task<Pand> GetPandByIdAsync(long lId)
		{
			return GetAsync<Pand>("panden/" + lId);
		}

		/// <summary>The object of that id, whatever its kind: an addressable object or a building; null when there is none.</summary>
		public Task<GeoObjectResponse> GetGeoObjectByIdAsync(long lId)
		{
			return GetAsync<GeoObjectResponse>("objecten/" + lId);
		}

		/// <summary>One page (from 1) of the addressable objects that answer the query.</summary>
		public async Task<AdresseerbaarObjectResponse> FindBAGObjectsAsync(BAGObjectQuery query, int iPage, int iPageSize)
		{
			var content = new StringContent(JsonConvert.SerializeObject(query), Encoding.UTF8, "application/json");
			using (HttpResponseMessage response = await m_http.PostAsync(string.Format("adresseerbareobjecten/zoeken?page={0}&pageSize={1}", iPage, iPageSize), content).ConfigureAwait(false))
			{
				if (response.StatusCode == HttpStatusCode.NotFound)
					return new AdresseerbaarObjectResponse { QueryResult = BAGObjectQueryResult.NotFound };
				if (response.StatusCode == HttpStatusCode.BadRequest)
					return new AdresseerbaarObjectResponse { QueryResult = BAGObjectQueryResult.InvalidQuery };
				response.EnsureSuccessStatusCode();
				return JsonConvert.DeserializeObject<AdresseerbaarObjectResponse>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
			}
		}

		/// <summary>The location (RD) of an address: postal code, house number, letter and addition; null when there is none.</summary>
		public Task<BAGPoint> FindLocationAsync(BAGLocationQuery query)
		{
			return PostAsync<BAGPoint>("locaties/zoeken", query);
		}

		/// <summary>Which of the objects changed since the time each query gives: the changed ones, those that did not
		/// change (with their last change) and the ids that no longer exist.</summary>
		public Task<BAGSyncQueryResult> FindUpdatedAsync(List<BAGSyncQuery> queries)
		{
			return PostAsync<BAGSyncQueryResult>("adresseerbareobjecten/wijzigingen", queries);
		}

		private async Task<T> PostAsync<T>(string sPath, object oBody) where T : class
		{
			var content = new StringContent(JsonConvert.SerializeObject(oBody), Encoding.UTF8, "application/json");
			using (HttpResponseMessage response = await m_http.PostAsync(sPath, content).ConfigureAwait(false))
			{
				if (response.StatusCode == HttpStatusCode.NotFound)
					return null;
				response.EnsureSuccessStatusCode();
				return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
			}
		}

		private async Task<T> GetAsync<T>(string sPath) where T : class
		{
			using (HttpResponseMessage response = await m_http.GetAsync(sPath).ConfigureAwait(false))
			{
				if (response.StatusCode == HttpStatusCode.NotFound)
					return null;
				response.EnsureSuccessStatusCode();
				return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
			}
		}

		public void Dispose()
		{
			m_http.Dispose();
		}
	}
}
