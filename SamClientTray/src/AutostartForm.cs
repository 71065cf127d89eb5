namespace SamClientTray
{
    /// <summary>
    /// The notice shown for the server's level 'A': the text alone, laid out as a NotifyForm.
    /// </summary>
    public class AutostartForm : NotifyForm
    {
        public AutostartForm(string content) : base("SAM", content)
        {
        }
    }
}
