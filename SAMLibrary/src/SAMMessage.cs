/*
 * A data holder for one message: its name, object, department and PC identifiers, IP addresses, a
 * note, six boolean flags and type, level and status chars. The default constructor sets numeric,
 * char and boolean defaults and leaves every string null, and the copy constructor copies each
 * field from another instance.
 */
namespace SAMLibrary
{
    using System;
    using System.IO;

    public class SAMMessage
    {
        private string messageName;
        private long objectId;
        private string id;
        private char type;
        private char level;
        private long deptId;
        private string deptName;
        private string pcId;
        private string pcName;
        private string fromIp;
        private string ip;
        private string note;
        private bool reg;
        private bool exe;
        private bool msi;
        private bool file;
        private bool font;
        private bool eventlog;
        /// <summary>
        /// Starts true, unlike the other boolean flags, which start false.
        /// </summary>
        private bool valid;
        /// <summary>
        /// Starts as 'N'; type and level start as a space.
        /// </summary>
        private char status;

        /// <summary>
        /// String fields (messageName, id, deptName, pcId, pcName, fromIp, ip, note) are not set
        /// here and stay null.
        /// </summary>
        public SAMMessage()
        {
            this.objectId = 0;
            this.deptId = 0;
            this.type = ' ';
            this.level = ' ';
            this.reg = false;
            this.exe = false;
            this.msi = false;
            this.file = false;
            this.font = false;
            this.eventlog = false;
            this.valid = true;
            this.status = 'N';
        }
        /// <summary>
        /// Copies field by field; strings are immutable, so later setter calls on either instance
        /// do not affect the other. A null argument throws NullReferenceException on the first
        /// read.
        /// </summary>
        public SAMMessage(SAMMessage u)
        {
            this.messageName = u.messageName;
            this.objectId = u.objectId;
            this.id = u.id;
            this.type = u.type;
            this.level = u.level;
            this.deptId = u.deptId;
            this.deptName = u.deptName;
            this.pcId = u.pcId;
            this.pcName = u.pcName;
            this.fromIp = u.fromIp;
            this.ip = u.ip;
            this.note = u.note;
            this.reg = u.reg;
            this.exe = u.exe;
            this.msi = u.msi;
            this.file = u.file;
            this.font = u.font;
            this.eventlog = u.eventlog;
            this.valid = u.valid;
            this.status = u.status;
        }

        #region getter, setter
        public string MessageName { get => messageName; set => messageName = value; }
        public string Id { get => id; set => id = value; }
        public long ObjectId { get => objectId; set => objectId = value; }
        public char Type { get => type; set => type = value; }
        public char Level { get => level; set => level = value; }
        public long DeptId { get => deptId; set => deptId = value; }
        public string DeptName { get => deptName; set => deptName = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public string PcName { get => pcName; set => pcName = value; }
        public string Ip { get => ip; set => ip = value; }
        public string FromIp { get => fromIp; set => fromIp = value; }
        public string Note { get => note; set => note = value; }
        public bool Reg { get => reg; set => reg = value; }
        public bool Exe { get => exe; set => exe = value; }
        public bool Msi { get => msi; set => msi = value; }
        public bool File { get => file; set => file = value; }
        public bool Font { get => font; set => font = value; }
        public bool Valid { get => valid; set => valid = value; }
        public char Status { get => status; set => status = value; }
        public bool Eventlog { get => eventlog; set => eventlog = value; }

        #endregion
    }
}
