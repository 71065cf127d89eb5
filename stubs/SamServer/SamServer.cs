// Plain stand-in for the SAM server's side of the TCP talk (the server that commands the PCs is not
// rebuilt here):
//   SamServer.exe send <tray ip> <tray port> <MessageName> [level] [Y|N valid] [note]
//       sends one SAMMessage, as JSON in a DataPacket, to a tray
//   SamServer.exe listen <port>
//       listens as a server service would and prints each message that arrives
using System;
using System.Net;
using System.Threading;
using AsyncClientServerLib.Client;
using AsyncClientServerLib.Message;
using AsyncClientServerLib.Server;
using Newtonsoft.Json;
using SAMLibrary;

namespace SamServer
{
    public static class SamServer
    {
        public static int Main(string[] args)
        {
            if (args.Length >= 4 && args[0] == "send")
            {
                var message = new SAMMessage { MessageName = args[3] };
                if (args.Length > 4 && args[4].Length > 0) message.Level = args[4][0];
                if (args.Length > 5) message.Valid = args[5] == "Y";
                if (args.Length > 6) message.Note = args[6];
                var packet = new DataPacket { NickName = args[3], Message = JsonConvert.SerializeObject(message) };
                var client = new BasicSocketClient();
                client.Connect(new IPEndPoint(IPAddress.Parse(args[1]), int.Parse(args[2])), out bool connected);
                if (!connected)
                {
                    Console.WriteLine("cannot connect to " + args[1] + ":" + args[2]);
                    return 1;
                }
                client.Send(new BasicMessage(Guid.NewGuid(), packet.Serialize()));
                client.Close();
                Console.WriteLine("sent " + packet.Message);
                return 0;
            }
            if (args.Length == 2 && args[0] == "listen")
            {
                var server = new BasicSocketServer();
                server.ReceiveMessageEvent += (handler, received) =>
                {
                    byte[] buffer = received.GetBuffer();
                    var packet = new DataPacket();
                    packet.Deserialize(ref buffer);
                    Console.WriteLine(packet.NickName + " " + packet.Message);
                };
                server.Init(new IPEndPoint(IPAddress.Loopback, int.Parse(args[1])));
                server.StartUp();
                Console.WriteLine("listening on 127.0.0.1:" + args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
            Console.WriteLine("usage: SamServer send <ip> <port> <MessageName> [level] [Y|N] [note] | SamServer listen <port>");
            return 2;
        }
    }
}
