/*
 * Tests the ActiveX wrapper joined to the VideoChatReceiver control by Program.CreateReceiver. A
 * wrapper built without that step refuses every call. A joined one passes listening, connection
 * events, snapshots, the address lookup and the about box through to the control. Events raised on
 * the control's threads are queued in a BlockingCollection and read back in order with Next, so
 * the tests never sleep. FreePort supplies each test's loopback port.
 */
namespace AxVideoChatReceiverClientSample.Tests {
    using System;
    using System.Collections.Concurrent;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using AxVideoChatReceiverLib;
    using Xunit;

    public class AxVideoChatReceiverTests {
        /// <summary>
        /// How long Next waits for a single event before it fails the test.
        /// </summary>
        private static readonly TimeSpan EventTimeout = TimeSpan.FromSeconds(10);

        [Fact]
        public void CallsBeforeTheControlIsThereThrowInvalidActiveXState() {
            // Plain construction never attaches a control, so getters, setters and methods alike
            // throw.
            using (AxVideoChatReceiver receiver = new AxVideoChatReceiver()) {
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.Listen("127.0.0.1", 5000));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.ConferenceNumber);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.LicenseKey = "key");
            }
        }

        [Fact]
        public void ListenRaisesConnectionEventsUntilDisconnect() {
            using (AxVideoChatReceiver receiver = Program.CreateReceiver()) {
                BlockingCollection<string> events = new BlockingCollection<string>();
                receiver.OnNewUserConnection += (sender, e) => events.Add("new " + e.iConferenceNumber + " " + e.iUserID);
                receiver.OnUserConnectionLost += (sender, e) => events.Add("lost " + e.iConferenceNumber + " " + e.iUserID);
                // Set before listening, so every event carries 7 as its conference number.
                receiver.ConferenceNumber = 7;
                int port = FreePort();
                // An empty string does not parse as an address, so no listener starts and the same
                // port stays free for the next call.
                Assert.False(receiver.Listen("", port));
                Assert.True(receiver.Listen("127.0.0.1", port));

                TcpClient first = new TcpClient("127.0.0.1", port);
                // User IDs count from 0 in connection order: the first sender is 0 and the second
                // is 1.
                Assert.Equal("new 7 0", Next(events));
                TcpClient second = new TcpClient("127.0.0.1", port);
                Assert.Equal("new 7 1", Next(events));
                // Closing the client ends the control's read of sender 0, which drops it and
                // raises its loss.
                first.Close();
                Assert.Equal("lost 7 0", Next(events));

                // Disconnect stops the listener and drops the one sender still held, which is 1.
                // Sender 0 is already gone, so no second loss is raised for it.
                receiver.Disconnect();
                Assert.Equal("lost 7 1", Next(events));
                second.Close();
                // With the listener stopped, a new connection is refused.
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            }
        }

        [Fact]
        public void SnapShotWritesTheNoVideoImageOfAConnectedSender() {
            string image = Path.GetTempFileName();
            string snapshot = Path.GetTempFileName();
            // One red pixel on a 2x2 image lets the final check tell this image apart from the
            // blank 320x240 bitmap written when no image is set.
            using (Bitmap noVideo = new Bitmap(2, 2)) {
                noVideo.SetPixel(1, 1, Color.Red);
                noVideo.Save(image, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            using (AxVideoChatReceiver receiver = Program.CreateReceiver()) {
                BlockingCollection<string> events = new BlockingCollection<string>();
                receiver.OnNewUserConnection += (sender, e) => events.Add("new " + e.iUserID);
                receiver.ReceiverVideoNoVideoImage(image);
                int port = FreePort();
                Assert.True(receiver.Listen("127.0.0.1", port));
                using (new TcpClient("127.0.0.1", port)) {
                    // Waiting for the event makes sure sender 0 is registered before SnapShot
                    // looks it up.
                    Assert.Equal("new 0", Next(events));
                    // Only index 0 is connected, so index 1 gives false and writes nothing.
                    Assert.False(receiver.SnapShot(1, snapshot));
                    Assert.True(receiver.SnapShot(0, snapshot));
                }
                receiver.Disconnect();
            }
            // The file is read after the receiver is disposed. SnapShot has already saved and
            // released it.
            using (Bitmap written = new Bitmap(snapshot)) {
                Assert.Equal(Color.Red.ToArgb(), written.GetPixel(1, 1).ToArgb());
            }
            File.Delete(image);
            File.Delete(snapshot);
        }

        [Fact]
        public void GetIPAddressAndAboutBoxReachTheControl() {
            using (AxVideoChatReceiver receiver = Program.CreateReceiver()) {
                // Parse throws if the text is not an address; the family check then demands IPv4.
                IPAddress address = IPAddress.Parse(receiver.GetIPAddress());
                Assert.Equal(AddressFamily.InterNetwork, address.AddressFamily);

                // The control's AboutBox writes to the console, so Console.Out is swapped for a
                // StringWriter. The finally block restores it even if the call throws.
                TextWriter output = Console.Out;
                StringWriter written = new StringWriter();
                Console.SetOut(written);
                try {
                    receiver.ShowAboutBox();
                }
                finally {
                    Console.SetOut(output);
                }
                Assert.Contains("VideoChatReceiver", written.ToString());
            }
        }

        private static string Next(BlockingCollection<string> events) {
            string e;
            // TryTake gives false once the timeout passes instead of blocking forever, so a
            // missing event fails the assertion with a message.
            Assert.True(events.TryTake(out e, EventTimeout), "no event came in time");
            return e;
        }

        private static int FreePort() {
            // Port 0 lets the OS choose a free port. The probe is stopped so that Listen can bind
            // the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
