using System;
using System.Drawing;
using System.Windows.Forms;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// The tray program: loads the settings, the server information and this PC, shows the tray
    /// icon with its menu and starts the socket server that takes the SAM server's commands.
    /// </summary>
    public class MyCustomApplicationContext : ApplicationContext
    {
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private SAMClientTraySocketServer socketServer;

        public MyCustomApplicationContext()
        {
            Globals.dbParameter.ParseParam();
            try
            {
                Globals.serverInfo = new ServerInfo();
                Globals.serverInfo.GetSetverInfo(Globals.dbParameter.DBConnectionString(), Query.SERVERINFO_GETINFO);
                Globals.myComputer = Computer.GetComputerDB(Globals.dbParameter.DBConnectionString(), Query.COMPUTER_SELECT, Globals.args[0]);
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("SAM Client start - Error Occurred: " + ex.Message);
                MessageBox.Show(ex.Message, "SAM Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The menu is a control, so creating it gives this thread the window synchronization
            // context on which the socket server raises its events.
            trayMenu = new ContextMenuStrip();
            trayMenu.Items.Add("메시지 보기", null, (s, e) => new MessageForm().Show());
            trayMenu.Items.Add("PC 사용 요청", null, (s, e) => new PCUseRequestForm().Show());
            trayMenu.Items.Add("종료", null, Exit);

            trayIcon = new NotifyIcon();
            trayIcon.Icon = SystemIcons.Application;
            trayIcon.Text = "SAM Client";
            trayIcon.ContextMenuStrip = trayMenu;
            trayIcon.Visible = true;

            socketServer = new SAMClientTraySocketServer(this, Globals.serverInfo.ClientTrayPort);
            socketServer.StartServer();
        }

        private void Exit(object sender, EventArgs e)
        {
            socketServer.StopServer();
            trayIcon.Visible = false;
            ExitThread();
        }
    }
}
