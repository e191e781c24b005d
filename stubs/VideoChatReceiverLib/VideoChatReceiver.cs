// A plain stand-in for the VideoChatReceiver ActiveX control, a vendor's Windows binary that is not here.
// It holds the settings, listens for senders over TCP and raises the control's events for them; it decodes,
// shows and records no video: what a sender sends is read and dropped.
namespace VideoChatReceiverLib {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public class VideoChatReceiver : _DVideoChatReceiver {
        private readonly object gate = new object();
        private readonly Dictionary<int, TcpClient> senders = new Dictionary<int, TcpClient>();
        private _DVideoChatReceiverEvents sink;
        private TcpListener listener;
        private int nextIndex;
        private string noVideoImage;
        private short oneToOneIndex = -1;

        public bool ReceiveVideoStream { get; set; }
        public bool ReceiveAudioStream { get; set; }
        public string LicenseKey { get; set; }
        public bool EchoCanceler { get; set; }
        public int ConferenceUserID { get; set; }
        public int ConferenceNumber { get; set; }
        public bool CaptureMode { get; set; }
        public bool VideoWindowAutoMax { get; set; }
        public string CaptureOutputFolder { get; set; }
        public short CaptureFileType { get; set; }
        public short MP4FrameRate { get; set; }
        public string MP4Album { get; set; }
        public int MP4AudioSamplerate { get; set; }
        public int MP4Audiobitrate { get; set; }
        public short MP4Audiochannel { get; set; }
        public string MP4Author { get; set; }
        public string MP4Comment { get; set; }
        public string MP4Copyright { get; set; }
        public short MP4Height { get; set; }
        public string MP4Title { get; set; }
        public int MP4Videobitrate { get; set; }
        public short MP4Width { get; set; }
        public short VideoWindowAspectRatio { get; set; }
        public bool UseDefaultVMR { get; set; }

        // Takes the event sink, as the control's connection point does.
        public void Advise(_DVideoChatReceiverEvents sink) {
            // Replaces any earlier sink, so only the last one advised gets events. A COM
            // connection point keeps every advised sink and returns a cookie for Unadvise.
            this.sink = sink;
        }

        public void AboutBox() {
            // Writes the name to the console, where an ActiveX control's AboutBox shows a dialog.
            Console.WriteLine("VideoChatReceiver");
        }

        public bool Listen(string strIPAddress, int iPortNo) {
            IPAddress address;
            if (!IPAddress.TryParse(strIPAddress, out address)) {
                return false;
            }
            try {
                listener = new TcpListener(address, iPortNo);
                listener.Start();
            }
            catch (Exception e) when (e is SocketException || e is ArgumentOutOfRangeException) {
                return false;
            }
            new Thread(Accept) { IsBackground = true }.Start(listener);
            return true;
        }

        public void Disconnect() {
            if (listener != null) {
                listener.Stop();
            }
            int[] indexes;
            lock (gate) {
                indexes = senders.Keys.ToArray();
            }
            foreach (int index in indexes) {
                Drop(index);
            }
        }

        public void ReceiverVideoNoVideoImage(string strBmpFile) {
            noVideoImage = strBmpFile;
        }

        public string GetIPAddress() {
            return Dns.GetHostEntry(Dns.GetHostName()).AddressList
                .First(address => address.AddressFamily == AddressFamily.InterNetwork).ToString();
        }

        // Writes what the window at iIndex shows: the no-video image where one is set, else a blank bitmap.
        public bool SnapShot(int iIndex, string strFileName) {
            lock (gate) {
                if (!senders.ContainsKey(iIndex)) {
                    return false;
                }
            }
            using (Bitmap window = noVideoImage == null ? new Bitmap(320, 240) : new Bitmap(noVideoImage)) {
                window.Save(strFileName, ImageFormat.Bmp);
            }
            return true;
        }

        public void CloseOneToOneMode() {
            oneToOneIndex = -1;
        }

        public void ShowOneToOneMode(short iIndex) {
            oneToOneIndex = iIndex;
        }

        private void Accept(object server) {
            while (true) {
                TcpClient client;
                try {
                    client = ((TcpListener)server).AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) {
                    return;
                }
                int index;
                lock (gate) {
                    index = nextIndex++;
                    senders.Add(index, client);
                }
                sink?.OnNewUserConnection(ConferenceNumber, index);
                new Thread(() => Receive(index, client)) { IsBackground = true }.Start();
            }
        }

        private void Receive(int index, TcpClient client) {
            byte[] buffer = new byte[4096];
            try {
                NetworkStream stream = client.GetStream();
                while (stream.Read(buffer, 0, buffer.Length) > 0) {
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) {
            }
            Drop(index);
        }

        // Closes the sender's connection and raises its loss, once, whether it closed or Disconnect closed it.
        private void Drop(int index) {
            TcpClient client;
            lock (gate) {
                if (!senders.TryGetValue(index, out client)) {
                    return;
                }
                senders.Remove(index);
            }
            client.Close();
            sink?.OnUserConnectionLost(ConferenceNumber, index);
        }
    }
}
