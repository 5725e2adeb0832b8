// Part of the stand-ins for the CAN tools' drivers and the FTDI D2XX wrapper (linked into both):
// their hardware is the device stand-in, reached over TCP on 127.0.0.1.
using System;
using System.Net.Sockets;

static class StandInLink
{
    /// <summary>
    /// A connection to the device stand-in's port, or null when none is made within 500 ms. It is
    /// made on this thread, not on a pool thread a busy pool could hold back.
    /// </summary>
    internal static TcpClient Connect(int port)
    {
        TcpClient c = new TcpClient();
        try
        {
            c.Client.Blocking = false;
            try { c.Client.Connect("127.0.0.1", port); }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.InProgress) { }
            bool connected = c.Client.Poll(500 * 1000, SelectMode.SelectWrite) && c.Client.Connected;
            c.Client.Blocking = true;
            if (connected)
                return c;
        }
        catch (Exception)
        {
        }
        c.Close();
        return null;
    }
}
