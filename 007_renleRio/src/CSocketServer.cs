/*
 * Runs a TCP server over IPv4 that serves one client and exchanges text lines ending in line-feed.
 * Init must run first: it binds to an IPv4 address of the local host and listens. PollAccept is
 * then called repeatedly until it takes a client. After that, PollClient, Available, Receive and
 * Send work on that client. Receive and PollAccept share the connected flag: when the peer closes,
 * Receive clears the flag, which lets PollAccept accept a new client.
 */
namespace renleRio
{
using System;

public class CSocketServer
{
 

private bool m_connected;

private int m_port;

private string m_server;

private System.Net.Sockets.Socket m_socket;

private System.Net.Sockets.Socket m_clientSocket;
	
public CSocketServer() : base()
{
	m_connected = false;
	m_socket = null;
	m_clientSocket = null;
}

/// <summary>
/// Returns the byte count waiting on the client socket, or 0 while no client is held.
/// </summary>
public int Available()
{
	int Available;
	if (m_clientSocket != null)
	{
		Available = m_clientSocket.Available;
	}
	else
	{
		Available = 0;
	}
	return Available;
}
	
public bool Connected
{
	get
	{
		bool Connected;	
		Connected = m_connected;
		return Connected;
	}
}
	
// Listen for a connection from a client
public void Init(int port)
{
	System.Net.IPHostEntry ipHost = null;
	string hostname = null;
	string serverIP = null;
	System.Net.IPEndPoint ipEndPoint = null;
	
	int I = 0;
	
	m_port = port;
	// Create a new socket and set it up
	// for listening for connection from the clients
	m_socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
	
	//get localhost info
	hostname = System.Net.Dns.GetHostName();
	ipHost = System.Net.Dns.GetHostEntry(hostname);
	
	//get first valid InterNetwork protocol address
	for (I = 0; I <= ipHost.AddressList.Length; I++)
	{
		if (ipHost.AddressList[I].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
		{
			break;
		}
	}
	
	serverIP = ipHost.AddressList[I].ToString();
	
	// set up endpoint for ip address information
	ipEndPoint = new System.Net.IPEndPoint(ipHost.AddressList[I], port);
	
	m_socket.Bind(ipEndPoint);
	// A backlog of one pending connection fits the single-client design.
	m_socket.Listen(1);
	
}
	
	
public bool PollAccept()
{
	bool PollAccept;
		
	// Poll waits up to 2000 microseconds. On a listening socket, readable means a connection is
	// pending. When already connected, it still returns true for a pending connection but accepts
	// nothing.
	bool pollResult = m_socket.Poll(2000, System.Net.Sockets.SelectMode.SelectRead);
	
	if (pollResult && !m_connected)
	{
		m_clientSocket = m_socket.Accept();
		m_connected = true;
	}
	
	PollAccept = pollResult;
	return PollAccept;
}
	
public bool PollClient()
{
	bool PollClient;
	
	bool pollResult;
		
	// Needs a client from PollAccept. Readable means data is waiting or the peer has closed.
	pollResult = m_clientSocket.Poll(2000, System.Net.Sockets.SelectMode.SelectRead);
	PollClient = pollResult;
	return PollClient;
}
	
public int Receive(ref string data)
{
	int Receive;
		
	int bytesRead;
	byte[] ReceiveBuffer = new byte[256];
	int receiveCount = 0;
	
	bool LF = false;
	
	data = "";
	receiveCount = 0;
	
	while (true)
	{
		// Peeking finds the line-feed without taking it from the socket. The second Receive then
		// takes bytes only up to and including it, so later lines stay queued. For example, with
		// "AB\nCD" queued, the peek sees 5 bytes and finds the LF at index 2. Only "AB\n" is read,
		// and "CD" is left for the next call.
		bytesRead = m_clientSocket.Receive(ReceiveBuffer, System.Net.Sockets.SocketFlags.Peek);
		
		// Zero bytes means the peer closed. The client is dropped and 0 is returned, with data
		// left empty.
		if (bytesRead == 0)
		{
			//close the socket
			m_clientSocket.Close();
			if (m_clientSocket != null)
			{
				((IDisposable) m_clientSocket).Dispose();
			}
			m_clientSocket = null;
			m_connected = false;
			Receive = 0;
			return Receive;
		}
		
		//read until line-feed or end-of-data
		for (int I = 0; I < bytesRead; I++)
		{
			if (ReceiveBuffer[I] == 10)
			{
				bytesRead = I + 1;
				LF = true;
				break;
			}
		}
		
		bytesRead = m_clientSocket.Receive(ReceiveBuffer, bytesRead, System.Net.Sockets.SocketFlags.None);
		
		data = data + System.Text.Encoding.ASCII.GetString(ReceiveBuffer, 0, bytesRead);
		
		receiveCount = receiveCount + bytesRead;
		
		if (LF)
		{
			break;
		}
	}
	
	data = data.Substring(0, data.Length - 1); //strip the line-feed
	
	// The count includes the stripped line-feed, so "AB\n" returns 3.
	Receive = receiveCount;
	return Receive;
}
	
/// <summary>
/// Appends the line-feed that Receive splits on and encodes as ASCII. Without a connected client
/// nothing is sent. The return value is always 0.
/// </summary>
public int Send(string data)
{
	int Send = 0;
	byte[] stringBuffer = null;
	
	if (m_clientSocket != null && m_clientSocket.Connected)
	{
		data += "\n";
		
		stringBuffer = System.Text.Encoding.ASCII.GetBytes(data);
		m_clientSocket.Send(stringBuffer);
	}
	return Send;
}
}
}
