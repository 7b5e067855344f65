/*
 * Wraps a WinRT StreamSocket as a TCP client. Open connects and starts a background task that
 * reads up to 1024 bytes at a time and raises OnDataReceived for each read. When a read fails or
 * the peer closes, that task raises OnError once. Send writes raw bytes or hex text, and Close
 * flushes before disposing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Windows.Networking.Sockets;
using Windows.Networking;
using Windows.Storage.Streams;

using System.Runtime.InteropServices.WindowsRuntime;


namespace FENLAFEN
{
    public class MTTCPPCL
    {
        private StreamSocket socket;
        private Task readingTask;

        public async Task<bool> Open(string address)
        {
            socket = new StreamSocket();
            try
            {
                await socket.ConnectAsync(new HostName(address), "26");
                try
                {
                    // Only whether this getter throws matters. If it does, Open returns false and
                    // the reader is never started.
                    var statistics = socket.Information.BandwidthStatistics;
                }
                catch
                {
                    return false;
                }
                readingTask = new Task(ReadingProcess);
                readingTask.Start();
                return true;
            }
            catch (Exception) { }
            return false;
        }

        public void Close()
        {
            // The socket is disposed and cleared only after the flush completes, so a Send made
            // meanwhile still finds it.
            socket.OutputStream.FlushAsync().AsTask().ContinueWith(t =>
            {
                socket.Dispose();
                socket = null;
            });
        }

        public async Task<bool> Send(byte[] data)
        {
            if (socket != null)
            {
                uint sent = await socket.OutputStream.WriteAsync(data.AsBuffer());
                // Success means every byte of the array was written.
                if (sent == data.Length) return true;
            }
            return false;
        }

        public async Task<bool> Send(string hex)
        {
            return await Send(TelsaLio.utils.HexStringToByteArray(hex));
        }

        private void ReadingProcess()
        {
            while(true)
            try
            {
                    IBuffer result = new Windows.Storage.Streams.Buffer(1024);
                    // Partial returns as soon as any data arrives instead of waiting for all 1024
                    // bytes.
                    var task = socket.InputStream.ReadAsync(result, 1024, InputStreamOptions.Partial).AsTask();
                    task.Wait();
                    if (!task.IsCompleted) break;
                    if (task.IsFaulted || task.IsCanceled) break;
                    // A read of zero bytes means the peer closed the connection.
                    if (task.Result.Length == 0) break;
                    if (OnDataReceived != null)
                    {
                        OnDataReceived(this, task.Result.ToArray());
                    }
            }
            catch (Exception)
            {
                break;
            }
            // This is also reached when the peer closes normally, so OnError fires with null
            // arguments in that case too.
            if (OnError != null) OnError(this, null);
        }
        public event EventHandler<byte[]> OnDataReceived;
        public event EventHandler OnError;
    }
}
