/*
 * Runs a console listener for the video chat receiver control. Main checks for an address and a
 * numeric port, builds the wrapper through CreateReceiver, prints each connection event as it
 * arrives, then listens until Enter is pressed and disconnects. Exit codes: 2 for bad arguments, 1
 * when Listen fails, 0 otherwise.
 */
namespace AxVideoChatReceiverClientSample {
    using System;
    using System.Reflection;
    using AxVideoChatReceiverLib;
    using VideoChatReceiverLib;

    public static class Program {

        // Creates the receiver and does the ActiveX host's part, which Mono has not: AttachInterfaces would hand
        // the control to the wrapper's field ocx, and CreateSink would connect the wrapper to the control's events.
        public static AxVideoChatReceiver CreateReceiver() {
            AxVideoChatReceiver receiver = new AxVideoChatReceiver();
            VideoChatReceiver control = new VideoChatReceiver();
            // The field is private to the wrapper, so reflection sets it. The wrapper's members
            // call through it; while it is unset they throw InvalidActiveXStateException, as the
            // first test shows.
            typeof(AxVideoChatReceiver).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(receiver, control);
            // The sink is registered before Listen can run, so even the first sender's connection
            // reaches the wrapper's events.
            control.Advise(new AxVideoChatReceiverEventMulticaster(receiver));
            return receiver;
        }

        public static int Main(string[] args) {
            int port;
            // A port that is not an integer is rejected here; any other bad input is left to
            // Listen, whose false result gives exit code 1.
            if (args.Length != 2 || !int.TryParse(args[1], out port)) {
                Console.Error.WriteLine("usage: AxVideoChatReceiverClientSample.exe <ip address> <port>");
                return 2;
            }
            // The using block disposes the wrapper on every way out, including the early return of
            // 1.
            using (AxVideoChatReceiver receiver = CreateReceiver()) {
                receiver.OnNewUserConnection += (sender, e) =>
                    Console.WriteLine("user {0} connected to conference {1}", e.iUserID, e.iConferenceNumber);
                receiver.OnUserConnectionLost += (sender, e) =>
                    Console.WriteLine("user {0} lost from conference {1}", e.iUserID, e.iConferenceNumber);
                Console.WriteLine("this machine's address: {0}", receiver.GetIPAddress());
                if (!receiver.Listen(args[0], port)) {
                    Console.WriteLine("cannot listen on {0}:{1}", args[0], port);
                    return 1;
                }
                Console.WriteLine("listening on {0}:{1}; press Enter to stop", args[0], port);
                Console.ReadLine();
                receiver.Disconnect();
            }
            return 0;
        }
    }
}
