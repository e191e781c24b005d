// Stands in for the interop types of the VideoChatReceiver ActiveX control (Interop.VideoChatReceiverLib.dll),
// which its type library gives on Windows: the control's interface and its event interface, with the members
// that AxVideoChatReceiverLib.AxVideoChatReceiver calls.
namespace VideoChatReceiverLib {

    public interface _DVideoChatReceiver {
        bool ReceiveVideoStream { get; set; }
        bool ReceiveAudioStream { get; set; }
        string LicenseKey { get; set; }
        bool EchoCanceler { get; set; }
        int ConferenceUserID { get; set; }
        int ConferenceNumber { get; set; }
        bool CaptureMode { get; set; }
        bool VideoWindowAutoMax { get; set; }
        string CaptureOutputFolder { get; set; }
        short CaptureFileType { get; set; }
        short MP4FrameRate { get; set; }
        string MP4Album { get; set; }
        int MP4AudioSamplerate { get; set; }
        int MP4Audiobitrate { get; set; }
        short MP4Audiochannel { get; set; }
        string MP4Author { get; set; }
        string MP4Comment { get; set; }
        string MP4Copyright { get; set; }
        short MP4Height { get; set; }
        string MP4Title { get; set; }
        int MP4Videobitrate { get; set; }
        short MP4Width { get; set; }
        short VideoWindowAspectRatio { get; set; }
        bool UseDefaultVMR { get; set; }

        void AboutBox();
        bool Listen(string strIPAddress, int iPortNo);
        void Disconnect();
        void ReceiverVideoNoVideoImage(string strBmpFile);
        string GetIPAddress();
        bool SnapShot(int iIndex, string strFileName);
        void CloseOneToOneMode();
        void ShowOneToOneMode(short iIndex);
    }

    public interface _DVideoChatReceiverEvents {
        void OnNewUserConnection(int iConferenceNumber, int iUserID);
        void OnUserConnectionLost(int iConferenceNumber, int iUserID);
    }
}
