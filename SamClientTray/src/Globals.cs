/*
 * Process-wide static state for the tray client, reachable from any class without an instance:
 * exam-type flags, server and computer data, exit and thread control, process-kill lists and
 * file-transfer names. Most object fields start null and hold nothing until assigned elsewhere.
 */
using System.Collections;
using System.Threading;
using SAMLibrary;

namespace SamClientTray
{
    class Globals
	{
		// Exam Type
		public static int pcExamType = 0;
		/// <summary>
		/// Each exam-type constant occupies its own bit, so they can be OR-ed into pcExamType; for
		/// example, Reg plus Msi gives 0x101.
		/// </summary>
		public const int RegistryExamType = 0x1;
		public const int ExeExamType = 0x10;
		public const int MsiExamType = 0x100;
		public const int LogExamType = 0x1000;
		public enum PCExamType { Reg = RegistryExamType, Exe = ExeExamType, Msi = MsiExamType, Eventlog = LogExamType }
		/// <summary>
		/// Method codes run consecutively from 128 to 130.
		/// </summary>
		public enum SAMMethods
		{
			ExamExeCommand = 128,
			ExamSmiCommand = 129,
			ExamSmiExeCommand = 130
		}
		public static string[] args;
		public static string remoteRequestFile = "request_file.msrcincident";
		public static string remoteRequestFilePassword = "REMOTE_REQUEST_PASSWORD";
		// General
		public static ServerInfo serverInfo = null;
        public static DBParameter dbParameter = new DBParameter();
		public static Computer myComputer = null;
		public static SoftwareInstall softwareInstall = null;
		public static ComputerPolicy computerPolicy = null;
        public static ArrayList examinedFiles = null;
        public static ArrayList softwares = null;
		// General
		public static bool doExit = false;
		public static Thread examThread = null;
		// Basic Use
		public static ComputerBasicUse computerBasicUse = null;
		// PC Use
		public static PCUse pcUse = null;
		public static ProcessWatcher processWatcher = null;
		// Software control
		public static ArrayList computerPolicies = null;
		/// <summary>
		/// Unlike computerPolicies, this list is created at startup, so it is never null before
		/// first use.
		/// </summary>
		public static ArrayList killProcessList = new ArrayList();
		// File Transfer	
		public static bool fileDownloaded = false;
		/// <summary>
		/// The four names below have no leading slash, unlike basePath.
		/// </summary>
		public static string basePath = "/sam/filetransfer";
		public static string messageFilePath = "message_file";
		public static string updateFilePath = "update";
		public static string installFilePath = "install";
		public static string licenseFilePath = "license";
	}
}
