/*
 * Listens on one port on every local address and turns each incoming message into a local action.
 * Each buffer is unpacked into a DataPacket whose Message text is JSON for a SAMMessage, and the
 * message name and level then select the action: a notice or blocking dialog, a password set
 * through LCPUtility, or a change to USB storage access or write protection. The constructor binds
 * the port and wires the three event handlers, StartServer begins serving, and StopServer shuts
 * down and releases the server. The handler of the last sender is kept so that SendMessage can
 * reply to it.
 */
using System;
using System.Net;
using System.Windows.Forms;
using AsyncClientServerLib.Message;
using AsyncClientServerLib.Server;
using SamClientTray;
using SAMLibrary;
using Newtonsoft.Json;
using SocketServerLib.Message;
using SocketServerLib.Server;
using SocketServerLib.SocketHandler;

namespace SamClientTray
{
    /// <summary>
    /// SocketServer class for receiving command from SAM server and processing 
    /// </summary>
    public class SAMClientTraySocketServer
    {
        /// <summary>
        /// Socket server
        /// </summary>
        private BasicSocketServer server = null;

        /// <summary>
        /// Server Guid
        /// </summary>
        private Guid serverGuid = Guid.Empty;

        /// <summary>
        /// Each Client connection handler
        /// </summary>
        private AbstractTcpSocketClientHandler clientHandler = null;

        /// <summary>
        /// Socket connection port
        /// </summary>
        private Int32 serverPort = 0;

        /// <summary>
        /// Parent application object
        /// </summary>
        private MyCustomApplicationContext clientTray = null;

        private MessageCommand m_insCommand = new MessageCommand();

        /// <summary>
        /// Socket server constructor
        /// </summary>
        /// <param name="clientTray">Parent application object</param>
        /// <param name="port">Socket connection port</param>
        public SAMClientTraySocketServer(MyCustomApplicationContext clientTray, int port)
        {
            // A fresh Guid for each instance; it identifies this end in every BasicMessage that
            // SendMessage builds.
            this.serverGuid = Guid.NewGuid();
            this.serverPort = port;
            
            // Handlers are attached before Init and StartUp so that no connection or message event
            // can arrive before its handler is set.
            this.server = new BasicSocketServer();
            this.server.ReceiveMessageEvent += new ReceiveMessageDelegate(this.server_ReceiveMessageEvent);
            this.server.ConnectionEvent += new SocketConnectionDelegate(this.server_ConnectionEvent);
            this.server.CloseConnectionEvent += new SocketConnectionDelegate(this.server_CloseConnectionEvent);

            // IPAddress.Any makes the port reachable on every local interface, not just one
            // address.
            this.server.Init(new IPEndPoint(IPAddress.Any, this.serverPort));

            this.clientTray = clientTray;
        }

        /// <summary>
        /// Start socket server
        /// </summary>
        public void StartServer()
        {
            // ... 클라이언트 요청 처리 스레드 시작
            this.server.StartUp();
        }

        /// <summary>
        /// Stop socket server
        /// </summary>
        public void StopServer()
        {
            // ... 클라이어트 요청 처리 스레드 끝냄
            this.server.Shutdown();
            // Server Dispose
            this.server.Dispose();
            // Clearing the field drops the disposed server, so serving again needs a new
            // SAMClientTraySocketServer.
            this.server = null;
        }

