/*
 * Tests openwww against a local socket. One test runs a one-shot HTTP server thread that serves a
 * page with the puzzle inside a quoted script string. The other uses a port with no listener
 * behind it. They check the return value and what the manager's table then holds.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Sudoku.Tests
{
    public class WebTests : Puzzle
    {
        [Fact]
        public void OpenWwwLoadsTheFirstQuotedPuzzle()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread server = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    // Reads request lines up to the blank line that ends the headers, then
                    // answers.
                    while (reader.ReadLine() != "") { }
                    string page = "<p class=\"x\">\n<script>var b = \"" + Easy.Replace('0', '.') + "\";</script>\n";
                    // Content-Length uses page.Length, which matches the byte count because the
                    // page is ASCII.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + page.Length + "\r\n\r\n" + page);
                    stream.Write(answer, 0, answer.Length);
                }
            });
            server.Start();
            bool loaded = manager.openwww("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/cgi-bin/sudoku/get_board.pl");
            // Join waits for the server thread to finish writing before the listener stops and the
            // asserts run.
            server.Join();
            listener.Stop();
            Assert.True(loaded);
            Assert.Equal(Easy, manager.Table.SaveToString());
            Assert.Equal(32, manager.Table.DataInTable);
        }

        [Fact]
        public void AnUnreachableAddressReturnsFalse()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping at once leaves a free port with no listener, so the connection is refused.
            // openwww must then return false, and the table holds no values.
            listener.Stop();
            Assert.False(manager.openwww("http://127.0.0.1:" + port + "/"));
            Assert.Equal(0, manager.Table.DataInTable);
        }
    }
}
