/*
 * Holds shared string constants: the names of a server pipe and a client pipe, and eight command
 * keywords for messages that pass over them.
 */
namespace SAMLibrary
{
    public class SAMConstants
    {
        public const string SERVER_PIPE_NAME = "SAM_SERVER_PIPE";
        public const string CLIENT_PIPE_NAME = "SAM_CLIENT_PIPE";

        public const string PipeCommand_Message = "Message";
        public const string PipeCommand_USBProtection = "USBProtection";
        public const string PipeCommand_PCExamine = "PCExamine";
        public const string PipeCommand_PCExamineStarted = "PCExamineStarted";
        public const string PipeCommand_PCExamineCompleted = "PCExamineCompleted";
        public const string PipeCommand_PCLockDown = "PCLockDown";
        /// <summary>
        /// The value differs from the constant's name, so anything matching on the raw string must
        /// use "PCSoftwareDelete".
        /// </summary>
        public const string PipeCommand_SoftwareDelete = "PCSoftwareDelete";
        public const string PipeCommand_ConnectionFailed = "ConnectionFailed";
    }


}
