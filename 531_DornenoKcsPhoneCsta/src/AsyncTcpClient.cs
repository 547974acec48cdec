/*
 * Wraps a TcpClient in an asynchronous, callback-driven text connection. Init stores one address
 * and a port, creates the client and a default encoding, then starts connecting. When the connect
 * callback goes through, it starts a read loop that decodes each received chunk, hands the string
 * to DataReceivedCallback and then issues the next read. Outgoing strings are encoded with
 * Encoding and sent with BeginWrite, whose errors are only traced. Init has to run first, because
 * the TcpClient is only created inside it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Dorneno.Kcs.Phone.Csta {
    public class AsyncTcpClient : ICstaClient {
        public AsyncTcpClient() {
        }

        public Encoding Encoding { get; set; }

        public void Connect() {
            if (addressesSet != null)
                addressesSet.WaitOne();
            Interlocked.Exchange(ref failedConnectionCount, 0);
            tcpClient.ReceiveBufferSize = 128000;
            tcpClient.BeginConnect(addresses, port, ConnectCallback, null);
        }

        public void Write(string data) {
            byte[] bytes = Encoding.GetBytes(data);
            Write(bytes);
        }

        public void Write(byte[] bytes) {
            tcpClient.GetStream().BeginWrite(bytes, 0, bytes.Length, WriteCallback, null);
        }

        private void WriteCallback(IAsyncResult result) {
            try {
                tcpClient.GetStream().EndWrite(result);
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Runs when BeginConnect completes. A failed connect is counted, and the callback returns
        /// only once the count has reached the number of addresses. With the single address from
        /// Init, the first failure gives 1 &gt;= 1, so no read is started.
        /// </summary>
        private void ConnectCallback(IAsyncResult result) {
            Trace.WriteLine("Connect callback");
            try {
                tcpClient.EndConnect(result);
            }
            catch {
                Interlocked.Increment(ref failedConnectionCount);
                if (failedConnectionCount >= addresses.Length)
                    return;
            }
            NetworkStream stream = tcpClient.GetStream();
            stream.ReadTimeout = Int32.MaxValue;
            // One buffer of ReceiveBufferSize bytes (128000) is passed as the async state, so
            // every later read in the loop reuses this same array.
            byte[] resultData = new byte[tcpClient.ReceiveBufferSize];
            stream.BeginRead(resultData, 0, resultData.Length, ReadCallback, resultData);
        }

        private void ReadCallback(IAsyncResult result) {
            int bytesRead;
            NetworkStream stream;
            try {
                stream = tcpClient.GetStream();
                bytesRead = stream.EndRead(result);
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
                return;
            }
            byte[] buffer = result.AsyncState as byte[];
            // Zero bytes means the peer closed the connection; returning without BeginRead ends
            // the read loop.
            if (bytesRead == 0) {
                Trace.WriteLine(DateTime.Now.ToString("hh:mm:ss") + " Connection lost?");
                return;
            }
            // The Decoder is created once and kept, so a multi-byte character split across two
            // reads is carried over and completed with the next chunk instead of being garbled.
            if (decoder == null)
                decoder = Encoding.GetDecoder();
            char[] chars = new char[decoder.GetCharCount(buffer, 0, bytesRead)];
            int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
            string data = new string(chars, 0, charCount);
            if (DataReceivedCallback != null)
                DataReceivedCallback(data);
            stream.BeginRead(buffer, 0, buffer.Length, ReadCallback, buffer);
        }

        public bool IsConnected {
            get {
                try {
                    if (tcpClient != null && tcpClient.Client != null && tcpClient.Client.Connected) {
                        // Poll with zero timeout and SelectRead is true both when data is waiting
                        // and when the peer has closed. Peeking one byte tells them apart: a
                        // closed connection returns 0, while pending data stays unread for the
                        // read loop. Any exception counts as disconnected.
                        if (tcpClient.Client.Poll(0, SelectMode.SelectRead)) {
                            byte[] buff = new byte[1];
                            if (tcpClient.Client.Receive(buff, SocketFlags.Peek) == 0) {
                                return false;
                            }
                            else {
                                return true;
                            }
                        }
                        else {
                            return true;
                        }
                    }
                    else {
                        return false;
                    }
                }
                catch {
                    return false;
                }
            }
        }

        public Action<string> DataReceivedCallback {
            get;
            set;
        }

        private IPAddress[] addresses;
        private int port;
        private WaitHandle addressesSet;
        private TcpClient tcpClient;

        private int failedConnectionCount;
        private Decoder decoder;

        private void setPort(int port) {
            if (port < 0)
                throw new ArgumentException();
            this.port = port;
            tcpClient = new TcpClient();
            Encoding = Encoding.Default;
        }

        private void GetHostAddressesCallback(IAsyncResult result) {
            addresses = Dns.EndGetHostAddresses(result);
            ((AutoResetEvent)addressesSet).Set();
        }

        public void Init(IPAddress ipAddress, int port) {
            addresses = new IPAddress[] {ipAddress};
            setPort(port);
            Connect();
        }

        public void Send(byte[] data) {
            Write(data);
        }

        public void Dispose() {
            if (tcpClient != null)
                tcpClient.Close();
        }
    }
}
