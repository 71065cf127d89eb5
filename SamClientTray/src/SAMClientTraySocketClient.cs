using AsyncClientServerLib.Client;
using AsyncClientServerLib.Message;
using SamClientTray;
using SAMLibrary;
using SocketServerLib.Client;
using SocketServerLib.Message;
using SocketServerLib.SocketHandler;
using System;
using System.Net;
using System.Windows.Forms;

namespace SamClientTray
{
    /// <summary>
    /// SocketClient for connecting to SAM server
    /// </summary>
    public class SAMClientTraySocketClient
    {
        /// <summary>
        /// Server IP address like 10.217.10.101
        /// </summary>
        private String serverIP;

        /// <summary>
        /// Server port
        /// </summary>
        private Int32 serverPort;

        /// <summary>
        /// Client socket class
        /// </summary>
        private BasicSocketClient clientSocket = null;

        /// <summary>
        /// Client Guid
        /// </summary>
        private Guid clientGuid = Guid.Empty;

        /// <summary>
        /// If connected to server, true
        /// </summary>
        public Boolean isServerConnected = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address">Server IP address</param>
        /// <param name="port">Server port</param>
        public SAMClientTraySocketClient(String address, Int32 port)
        {
            // Set server IP address and port
            this.serverIP = address;
            // Only the address and port are stored here; no socket exists until ConnectToServer
            // runs.
            this.serverPort = port;

            this.isServerConnected = false;
        }

        /// <summary>
        /// Connect to server
        /// </summary>
        public void ConnectToServer()
        {
            // Create client
            this.clientGuid = Guid.NewGuid();
            // Each call makes a new Guid and socket. The handlers are attached before Connect so
            // events raised while connecting reach this class.
            this.clientSocket = new BasicSocketClient();

            this.clientSocket.ReceiveMessageEvent += 
                new ReceiveMessageDelegate(this.client_ReceiveMessageEvent);
            this.clientSocket.ConnectionEvent += 
                new SocketConnectionDelegate(this.client_ConnectionEvent);
            this.clientSocket.CloseConnectionEvent += 
                new SocketConnectionDelegate(this.client_CloseConnectionEvent);

            IPAddress address;
            // Only a literal IP address is accepted, not a host name. On a parse failure the call
            // returns with isServerConnected unchanged.
            if (false == IPAddress.TryParse(this.serverIP, out address))
            {
                LogUtility.WriteToFile("serverIP : " + serverIP + " is not valid ip");
                return;
            }

            // Connect writes its result straight into the public isServerConnected flag, so the
            // flag reflects this attempt.
            this.clientSocket.Connect(new IPEndPoint(address, this.serverPort), out isServerConnected);
            if (false == isServerConnected)
            {
                LogUtility.WriteToFile("Connecting to server " + this.serverIP + " failed");
            }
        }

        /// <summary>
        /// Disconnect from server
        /// </summary>
        public void DisconnectFromServer()
        {
            // A second call does nothing, since the socket is already null by then.
            if (null != this.clientSocket)
            {
                clientSocket.Close();
                this.clientSocket = null;

                this.isServerConnected = false;
            }
        }

        /// <summary>
        /// Received server message 
        /// </summary>
        /// <param name="handler">Socket client</param>
        /// <param name="message">Received message</param>
        private void client_ReceiveMessageEvent(AbstractTcpSocketClientHandler handler, AbstractMessage message)
        {
           
        }

        /// <summary>
        /// Disconnected from server
        /// </summary>
        /// <param name="handler">Socket client</param>
        private void client_CloseConnectionEvent(AbstractTcpSocketClientHandler handler)
        {
            LogUtility.WriteToFile("Client disconnected from remote server.");
            // The null check leaves alone a socket already cleared by DisconnectFromServer, so it
            // is not closed twice.
            if (null != this.clientSocket)
            {
                clientSocket.Close();
                this.clientSocket = null;

                this.isServerConnected = false;
            }
        }

        /// <summary>
        /// Connected to server
        /// </summary>
        /// <param name="handler">Socket client</param>
        private void client_ConnectionEvent(AbstractTcpSocketClientHandler handler)
        {
            LogUtility.WriteToFile("Client connected to remote server.");
        }

        /// <summary>
        /// Send message to server
        /// </summary>
        /// <param name="name">Client nickname</param>
        /// <param name="msg">Message to send</param>
        public void SendMessage(String name, String msg)
        {
            DataPacket dataPacket = new DataPacket();
            dataPacket.MessageType = 0;
            dataPacket.NickName = name;
            dataPacket.Message = msg;
            byte[] roBuff = dataPacket.Serialize();

            // ConnectToServer must run first: it creates both clientSocket and the Guid that tags
            // every message.
            BasicMessage message = new BasicMessage(this.clientGuid, roBuff);
            this.clientSocket.Send(message);
        }
    }
}
