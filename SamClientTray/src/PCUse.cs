namespace SamClientTray
{
    // Globals keeps one of each of these for the basic use, PC use and process watch features,
    // which this program does not hold.
    public class ComputerBasicUse
    {
    }

    public class PCUse
    {
    }

    public class ProcessWatcher
    {
    }
}
