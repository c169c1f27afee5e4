using System;
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using PresetGUI.Controls;
using PresetGUI.Properties;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace PresetGUI
{
    /// <summary>
    /// Sends fixed-layout status messages to the server over UDP, one datagram per message, without
    /// waiting for a reply.
    /// </summary>
    class Msg2Srv
    {
        /// <summary>
        /// Read once from the first tbMiscParams row when the class is first used. An empty table
        /// makes First throw, and the class stays unusable afterwards.
        /// </summary>
        private static string strIp = App.db.tbMiscParams.First().serverIP;
        private static int port = App.db.tbMiscParams.First().serverPort;

        /// <summary>
        /// Each message is a run of UInt32 fields in declaration order, with msgCode first.
        /// Msg2Srv001 is 4 bytes, Msg2Srv002 is 8 and Msg2Srv003 is 24.
        /// </summary>
        private struct Msg2Srv001
        {
            public UInt32 msgCode;
        }

        private struct Msg2Srv002
        {
            public UInt32 msgCode;
            public UInt32 jobID;
        }

        private struct Msg2Srv003 {
            public UInt32 msgCode;
            public UInt32 jobID;
            public UInt32 pageOnFile;
            public UInt32 colorID;
            public UInt32 fileID;
            public UInt32 userID;
        }

        /// <summary>
        /// The array is pinned so the garbage collector cannot move it while StructureToPtr writes
        /// into it. Bytes follow the machine's byte order: on x86, Msg2Srv002 with jobID 7 gives 01
        /// 00 00 00 07 00 00 00.
        /// </summary>
        private static byte[] GetBytes<TStruct>(TStruct data) where TStruct : struct
        {
            var size = Marshal.SizeOf(typeof(TStruct));
            var ret = new byte[size];
            var ptr = GCHandle.Alloc(ret, GCHandleType.Pinned);
            Marshal.StructureToPtr(data, ptr.AddrOfPinnedObject(), false);
            ptr.Free();
            return ret;
        }

        private static void sendUDP<TStruct>(TStruct obj) where TStruct : struct
        {
            byte[] buffer = GetBytes<TStruct>(obj);
            // IPAddress.Parse throws FormatException unless serverIP holds a literal address; host
            // names are not resolved.
            IPEndPoint recipient = new IPEndPoint(IPAddress.Parse(strIp), port);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                socket.SendTo(buffer, buffer.Length, SocketFlags.None, recipient);
            }
            finally
            {
                socket.Close();
            }
        }

        public static void sendMsg001()
        {
            // Every field must be assigned before the struct is passed, so a field added to the
            // struct needs a line here.
            Msg2Srv001 obj;
            obj.msgCode = 1;
            sendUDP<Msg2Srv001>(obj);
        }

        public static void sendMsg002(int jobID)
        {
            Msg2Srv002 obj;
            obj.msgCode = 2;
            obj.jobID = (UInt32)jobID;
            sendUDP<Msg2Srv002>(obj);
        }

        public static void sendMsg003(int jobID, int pageOnFile, int colorID, long fileID, int userID)
        {
            Msg2Srv003 obj;
            obj.msgCode = 3;
            // The casts are unchecked: negative values wrap, and fileID keeps only its low 32
            // bits.
            obj.jobID = (UInt32)jobID;
            obj.pageOnFile = (UInt32)pageOnFile;
            obj.colorID = (UInt32)colorID;
            obj.fileID = (UInt32)fileID;
            obj.userID = (UInt32)userID;
            sendUDP<Msg2Srv003>(obj);
        }

    }

    /// <summary>
    /// Specialized tabitem that has a button that can close the tab
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        /// <summary>
        /// Defines the dependency property for the Icon image.
        /// (the dependency property is used when you want to template some part of the control)
        /// </summary>
        public static DependencyProperty IconImageProperty;

        /// <summary>
        /// Defines the dependency property for the Icon source.
        /// (the dependency property is used when you want to template some part of the control)
        /// </summary>
        public static DependencyProperty IconImageSrcProperty;

        /// <summary>
        /// The embedded icon
        /// </summary>
        public Image IconImage
        {
            get { return (Image)GetValue(IconImageProperty); }
            set { SetValue(IconImageProperty, value); }
        }

        /// <summary>
        /// Create the dependency properties and overrides the default style key property for the control
        /// </summary>
        static CloseableTabItem()
        {
            // Register the routed event
            CloseTabEvent = EventManager.RegisterRoutedEvent("CloseTab", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CloseableTabItem));

            // Create property for the icon image
            IconImageProperty = DependencyProperty.Register("IconImage", typeof(Image), typeof(CloseableTabItem));

            // Override the metadata of the default style key property
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CloseableTabItem),
            new FrameworkPropertyMetadata(typeof(CloseableTabItem)));
        }

        /// <summary>
        /// Delegate routed event. Indicates when the user
        /// chooses to close the wrapper tab item
        /// </summary>
        public static readonly RoutedEvent CloseTabEvent;

        /// <summary>
        /// Expose the close tab routed event as a CLR event
        /// </summary>
        public event RoutedEventHandler CloseTab
        {
            add { AddHandler(CloseTabEvent, value); }
            remove { RemoveHandler(CloseTabEvent, value); }
        }

        /// <summary>
        /// Hooks the close button (x) of the template so that
        /// clicking it raises the CloseTab event.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template without an element named PART_Close gives a tab that never raises
            // CloseTab.
            if (this.GetTemplateChild("PART_Close") is Button closeButton)
                closeButton.Click += closeButton_Click;
        }

        /// <summary>
        /// Forwards the Click event off as a CloseTab event.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">Event args</param>
        void closeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Bubble the event up to the parent
            this.RaiseEvent(new RoutedEventArgs(CloseableTabItem.CloseTabEvent, this));
        }

        private Image icon = new Image();
    }
}