        /// <summary>
        /// If received socket message
        /// Finally session end event should be called with class StopMessageProcess
        /// </summary>
        /// <param name="handler">Connection handler</param>
        /// <param name="message">Received message</param>
        private void server_ReceiveMessageEvent(AbstractTcpSocketClientHandler handler, AbstractMessage message)
        {
            // Each received message overwrites this field, so with several clients
            // SendMessage(false, ...) answers whoever sent most recently.
            this.clientHandler = handler;

            // The raw buffer is handed to DataPacket.Deserialize by reference, and the packet's
            // Message string then holds the JSON text.
            var basicMessage = (BasicMessage)message;
            var roBuff = basicMessage.GetBuffer();
            var dataPacket = new DataPacket();
            dataPacket.Deserialize(ref roBuff);


            // The JSON supplies MessageName, Note, Valid and Level; MessageName picks the branch,
            // and Level matters only for USBProtection and for the default branch.
            SAMMessage received = JsonConvert.DeserializeObject<SAMMessage>(dataPacket.Message);

            LogUtility.WriteNewLineToFile();
            LogUtility.WriteToFile("server - Received Socket Message: " + received.MessageName);

            switch (received.MessageName)
            {
                // Show is modeless, so this handler returns at once, while the default branch uses
                // ShowDialog and blocks the handler until the form closes.
                case "Prompt":
                    NotifyForm form = new NotifyForm("Message from remote server", received.Note);
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowTitle = false;
                    form.ShowCloseButton = false;
                    form.ShowDark = true;
                    form.Init();
                    form.Show();
                    break;

                case "ChangeAdminPassword":
                    string content = received.Note;
                    // Everything after the first '=' becomes the password: for a Note of
                    // "password=abc=1", IndexOf gives 8 and Substring(9) yields "abc=1"; with no
                    // '=', IndexOf gives -1 and Substring(0) returns the whole Note.
                    string password = content.Substring(content.IndexOf("=") + 1);
                    LCPUtility.Config(password);
                    break;

                case "USBProtection":
                    // Valid true applies a restriction and false lifts it; Level 'U' covers all
                    // use of USB storage and 'W' covers writing only, while any other level
                    // changes nothing.
                    if (received.Valid) // set
                    {
                        if (received.Level == 'U')
                        {
                            USBUtility.DisableUSBStorageDevices();
                            LogUtility.WriteToFile("Disable USB Use");
                        }
                        else if (received.Level == 'W')
                        {
                            USBUtility.EnableUSBWriteProtect();
                            LogUtility.WriteToFile("Disable USB Write");
                        }
                    }
                    else // unset
                    {
                        if (received.Level == 'U')
                        {
                            USBUtility.EnableUSBStorageDevices();
                            LogUtility.WriteToFile("Enable USB Use");
                        }
                        else if (received.Level == 'W')
                        {
                            USBUtility.DisableUSBWriteProtect();
                            LogUtility.WriteToFile("Enabel USB Write");
                        }
                    }
                    break;

                // Any other message name is handled by Level alone: 'A' opens the autostart form,
                // 'B', 'L' and 'G' open a NotifyForm that differs only in title, and other levels
                // do nothing.
                default:
                    switch (received.Level)
                    {
                        case 'A':
                            AutostartForm autostartForm = new AutostartForm(received.Note);
                            autostartForm.StartPosition = FormStartPosition.CenterParent;
                            autostartForm.ShowTitle = false;
                            autostartForm.ShowCloseButton = false;
                            autostartForm.ShowDark = true;
                            autostartForm.Init();
                            // ShowDialog keeps this handler waiting until the user closes the
                            // form, so the next action from this handler waits for it too.
                            autostartForm.ShowDialog();
                            break;
                        case 'B':
                            NotifyForm blockForm = new NotifyForm("We are so sorry", received.Note);
                            blockForm.StartPosition = FormStartPosition.CenterParent;
                            blockForm.ShowTitle = false;
                            blockForm.ShowCloseButton = false;
                            blockForm.ShowDark = true;
                            blockForm.Init();
                            blockForm.ShowDialog();
                            break;
                        case 'L':
                            NotifyForm lockForm = new NotifyForm("This computer is locked!", received.Note);
                            lockForm.StartPosition = FormStartPosition.CenterParent;
                            lockForm.ShowTitle = false;
                            lockForm.ShowCloseButton = false;
                            lockForm.ShowDark = true;
                            lockForm.Init();
                            lockForm.ShowDialog();
                            break;
                        case 'G':
                            NotifyForm granularLockForm = new NotifyForm("This device is locked!", received.Note);
                            granularLockForm.StartPosition = FormStartPosition.CenterParent;
                            granularLockForm.ShowTitle = false;
                            granularLockForm.ShowCloseButton = false;
                            granularLockForm.ShowDark = true;
                            granularLockForm.Init();
                            granularLockForm.ShowDialog();
                            break;

                    }
                    break;
            }

        }

        /// <summary>
        /// Server connected
        /// </summary>
        /// <param name="handler">Connection handler</param>
        private void server_ConnectionEvent(AbstractTcpSocketClientHandler handler)
        {
            LogUtility.WriteNewLineToFile();
            // Logs how many clients the server lists at the moment this connection event fires.
            LogUtility.WriteToFile("Server connected. Client count: " + this.server.GetClientList().Length);
        }

        /// <summary>
        /// Server disconnected
        /// </summary>
        /// <param name="handler">Connection handler</param>
        private void server_CloseConnectionEvent(AbstractTcpSocketClientHandler handler)
        {
            LogUtility.WriteNewLineToFile();
            LogUtility.WriteToFile("Server disconnected");
        }

        /// <summary>
        /// Send Message to clients
        /// </summary>
        /// <param name="isAll">All Client - true, 
        /// Specific Client - false(If false, this function sends to current received client)</param>
        /// <param name="msg">Message</param>
        private void SendMessage(Boolean isAll, String msg)
        {
            // When the list is empty the method returns before touching clientHandler, so nothing
            // is sent.
            ClientInfo[] clientInfo = this.server.GetClientList();

            if (0 == clientInfo.Length)
            {
                return;
            }

            // With isAll true every listed client gets the message; otherwise only the handler
            // stored by the last received message does.
            if (true == isAll)
            {
                for (int i = 0; i < clientInfo.Length; i++)
                {
                    // Encoding.Unicode is UTF-16, two bytes per character, so "OK" becomes a
                    // 4-byte buffer; the text is sent as raw bytes and is not wrapped in a
                    // DataPacket like incoming messages.
                    Byte[] roBuff = System.Text.Encoding.Unicode.GetBytes(msg);
                    // A separate BasicMessage is built for each client, tagged with serverGuid as
                    // the sender.
                    var message = new BasicMessage(this.serverGuid, roBuff);
                    clientInfo[i].TcpSocketClientHandler.Send(message);
                }
            }
            else
            {
                Byte[] roBuff = System.Text.Encoding.Unicode.GetBytes(msg);
                var message = new BasicMessage(this.serverGuid, roBuff);
                // Sends to the handler recorded when the most recent message arrived.
                this.clientHandler.Send(message);
            }

        }
    }
}
