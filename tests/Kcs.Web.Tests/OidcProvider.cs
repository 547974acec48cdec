using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace Kcs.Web.Tests
{
    /// <summary>
    /// An OpenID Connect provider on 127.0.0.1: its metadata, the sign-in of one user (an authorization code; the user
    /// named by `login_hint`, else the provider's user), the token endpoint (the code for an id_token signed with an RSA
    /// key made here) and its keys (JWKS).
    /// </summary>
    public sealed class OidcProvider : IDisposable
    {
        readonly string _clientId, _clientSecret, _userName;
        readonly HttpListener _listener = new HttpListener();
        readonly RSACryptoServiceProvider _key = new RSACryptoServiceProvider(2048);
        readonly ConcurrentDictionary<string, (string Redirect, string User)> _codes = new ConcurrentDictionary<string, (string, string)>();

        public string Url { get; }

        public OidcProvider(string clientId, string clientSecret, string userName, int port = 0)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _userName = userName;
            Url = "http://127.0.0.1:" + (port == 0 ? FreePort() : port) + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return;
            }
            var request = context.Request;
            var response = context.Response;
            object answer = null;
            switch (request.Url.AbsolutePath)
            {
                case "/.well-known/openid-configuration":
                    answer = new Dictionary<string, string>
                    {
                        ["issuer"] = Url,
                        ["authorization_endpoint"] = Url + "authorize",
                        ["token_endpoint"] = Url + "token",
                        ["jwks_uri"] = Url + "jwks",
                    };
                    break;
                case "/jwks":
                    var key = _key.ExportParameters(false);
                    answer = new { keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = "k1", n = Base64Url(key.Modulus), e = Base64Url(key.Exponent) } } };
                    break;
                case "/authorize":
                    // The user signs in here; the client gets a code for its redirect address.
                    if (request.QueryString["client_id"] == _clientId && request.QueryString["response_type"] == "code")
                    {
                        var code = Guid.NewGuid().ToString("N");
                        _codes[code] = (request.QueryString["redirect_uri"], request.QueryString["login_hint"] ?? _userName);
                        response.Redirect(request.QueryString["redirect_uri"] + "?code=" + code + "&state=" + Uri.EscapeDataString(request.QueryString["state"] ?? ""));
                    }
                    else
                    {
                        response.StatusCode = 400;
                    }
                    break;
                case "/token":
                    var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                    (string Redirect, string User) signIn;
                    if (form["grant_type"] == "authorization_code" && form["client_id"] == _clientId && form["client_secret"] == _clientSecret
                        && _codes.TryRemove(form["code"] ?? "", out signIn) && signIn.Redirect == form["redirect_uri"])
                    {
                        answer = new { access_token = Guid.NewGuid().ToString("N"), token_type = "Bearer", expires_in = 3600, id_token = IdToken(signIn.User) };
                    }
                    else
                    {
                        response.StatusCode = 400;
                        answer = new { error = "invalid_grant" };
                    }
                    break;
                default:
                    response.StatusCode = 404;
                    break;
            }
            if (answer != null)
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        /// <summary>The user's id_token, signed RS256 with the provider's key.</summary>
        string IdToken(string userName)
        {
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            var header = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "RS256", typ = "JWT", kid = "k1" })));
            var payload = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
            {
                iss = Url, aud = _clientId, sub = "u1", preferred_username = userName, email = userName, iat = now, exp = now + 3600,
            })));
            var signature = _key.SignData(Encoding.UTF8.GetBytes(header + "." + payload), CryptoConfig.MapNameToOID("SHA256"));
            return header + "." + payload + "." + Base64Url(signature);
        }

        static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
