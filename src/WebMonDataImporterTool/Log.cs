using System.Diagnostics;

namespace WebMonDataImporterTool
{
    /// <summary>
    /// The tool's trace source; App.config routes it to its listeners.
    /// </summary>
    public static class Log
    {
        public static readonly TraceSource Trace = new TraceSource("WebMonDataImporterTool");
    }
}
