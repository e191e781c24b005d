/*
 * Hosts a COM video chat receiver control on a Windows Forms surface through AxHost. Every
 * property and method forwards to that control, and the control's two connection events come back
 * as .NET events. Once the control exists, AxHost calls AttachInterfaces, which stores the
 * control's dispatch interface in ocx. CreateSink then connects an event multicaster to the
 * control's event connection point, and the multicaster turns each COM callback into an event-args
 * object that the wrapper's Raise methods hand to subscribers. Until ocx is set, every member
 * throws InvalidActiveXStateException instead of calling the control.
 */
namespace AxVideoChatReceiverLib {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// DesignTimeVisible puts the wrapper in the designer toolbox. ClsidAttribute names the COM
    /// class it hosts. DefaultEvent makes OnNewUserConnection the event the designer wires up on a
    /// double-click.
    /// </summary>
    [DesignTimeVisible(true)]
    [ClsidAttribute("{7dd8afb4-618d-4067-981a-9345df0afcf8}")]
    [DefaultEvent("OnNewUserConnection")]
    public class AxVideoChatReceiver : AxHost {
        /// <summary>
        /// Set only in AttachInterfaces and read by every property and method. A null value means
        /// the control has not been created yet or the cast failed, and each member checks it
        /// before forwarding.
        /// </summary>
        private VideoChatReceiverLib._DVideoChatReceiver ocx;

        /// <summary>
        /// The sink object that the control calls back into. It is created in CreateSink and held
        /// here for as long as the connection lasts.
        /// </summary>
        private AxVideoChatReceiverEventMulticaster eventMulticaster;

        /// <summary>
        /// Records the connection-point subscription made in CreateSink so that DetachSink can end
        /// it. It stays null if CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this class ID string to create the COM object. It must stay identical to the
        /// value in ClsidAttribute above, or the wrong class would be created.
        /// </summary>
        public AxVideoChatReceiver() : 
                base("7dd8afb4-618d-4067-981a-9345df0afcf8") {
            // Registering AboutBox lets AxHost report that an about box exists and route its
            // ShowAboutBox request to the control through AboutBox below.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into the form's
        /// initialization code, so set it in code once the control exists. DispId ties the property
        /// to the control's dispatch member with the same ID.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual bool ReceiveVideoStream {
            get {
                // The getter and setter each check separately, so a read and a write both fail the
                // same way before the control exists. The exception records the member name and
                // whether a get or a set was attempted.
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ReceiveVideoStream", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Nothing is cached in the wrapper, so each read goes to the COM control and
                // returns its current value.
                return ocx.ReceiveVideoStream;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ReceiveVideoStream", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range or state check is made here, so whatever the control does with the
                // value is up to the control.
                ocx.ReceiveVideoStream = value;
            }
        }

