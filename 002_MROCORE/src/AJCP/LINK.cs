namespace MRO.CORE.AJCP
{
    /// <summary>
    /// A link laid over a row of the job card: the viewer sends Action to ProcessName with SenderId.
    /// </summary>
    public class LINK
    {
        public string ProcessName = "PROCESS";
        public string Action = TALLEDOR.WRTL.TalledorContext.ExecutionMode == TALLEDOR.WRTL.ExecutionModes.TALLEDOR ? "SEND" : "SCRIPT";
        public int SenderId = 0;
    }
}
