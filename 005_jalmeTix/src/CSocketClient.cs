/*
 * Runs a TCP client connection either through a .NET Socket or, when UseSpelSockets is set,
 * through the Socket* calls of the m_rcif object passed to the constructor; the methods that touch
 * the connection branch on that flag. Every receive path goes through ReceiveData, which keeps a
 * pending byte buffer (m_recvBytes and m_recvCount), so bytes read from the wire but not yet asked
 * for, such as the tail after a newline, are handed out by later calls. Connect must run first: it
 * clears the pending buffer and applies CommTimeout to the new connection. Fixed-size reads loop
 * until the target array is full, while string reads stop at a prompt or a newline. Errors come
 * back as int codes or as thrown exceptions.
 */
namespace jalmeTix
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;

    public class CSocketClient
    {
        private static int MAX_RECV_BUFSIZE = 0xea60;
        private static int MAX_SEND_BUFSIZE = 0xea60;
        private bool m_connected;
        private int m_commTimeout;
        /// <summary>
        /// Carries the Socket* calls used whenever m_useSpelSockets is true.
        /// </summary>
        private beldaNor.IRCIF3 m_rcif;
        /// <summary>
        /// Pending buffer: the first m_recvCount bytes have been read from the connection but not
        /// yet handed to a caller. ReceiveData appends new bytes after them, and every non-peek
        /// read shifts what is left to the front.
        /// </summary>
        private byte[] m_recvBytes;
        private int m_recvCount;
        private string m_server;
        private Socket m_socket;
        /// <summary>
        /// Handle returned by m_rcif.SocketCreate. The value 0 means no handle: IsConnected reports
        /// false for it, and Close resets the handle to it.
        /// </summary>
        private int m_spelSocket;
        private bool m_useSpelSockets;
        private int m_maxRecvBufSize;
        private int m_maxSendBufSize;
        private int m_port;

        public CSocketClient(beldaNor.IRCIF3 rcif)
        {
            this.m_rcif = rcif;
            this.m_socket = null;
            this.m_commTimeout = 3000;
            this.m_useSpelSockets = false;
            this.m_spelSocket = 0;
            // Both buffer limits come from the machine registry under Vision\SmartCameras, with
            // 0xea60 as the third argument. The receive limit also sizes m_recvBytes, which caps
            // how much one ReceiveData call can hold.
            this.m_maxRecvBufSize = beldaNor.Utils.GetMachineRegistryValue(@"Vision\SmartCameras", "ReceiveBufferSize", 0xea60);
            this.m_maxSendBufSize = beldaNor.Utils.GetMachineRegistryValue(@"Vision\SmartCameras", "SendBufferSize", 0xea60);
            this.m_recvBytes = new byte[this.m_maxRecvBufSize];
            this.m_recvCount = 0;
        }

        /// <summary>
        /// Sets this client's flag only when EndConnect succeeds; a failed connect leaves it unset.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                ((Socket) ar.AsyncState).EndConnect(ar);
                m_connected = true;
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Opens the connection to server:port, directly or through the controller's sockets, waiting
        /// at most CommTimeout ms. Returns 0 when connected, else an error code.
        /// </summary>
        public int Connect(string server, int port)
        {
            this.m_server = server;
            this.m_port = port;
            // Drops bytes left pending from an earlier connection so they are not returned as data
            // from this one.
            this.m_recvCount = 0;
            if (this.m_useSpelSockets)
            {
                // Each step runs only if the one before it returned 0, so the first nonzero code
                // is the one returned.
                int error = this.m_rcif.SocketCreate(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp, ref this.m_spelSocket);
                if (error == 0)
                {
                    error = this.m_rcif.SocketConnect(this.m_spelSocket, server, port);
                }
                if (error == 0)
                {
                    this.m_rcif.SocketSetRecvTimeout(this.m_spelSocket, this.m_commTimeout);
                    this.m_rcif.SocketSetSendTimeout(this.m_spelSocket, this.m_commTimeout);
                }
                return error;
            }
            // The configured buffer sizes are set before connecting. The send limit matters only
            // for the m_rcif path, which Send splits into chunks.
            this.m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            this.m_socket.ReceiveBufferSize = this.m_maxRecvBufSize;
            this.m_socket.SendBufferSize = this.m_maxSendBufSize;
            try
            {
                // Connects asynchronously so the wait can be bounded by m_commTimeout. If the wait
                // times out, EndConnect is skipped and the Connected check below treats the
                // attempt as failed.
                IAsyncResult ar = this.m_socket.BeginConnect(server, port, null, null);
                if (ar.AsyncWaitHandle.WaitOne(this.m_commTimeout))
                {
                    this.m_socket.EndConnect(ar);
                }
            }
            catch (SocketException)
            {
            }
            // Catches timeouts and refused connections alike, because a caught SocketException
            // also leaves Connected false.
            if (!this.m_socket.Connected)
            {
                this.m_socket.Close();
                this.m_socket = null;
                return 7518;
            }
            // Applied only after a successful connect. Later changes go through the CommTimeout
            // setter.
            this.m_socket.ReceiveTimeout = this.m_commTimeout;
            this.m_socket.SendTimeout = this.m_commTimeout;
            return 0;
        }

        public int Close()
        {
            // Always returns 0. m_recvCount is left as it is, and the next Connect clears it.
            if (this.m_useSpelSockets)
            {
                this.m_rcif.SocketClose(this.m_spelSocket);
                this.m_spelSocket = 0;
            }
            else if (this.m_socket != null)
            {
                this.m_socket.Close();
                this.m_socket = null;
            }
            return 0;
        }

        /// <summary>
        /// The bool is marshalled as a one-byte value for unmanaged callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsConnected()
        {
            if (this.m_useSpelSockets)
            {
                if (this.m_spelSocket != 0)
                {
                    return this.m_rcif.SocketIsConnected(this.m_spelSocket);
                }
                return false;
            }
            if (this.m_socket != null)
            {
                return this.m_socket.Connected;
            }
            return false;
        }

        /// <summary>
        /// Fills the whole array, asking for at most m_maxRecvBufSize bytes per ReceiveData call.
        /// For example, with a 150000-byte array and a 60000 limit, the requests are 60000, 60000
        /// and 30000 when each call fills its request; a short read just adds another pass. An
        /// empty array returns 0 without touching the connection.
        /// </summary>
        public int Receive(byte[] data)
        {
            int num2;
            int index = 0;
            int num3 = data.Length;
            if (num3 == 0)
            {
                return 0;
            }
            do
            {
                int length = num3 - index;
                if (length >= this.m_maxRecvBufSize)
                {
                    num2 = this.m_maxRecvBufSize;
                }
                else
                {
                    num2 = length;
                }
                int error = this.ReceiveData(data, index, num2, SocketFlags.None, out int num6);
                if (error != 0)
                {
                    return error;
                }
                // ReceiveData may deliver fewer bytes than asked for, so the index advances by the
                // actual count.
                index += num6;
            }
            while (index < num3);
            return 0;
        }

        public int Receive(double[] data)
        {
            int num3;
            int num5;
            int num7;
            // Eight bytes per double, so a 3-element array needs 24 bytes.
            int num2 = data.Length << 3;
            if (num2 == 0)
            {
                return 0;
            }
            byte[] buffer = new byte[num2];
            // The reader wraps the buffer before it is filled. It reads the final bytes after the
            // receive loop, since it starts decoding only then.
            BinaryReader reader = new BinaryReader(new System.IO.MemoryStream(buffer));
            int index = 0;
            do
            {
                int length = num2 - index;
                if (length >= this.m_maxRecvBufSize)
                {
                    num5 = this.m_maxRecvBufSize;
                }
                else
                {
                    num5 = length;
                }
                int error = this.ReceiveData(buffer, index, num5, SocketFlags.None, out num3);
                if (error != 0)
                {
                    return error;
                }
                index += num3;
            }
            while (index < num2);
            // BinaryReader decodes each value as little-endian, so the peer must send doubles in
            // that byte order.
            int num9 = 0;
            int num8 = data.Length - 1;
            if (num9 <= num8)
            {
                num7 = num9;
                do
                {
                    data[num7] = reader.ReadDouble();
                    num7++;
                }
                while (num7 <= num8);
            }
            return 0;
        }

        public int Receive(int[] data)
        {
            int num3;
            int num5;
            int num7;
            // Four bytes per int, read as little-endian Int32 values, just as Receive(double[])
            // does.
            int num2 = data.Length << 2;
            if (num2 == 0)
            {
                return 0;
            }
            byte[] buffer = new byte[num2];
            BinaryReader reader = new BinaryReader(new System.IO.MemoryStream(buffer));
            int index = 0;
            do
            {
                int length = num2 - index;
                if (length >= this.m_maxRecvBufSize)
                {
                    num5 = this.m_maxRecvBufSize;
                }
                else
                {
                    num5 = length;
                }
                int error = this.ReceiveData(buffer, index, num5, SocketFlags.None, out num3);
                if (error != 0)
                {
                    return error;
                }
                index += num3;
            }
            while (index < num2);
            int num9 = 0;
            int num8 = data.Length - 1;
            if (num9 <= num8)
            {
                num7 = num9;
                do
                {
                    data[num7] = reader.ReadInt32();
                    num7++;
                }
                while (num7 <= num8);
            }
            return 0;
        }

        /// <summary>
        /// Makes a single ReceiveData call, so fewer than count bytes may come back. The return
        /// value is that byte count, not an error code. count must not exceed MaxReceiveBufferSize,
        /// the size of the pending buffer.
        /// </summary>
        public int Receive(byte[] data, int count)
        {
            int bytesReceived = 0;
            this.ReceiveData(data, 0, count, SocketFlags.None, out bytesReceived);
            return bytesReceived;
        }

        /// <summary>
        /// Appends 256-byte chunks as ASCII until reply ends with prompt. ReceiveData returns only
        /// 0 or throws, so the loop ends on the prompt or by an exception. Bytes that arrive after
        /// the prompt in the same chunk stay in reply. The return value is the total byte count.
        /// </summary>
        public int Receive(string prompt, ref string reply)
        {
            int num2 = 0;
            byte[] data = new byte[0x100];
            reply = "";
            if (this.ReceiveData(data, 0, 0x100, SocketFlags.None, out int num3) == 0)
            {
                do
                {
                    num2 += num3;
                    reply = reply + Encoding.ASCII.GetString(data, 0, num3);
                }
                while (!reply.EndsWith(prompt) && (this.ReceiveData(data, 0, 0x100, SocketFlags.None, out num3) == 0));
            }
            return num2;
        }

        /// <summary>
        /// Reads one line ending in byte 10 and returns its byte count, newline included. For
        /// example, if "ab\ncd" is pending, the call consumes "ab\n", sets data to "ab" and returns
        /// 3, leaving "cd" pending for the next call.
        /// </summary>
        public int Receive(ref string data)
        {
            int num2;
            bool flag = false;
            byte[] buffer = new byte[0x100];
            data = "";
            int num5 = 0;
            while (true)
            {
                num2 = 0;
                int num6 = 0;
                // Uses bytes that are already pending first, at most 256 of them to fit the local
                // buffer.
                int num4 = this.m_recvCount;
                if (num4 > 0)
                {
                    if (num4 > 0x100)
                    {
                        num4 = 0x100;
                    }
                }
                else
                {
                    // With nothing pending, the socket read fills m_recvBytes from offset 0 with
                    // up to 256 bytes. lengthToRead is that offset, and num7 is the size.
                    int lengthToRead = num4;
                    int num7 = 0x100 - num4;
                    if (this.m_useSpelSockets)
                    {
                        num6 = this.m_rcif.SocketRecv(this.m_spelSocket, 0, num7, lengthToRead, this.m_recvBytes, ref num2);
                    }
                    else
                    {
                        num2 = this.m_socket.Receive(this.m_recvBytes, lengthToRead, num7, SocketFlags.None);
                    }
                    // A read of zero bytes with no error code means the peer closed the
                    // connection.
                    if ((num6 == 0) && (num2 == 0))
                    {
                        throw new Exception(string.Format("Error {0} occurred while receiving socket data", 0x1d5f));
                    }
                    num4 = num2 + this.m_recvCount;
                    this.m_recvCount = num4;
                    if (num6 != 0)
                    {
                        throw new Exception(string.Format("Error {0} occurred while receiving socket data", num6));
                    }
                }
                // Copies the pending bytes so they can be scanned for a newline without consuming
                // them yet.
                Array.Copy(this.m_recvBytes, 0, buffer, 0, num4);
                if (num4 != 0)
                {
                    for (int index = 0; index < num4; index++)
                    {
                        // Only byte 10 ends a line, so a preceding carriage return stays in data.
                        if (buffer[index] == 10)
                        {
                            num4 = index + 1;
                            flag = true;
                            break;
                        }
                    }
                    // The pending buffer already holds num4 bytes, so this call consumes exactly
                    // those without reading the socket.
                    if (this.ReceiveData(buffer, 0, num4, SocketFlags.None, out num2) != 0)
                    {
                        return num5;
                    }
                    data = data + Encoding.ASCII.GetString(buffer, 0, num2);
                    num5 += num2;
                    if (flag)
                    {
                        // Strips the trailing newline byte before returning.
                        data = data.Substring(0, data.Length - 1);
                        return num5;
                    }
                }
            }
        }

        /// <summary>
        /// Hands out bytes from the pending buffer and reads the socket only when fewer than count
        /// bytes are pending. It returns 0 or throws. With SocketFlags.Peek and bytes pending, it
        /// copies them without consuming them.
        /// </summary>
        private int ReceiveData(byte[] data, int offset, int count, SocketFlags flags, out int bytesReceived)
        {
            int num = 0;
            int num2 = 0;
            int num3 = this.m_recvCount;
            if ((num3 > 0) && (flags == SocketFlags.Peek))
            {
                if (count > num3)
                {
                    bytesReceived = num3;
                }
                else
                {
                    bytesReceived = count;
                }
            }
            else if (count > num3)
            {
                // Reads only the shortfall, placing it after the pending bytes. For example, with
                // 10 pending and count 25, up to 15 bytes are requested at offset 10.
                int num4 = num3;
                int num5 = count - num3;
                if (this.m_useSpelSockets)
                {
                    num2 = this.m_rcif.SocketRecv(this.m_spelSocket, 0, num5, num4, this.m_recvBytes, ref num);
                }
                else
                {
                    num = this.m_socket.Receive(this.m_recvBytes, num4, num5, SocketFlags.None);
                }
                // Zero bytes with no error code is taken as a closed connection and raised as an
                // exception.
                if ((num2 == 0) && (num == 0))
                {
                    throw new Exception(string.Format("Error {0} occurred while receiving socket data", 0x1d5f));
                }
                // The bytes are counted into m_recvCount before any error code is thrown, so data
                // read in that same call stays pending.
                bytesReceived = this.m_recvCount + num;
                this.m_recvCount = this.m_recvCount + num;
                if (num2 != 0)
                {
                    throw new Exception(string.Format("Error {0} occurred while receiving socket data", num2));
                }
            }
            else if (num3 > count)
            {
                // Enough bytes are pending, so only count of them are taken and the rest stay
                // queued.
                bytesReceived = count;
            }
            else
            {
                bytesReceived = num3;
            }
            // Delivered bytes always come from the front of the pending buffer.
            Array.Copy(this.m_recvBytes, 0, data, offset, bytesReceived);
            if (flags != SocketFlags.Peek)
            {
                num3 = this.m_recvCount;
                int sourceIndex = bytesReceived;
                if (num3 > sourceIndex)
                {
                    byte[] destinationArray = this.m_recvBytes;
                    // Shifts the unconsumed tail to the front. For example, with 10 pending and 4
                    // taken, bytes 4 to 9 move to 0 to 5 and m_recvCount becomes 6.
                    Array.Copy(destinationArray, sourceIndex, destinationArray, 0, num3 - sourceIndex);
                }
                this.m_recvCount -= bytesReceived;
            }
            return 0;
        }

        /// <summary>
        /// On the .NET socket path, the whole count goes to Socket.Send and the method returns 0.
        /// On the m_rcif path, it returns the SocketSend code.
        /// </summary>
        public int Send(byte[] data, int count)
        {
            int num2 = this.m_maxSendBufSize;
            int num3 = 0;
            if (!this.m_useSpelSockets)
            {
                this.m_socket.Send(data, count, SocketFlags.None);
                return num3;
            }
            // A payload below the send limit goes out in one SocketSend call with the caller's
            // array.
            if (count < num2)
            {
                return this.m_rcif.SocketSend(this.m_spelSocket, 0, count, data);
            }
            // Larger payloads are copied into limit-sized chunks. For example, 130000 bytes with a
            // 60000 limit are sent as 60000, 60000 and 10000.
            byte[] destinationArray = new byte[num2];
            int sourceIndex = 0;
            // Stops at the first nonzero SocketSend code and returns it.
            while ((sourceIndex < count) && (num3 == 0))
            {
                int num5 = count - sourceIndex;
                if (num5 >= num2)
                {
                    num5 = num2;
                }
                int num6 = sourceIndex;
                Array.Copy(data, num6, destinationArray, 0, num5);
                num3 = this.m_rcif.SocketSend(this.m_spelSocket, 0, num5, destinationArray);
                sourceIndex = num5 + num6;
            }
            return num3;
        }

        /// <summary>
        /// Encoding.ASCII turns any non-ASCII character into '?' before sending.
        /// </summary>
        public int Send(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            return this.Send(bytes, bytes.Length);
        }

        /// <summary>
        /// Setting the value changes the live connection if one exists, and Connect applies it to
        /// any later connection.
        /// </summary>
        public int CommTimeout
        {
            get => 
                this.m_commTimeout;
            set
            {
                this.m_commTimeout = value;
                if (this.m_useSpelSockets)
                {
                    this.m_rcif.SocketSetRecvTimeout(this.m_spelSocket, value);
                }
                else if (this.m_socket != null)
                {
                    this.m_socket.ReceiveTimeout = value;
                    this.m_socket.SendTimeout = this.m_commTimeout;
                }
            }
        }

        /// <summary>
        /// Picks the transport for every connection call. Set it before Connect, because Close,
        /// IsConnected, Send and the receives branch on its current value.
        /// </summary>
        public bool UseSpelSockets
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                this.m_useSpelSockets;
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.m_useSpelSockets = value;
        }

        public int MaxReceiveBufferSize =>
            this.m_maxRecvBufSize;

        public int MaxSendBufferSize =>
            this.m_maxSendBufSize;
    }
}
