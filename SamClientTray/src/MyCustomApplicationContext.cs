using System;
using System.Collections;
using System.Drawing;
using System.Threading;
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
            trayMenu.Items.Add("내 소프트웨어", null, (s, e) => new MySoftware().Show());
            trayMenu.Items.Add("메시지 보기", null, (s, e) => new MessageForm().Show());
            trayMenu.Items.Add("PC 사용 요청", null, (s, e) => new PCUseRequestForm().Show());
            trayMenu.Items.Add("소프트웨어 제거", null, (s, e) => OpenSoftwareRemoveForm(Query.PCSOFTWARE_DELETE_SELECT_REQUEST, false));
            trayMenu.Items.Add("종료", null, Exit);

            trayIcon = new NotifyIcon();
            trayIcon.Icon = SystemIcons.Application;
            trayIcon.Text = "SAM Client";
            trayIcon.ContextMenuStrip = trayMenu;
            trayIcon.Visible = true;

            socketServer = new SAMClientTraySocketServer(this, Globals.serverInfo.ClientTrayPort);
            socketServer.StartServer();

            // Unread removal requests open their window once the program runs.
            SynchronizationContext.Current.Post(_ => OpenSoftwareRemoveForm(Query.PCSOFTWARE_DELETE_SELECT_NOTREAD, true), null);
        }

        /// <summary>
        /// Opens the software removal window with this PC's removal requests that the query selects;
        /// when onlyWhenRequested is set, only if there are any.
        /// </summary>
        private void OpenSoftwareRemoveForm(string query, bool onlyWhenRequested)
        {
            try
            {
                ArrayList requests = new ArrayList();
                PCSoftware.GetPCSoftwareListByPcSwId(Globals.dbParameter.DBConnectionString(), query, Globals.myComputer.Id, ref requests);
                if (requests.Count > 0 || !onlyWhenRequested)
                    new SoftwareRemoveForm2(requests).ShowDialog();
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("Software removal requests - Error Occurred: " + ex.Message);
            }
        }

        private void Exit(object sender, EventArgs e)
        {
            socketServer.StopServer();
            trayIcon.Visible = false;
            ExitThread();
        }
    }
}
