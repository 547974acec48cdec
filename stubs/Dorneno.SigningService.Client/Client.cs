// Stand-in for Dorneno.SigningService.Client (the client library of the signing service), which is not served here:
// the service itself is outside and not here, so every call of the client fails as a call to an unreachable service
// does (HttpRequestException); the callers then keep or retry their work as they do when the service is down.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.SigningService.Client
{
	/// <summary>A signing transaction: the documents to sign and who signs them; ExternalId is the engine's item.</summary>
	public class Transaction
	{
		public Guid Id { get; set; }
		public Guid? ExternalId { get; set; }
		public string AdditionalData { get; set; }
		public List<Document> Documents { get; set; } = new List<Document>();
		public List<Signature> Signatures { get; set; } = new List<Signature>();
	}

	/// <summary>One signer of a transaction.</summary>
	public class Signature
	{
		public string Name { get; set; }
		public string EmailAddress { get; set; }
	}

	public class Client : IDisposable
	{
		private static Task<T> NotServed<T>()
		{
			return Task.FromException<T>(new HttpRequestException("The signing service is not served here."));
		}

		public Task<Transaction> Transactions_PostAsync(Guid customerId, Transaction transaction, CancellationToken token = default(CancellationToken))
		{
			return NotServed<Transaction>();
		}

		public Task<Transaction> Transactions_GetAsync(Guid customerId, Guid transactionId, CancellationToken token = default(CancellationToken))
		{
			return NotServed<Transaction>();
		}

		public Task<Document> Documents_GetAsync(Guid customerId, Guid transactionId, Guid documentId)
		{
			return NotServed<Document>();
		}

		public Task<bool> DownloadFileAsync(Guid customerId, Guid transactionId, Guid documentId, string sTargetFile, CancellationToken token = default(CancellationToken))
		{
			return NotServed<bool>();
		}

		public Task<bool> DownloadAuditLogAsync(Guid customerId, Guid transactionId, Guid documentId, string sTargetFile, CancellationToken token = default(CancellationToken))
		{
			return NotServed<bool>();
		}

		public void Dispose()
		{
		}
	}

	/// <summary>The engine's item keys (32 hexadecimal digits in capitals) as the service's ids, and back.</summary>
	public static class Conversion
	{
		public static Guid ToGuid(this string sValue)
		{
			Guid g;
			return Guid.TryParse(sValue, out g) ? g : Guid.Empty;
		}

		public static string ToItemKey(Guid g)
		{
			return g == Guid.Empty ? null : g.ToString("N").ToUpperInvariant();
		}
	}
}
