namespace AxVideoChatReceiverClientSample.Tests {
    using System.Windows.Forms;
    using AxVideoChatReceiverLib;
    using Xunit;

    public class AxVideoChatReceiverTests {

        [Fact]
        public void CallsBeforeTheControlIsThereThrowInvalidActiveXState() {
            using (AxVideoChatReceiver receiver = new AxVideoChatReceiver()) {
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.Listen("127.0.0.1", 5000));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.ConferenceNumber);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => receiver.LicenseKey = "key");
            }
        }
    }
}
