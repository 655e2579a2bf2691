using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace JalnoRex.Server
{
    /// <summary>One TCP client of the price server: its socket and the lines sent to it.</summary>
    public sealed class ClientManager : IDisposable
    {
        readonly Socket _socket;
        readonly EndPoint _remoteEndPoint;

        public ClientManager(Socket socket)
        {
            _socket = socket;
            _remoteEndPoint = socket.RemoteEndPoint;
        }

        public EndPoint RemoteEndPoint
        {
            get { return _remoteEndPoint; }
        }

        /// <summary>Sends one line; false when the client is gone.</summary>
        public bool SendLine(string line)
        {
            try
            {
                _socket.Send(Encoding.UTF8.GetBytes(line + "\r\n"));
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        /// <summary>
        /// False once the client has closed its end: the socket reads as readable with nothing to
        /// read. Anything the client sends is read and dropped.
        /// </summary>
        public bool IsAlive()
        {
            try
            {
                if (!_socket.Poll(0, SelectMode.SelectRead))
                    return true;
                return _socket.Receive(new byte[1024]) > 0;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _socket.Close();
        }
    }
}
