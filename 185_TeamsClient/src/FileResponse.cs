/*
 * Bundles a downloaded file's status code, headers and body stream with the client and response
 * objects that produced them, so that one Dispose call releases all of them together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using Teams.Shared;

namespace Teams.Client
{
    [ExcludeFromCodeCoverage]
    public class FileResponse : IDisposable
    {
        private IDisposable _client;
        private IDisposable _response;

        public int StatusCode { get; private set; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

        public Stream Stream { get; private set; }

        /// <summary>
        /// True only for status 206 (PartialContent).
        /// </summary>
        public bool IsPartial
        {
            get { return StatusCode == (int)HttpStatusCode.PartialContent; }
        }

        public FileResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, Stream stream, IDisposable client, IDisposable response)
        {
            StatusCode = statusCode;
            Headers = headers;
            Stream = stream;
            _client = client;
            _response = response;
        }

        public void Dispose()
        {
            // Stream is disposed unconditionally; the response and client are disposed only when
            // they were supplied, in that order.
            Stream.Dispose();
            if (_response != null)
                _response.Dispose();
            if (_client != null)
                _client.Dispose();
        }
    }
}
