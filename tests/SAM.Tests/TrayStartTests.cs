/*
 * Checks the running tray program from outside: the globals loaded at start, the TCP listener on
 * the tray port, the tray menu and the handling of messages sent to that port. Send plays the
 * server, wrapping a SAMMessage as JSON in a DataPacket named after the message. The effects of a
 * message show up after Send returns, so each one is polled with WaitFor. The USB test sets each
 * registry value and then unsets it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using AsyncClientServerLib.Client;
using AsyncClientServerLib.Message;
using Microsoft.Win32;
using Newtonsoft.Json;
using SAMLibrary;
using SamClientTray;
using Xunit;

namespace SAM.Tests
{
    public class TrayStartTests
    {
        [Fact]
        public void StartLoadsServerInfoAndThisPcAndListensOnTheTrayPort()
        {
            TrayApp.Start();
            // These values come from the server_info and computer rows that TrayApp.Start writes.
            Assert.Equal(TrayApp.TrayPort, Globals.serverInfo.ClientTrayPort);
            Assert.Equal(TrayApp.PcId, Globals.myComputer.Id);
            Assert.Equal("TRAY-PC", Globals.myComputer.Name);
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, TrayApp.TrayPort);
                Assert.True(client.Connected);
            }
        }

        [Fact]
        public void TheTrayMenuOpensEachWindow()
        {
            TrayApp.Start();
            TrayApp.Run(() =>
            {
                var menu = TrayApp.Field<ContextMenuStrip>(TrayApp.Context, "trayMenu");
                Assert.Equal(new[] { "내 소프트웨어", "메시지 보기", "PC 사용 요청", "소프트웨어 제거", "종료" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                // This handler closes the removal window from within its own loop, while the other
                // three windows are expected to stay open for the checks below.
                TrayApp.WhenShown<SoftwareRemoveForm2>(f => f.Close());
                // Take(4) leaves out the last item, 종료, which is never clicked.
                foreach (ToolStripItem item in menu.Items.Cast<ToolStripItem>().Take(4).ToList()) item.PerformClick();
                var open = Application.OpenForms.Cast<Form>().Select(f => f.GetType()).ToList();
                Assert.Contains(typeof(MySoftware), open);
                Assert.Contains(typeof(MessageForm), open);
                Assert.Contains(typeof(PCUseRequestForm), open);
                // Every form is closed, so later tests on the shared window thread start with none
                // open.
                foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            });
        }

        private static void Send(SAMMessage message)
        {
            var client = new BasicSocketClient();
            client.Connect(new IPEndPoint(IPAddress.Loopback, TrayApp.TrayPort), out bool connected);
            Assert.True(connected);
            var packet = new DataPacket { NickName = message.MessageName, Message = JsonConvert.SerializeObject(message) };
            client.Send(new BasicMessage(Guid.NewGuid(), packet.Serialize()));
            client.Close();
        }

        private static object LocalMachineValue(string key, string name)
        {
            // A missing key yields null, so the Equals checks below stay false and WaitFor keeps
            // polling.
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                return k?.GetValue(name);
        }

        [Fact]
        public void USBProtectionCommandsSetAndUnsetTheRegistry()
        {
            TrayApp.Start();
            const string usbstor = @"SYSTEM\CurrentControlSet\Services\USBSTOR";
            const string policy = @"SYSTEM\CurrentControlSet\Control\StorageDevicePolicies";

            Send(new SAMMessage { MessageName = "USBProtection", Level = 'U', Valid = true });
            // Equals compares the boxed registry value with an int, so a value of another type
            // would not match.
            Assert.True(TrayApp.WaitFor(() => Equals(LocalMachineValue(usbstor, "Start"), 4)));
            Send(new SAMMessage { MessageName = "USBProtection", Level = 'U', Valid = false });
            Assert.True(TrayApp.WaitFor(() => Equals(LocalMachineValue(usbstor, "Start"), 3)));

            Send(new SAMMessage { MessageName = "USBProtection", Level = 'W', Valid = true });
            Assert.True(TrayApp.WaitFor(() => Equals(LocalMachineValue(policy, "WriteProtect"), 1)));
            Send(new SAMMessage { MessageName = "USBProtection", Level = 'W', Valid = false });
            Assert.True(TrayApp.WaitFor(() => Equals(LocalMachineValue(policy, "WriteProtect"), 0)));
        }

        [Fact]
        public void PromptOpensTheNoticeWindowWithTheTextSent()
        {
            TrayApp.Start();
            Send(new SAMMessage { MessageName = "Prompt", Note = "점검 안내" });
            // The window appears only after Send returns, so it is polled for before its controls
            // are read on the window thread.
            Assert.True(TrayApp.WaitFor(() => TrayApp.Open<NotifyForm>().Length > 0));
            TrayApp.Run(() =>
            {
                var form = TrayApp.Open<NotifyForm>()[0];
                Assert.Equal("점검 안내", form.Controls.Find("ContentLabel", true)[0].Text);
                Assert.False(form.Controls.Find("CloseButton", true)[0].Visible);
                form.Close();
            });
        }
    }
}
