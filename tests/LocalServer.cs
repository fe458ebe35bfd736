/*
 * Serves "ok" over HTTP on loopback to every request. Tests pass Address as --ping and switch the
 * server on with Start and off with Dispose. The constructor only fixes the address, so the game
 * sees a refused connection until Start is called.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>An HTTP server on this machine that answers every request, for the internet check to ping.</summary>
sealed class LocalServer : IDisposable
{
	HttpListener listener;
	public readonly string Address;

	public LocalServer()
	{
		// Port 0 lets the system pick a free port. The probe is stopped at once so that
		// HttpListener can take the same port later.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Address = "http://127.0.0.1:" + port + "/";
	}

	public void Start()
	{
		listener = new HttpListener();
		listener.Prefixes.Add(Address);
		listener.Start();
		// The loop gets its own reference, so Dispose clearing the field cannot affect a loop that
		// is already running.
		HttpListener serving = listener;
		Task.Run(() => Serve(serving));
	}

	static async Task Serve(HttpListener serving)
	{
		// Closing the listener ends the loop: IsListening turns false, and a pending
		// GetContextAsync throws, which returns.
		while (serving.IsListening)
		{
			try
			{
				HttpListenerContext c = await serving.GetContextAsync();
				byte[] body = System.Text.Encoding.UTF8.GetBytes("ok");
				c.Response.ContentLength64 = body.Length;
				c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			}
			catch (Exception)
			{
				return;
			}
		}
	}

	public void Dispose()
	{
		// The null check lets a server that was never started be disposed. Clearing the field
		// makes a second Dispose, such as the one at the end of a using block, do nothing.
		listener?.Close();
		listener = null;
	}
}