        /// <summary>
        /// Uses the same guard-then-forward pattern as ReceiveVideoStream, but toggles the audio
        /// stream independently of the video one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool ReceiveAudioStream {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ReceiveAudioStream", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReceiveAudioStream;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ReceiveAudioStream", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ReceiveAudioStream = value;
            }
        }

        /// <summary>
        /// The string passes to and from the control without any check or change by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual string LicenseKey {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LicenseKey;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LicenseKey = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual bool EchoCanceler {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EchoCanceler", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EchoCanceler;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EchoCanceler", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EchoCanceler = value;
            }
        }

        /// <summary>
        /// Read and written as a plain int. The wrapper puts no limit on which IDs are acceptable.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual int ConferenceUserID {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConferenceUserID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ConferenceUserID;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConferenceUserID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ConferenceUserID = value;
            }
        }

        /// <summary>
        /// Like ConferenceUserID, this is an int handed straight to the control. The same number
        /// appears in the iConferenceNumber field of both event-args classes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual int ConferenceNumber {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConferenceNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ConferenceNumber;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConferenceNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ConferenceNumber = value;
            }
        }

        /// <summary>
        /// A bool switch on the control. The related output settings are CaptureOutputFolder and
        /// CaptureFileType below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual bool CaptureMode {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaptureMode;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaptureMode = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual bool VideoWindowAutoMax {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoWindowAutoMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VideoWindowAutoMax;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoWindowAutoMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VideoWindowAutoMax = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual string CaptureOutputFolder {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureOutputFolder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaptureOutputFolder;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureOutputFolder", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaptureOutputFolder = value;
            }
        }

        /// <summary>
        /// Declared short, so an int variable needs an explicit cast, and values outside the short
        /// range cannot be passed at all.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual short CaptureFileType {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureFileType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaptureFileType;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureFileType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaptureFileType = value;
            }
        }

        /// <summary>
        /// Also short-typed, unlike the int bitrate and sample-rate properties that follow. Keep
        /// the cast in mind when assigning computed values.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual short MP4FrameRate {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4FrameRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4FrameRate;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4FrameRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4FrameRate = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual string MP4Album {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Album", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Album;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Album", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Album = value;
            }
        }

        /// <summary>
        /// An int passed through unchanged. The wrapper does not check it against the bitrate or
        /// channel settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual int MP4AudioSamplerate {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4AudioSamplerate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4AudioSamplerate;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4AudioSamplerate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4AudioSamplerate = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual int MP4Audiobitrate {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Audiobitrate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Audiobitrate;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Audiobitrate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Audiobitrate = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual short MP4Audiochannel {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Audiochannel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Audiochannel;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Audiochannel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Audiochannel = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual string MP4Author {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Author", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Author;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Author", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Author = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual string MP4Comment {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Comment", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Comment;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Comment", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Comment = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual string MP4Copyright {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Copyright", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Copyright;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Copyright", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Copyright = value;
            }
        }

        /// <summary>
        /// Short-typed like MP4Width. Height and width are two independent properties, and the
        /// wrapper does not enforce any relation between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual short MP4Height {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Height", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Height;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Height", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Height = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual string MP4Title {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Title", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Title;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Title = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(31)]
        public virtual int MP4Videobitrate {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Videobitrate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Videobitrate;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Videobitrate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Videobitrate = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual short MP4Width {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Width", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MP4Width;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MP4Width", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MP4Width = value;
            }
        }

        /// <summary>
        /// Short-typed and forwarded unchanged. The wrapper gives no meaning to particular numbers.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual short VideoWindowAspectRatio {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoWindowAspectRatio", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VideoWindowAspectRatio;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoWindowAspectRatio", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VideoWindowAspectRatio = value;
            }
        }

        /// <summary>
        /// Same hidden, pass-through bool pattern as the other switches. The value lives only in
        /// the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(36)]
        public virtual bool UseDefaultVMR {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UseDefaultVMR", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UseDefaultVMR;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UseDefaultVMR", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UseDefaultVMR = value;
            }
        }

        /// <summary>
        /// Raised only by RaiseOnNewUserConnection, which the multicaster calls when the control
        /// reports a connection. The sender handlers receive is this wrapper, not the sink.
        /// </summary>
        public event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection;

        /// <summary>
        /// Raised only by RaiseOnUserConnectionLost. It carries the same two numbers as the
        /// connection event, so handlers can match a loss to an earlier connection.
        /// </summary>
        public event _DVideoChatReceiverEvents_OnUserConnectionLostEventHandler OnUserConnectionLost;

        /// <summary>
        /// Also serves as the delegate registered in the constructor, so both a direct call and
        /// AxHost's about-box request end up in ocx.AboutBox.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// The address and port go to the control unchanged. Its bool result is returned as is, so
        /// a false result does not throw and the caller must check it.
        /// </summary>
        public virtual bool Listen(string strIPAddress, int iPortNo) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Listen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Listen(strIPAddress, iPortNo);
        }

        /// <summary>
        /// Forwards to the control. It does not touch the event connection, which stays until
        /// DetachSink runs.
        /// </summary>
        public virtual void Disconnect() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Disconnect();
        }

        /// <summary>
        /// The file name goes to the control unchanged; no check is made here that the file exists.
        /// </summary>
        public virtual void ReceiverVideoNoVideoImage(string strBmpFile) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReceiverVideoNoVideoImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ReceiverVideoNoVideoImage(strBmpFile);
        }

        /// <summary>
        /// Returns the control's string without parsing or checking it.
        /// </summary>
        public virtual string GetIPAddress() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIPAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetIPAddress();
        }

        /// <summary>
        /// Takes an int index, unlike ShowOneToOneMode, which takes a short. The control's bool
        /// result is returned without interpretation.
        /// </summary>
        public virtual bool SnapShot(int iIndex, string strFileName) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SnapShot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SnapShot(iIndex, strFileName);
        }

        /// <summary>
        /// Pairs with ShowOneToOneMode. The call is forwarded even if no one-to-one view was opened
        /// first.
        /// </summary>
        public virtual void CloseOneToOneMode() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CloseOneToOneMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CloseOneToOneMode();
        }

        /// <summary>
        /// The short parameter means an int index, as used with SnapShot, needs an explicit cast
        /// here.
        /// </summary>
        public virtual void ShowOneToOneMode(short iIndex) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowOneToOneMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowOneToOneMode(iIndex);
        }

        /// <summary>
        /// AxHost calls this after the control exists. If either step throws, the exception is
        /// absorbed, no events arrive, and cookie may stay null.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster must exist before the cookie, because the cookie's constructor
                // subscribes this object as the sink for the events interface.
                eventMulticaster = new AxVideoChatReceiverEventMulticaster(this);
                // Subscribes the sink to the control's connection point for the events interface.
                // From then on, the control's event calls land in the multicaster's methods.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(VideoChatReceiverLib._DVideoChatReceiverEvents));
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// AxHost calls this when tearing down the connection. Disconnecting the cookie stops the
        /// control from calling the multicaster.
        /// </summary>
        protected override void DetachSink() {
            try {
                // If CreateSink never set cookie, this call throws, and the catch below absorbs
                // that exception as well.
                cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. The cast gives the typed interface that
        /// every property and method uses.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // If the object does not implement the interface, the cast throws and the
                // exception is absorbed. ocx then stays null, and every member throws
                // InvalidActiveXStateException.
                ocx = ((VideoChatReceiverLib._DVideoChatReceiver)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Internal so that only the multicaster in this assembly can fire the public event.
        /// </summary>
        internal void RaiseOnNewUserConnection(object sender, _DVideoChatReceiverEvents_OnNewUserConnectionEvent e) {
            // An event with no subscribers is null, and invoking it would throw, so the call is
            // skipped.
            if ((this.OnNewUserConnection != null)) {
                this.OnNewUserConnection(sender, e);
            }
        }

        /// <summary>
        /// Mirrors RaiseOnNewUserConnection for the connection-lost event, with the same null
        /// check.
        /// </summary>
        internal void RaiseOnUserConnectionLost(object sender, _DVideoChatReceiverEvents_OnUserConnectionLostEvent e) {
            if ((this.OnUserConnectionLost != null)) {
                this.OnUserConnectionLost(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries the conference number and user ID exactly as the control reported them. The fields
    /// are public and writable, so a handler can change what later handlers see.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnNewUserConnectionEvent {
        
        public int iConferenceNumber;
        
        public int iUserID;
        
        public _DVideoChatReceiverEvents_OnNewUserConnectionEvent(int iConferenceNumber, int iUserID) {
            this.iConferenceNumber = iConferenceNumber;
            this.iUserID = iUserID;
        }
    }
    
    /// <summary>
    /// Same shape as the connection event's arguments but a separate type, so the two events cannot
    /// share a handler delegate.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnUserConnectionLostEvent {
        
        public int iConferenceNumber;
        
        public int iUserID;
        
        public _DVideoChatReceiverEvents_OnUserConnectionLostEvent(int iConferenceNumber, int iUserID) {
            this.iConferenceNumber = iConferenceNumber;
            this.iUserID = iUserID;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented events interface, which is the
    /// one the connection point expects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxVideoChatReceiverEventMulticaster : VideoChatReceiverLib._DVideoChatReceiverEvents {
        
        /// <summary>
        /// Back-reference used to raise events on the owning wrapper. It is set once in the
        /// constructor and never changed.
        /// </summary>
        private AxVideoChatReceiver parent;
        
        /// <summary>
        /// Takes the wrapper that CreateSink passes in as this, so every callback reaches that same
        /// instance.
        /// </summary>
        public AxVideoChatReceiverEventMulticaster(AxVideoChatReceiver parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Called by the control through the connection point. It wraps the two ints in an
        /// event-args object and passes the parent as sender, so handlers never see the sink
        /// itself.
        /// </summary>
        public virtual void OnNewUserConnection(int iConferenceNumber, int iUserID) {
            _DVideoChatReceiverEvents_OnNewUserConnectionEvent e = new _DVideoChatReceiverEvents_OnNewUserConnectionEvent(iConferenceNumber, iUserID);
            // Goes through the internal Raise method, which handles the case of no subscribers.
            parent.RaiseOnNewUserConnection(parent, e);
        }
        
        /// <summary>
        /// Same wrapping as OnNewUserConnection, but for a lost connection. The two numbers are
        /// passed on without any change.
        /// </summary>
        public virtual void OnUserConnectionLost(int iConferenceNumber, int iUserID) {
            _DVideoChatReceiverEvents_OnUserConnectionLostEvent e = new _DVideoChatReceiverEvents_OnUserConnectionLostEvent(iConferenceNumber, iUserID);
            // With no subscribers the Raise method does nothing, so a lost connection is then
            // ignored silently.
            parent.RaiseOnUserConnectionLost(parent, e);
        }
    }
    
    /// <summary>
    /// Handler signature for OnNewUserConnection. At run time the sender is the AxVideoChatReceiver
    /// that raised it.
    /// </summary>
    public delegate void _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler(object sender, _DVideoChatReceiverEvents_OnNewUserConnectionEvent e);
    
    /// <summary>
    /// Handler signature for OnUserConnectionLost. It follows the same sender convention as the
    /// connection handler.
    /// </summary>
    public delegate void _DVideoChatReceiverEvents_OnUserConnectionLostEventHandler(object sender, _DVideoChatReceiverEvents_OnUserConnectionLostEvent e);
}
