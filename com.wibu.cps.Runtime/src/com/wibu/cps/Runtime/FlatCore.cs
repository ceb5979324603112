// What this runtime adds to the Google.FlatBuffers package it is built on.
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    public static class TableExtensions
    {
        /// <summary>
        /// The table the offset at this absolute position points to.
        /// </summary>
        public static T Union<T>(this Table table, int offset) where T : struct, ITable { T union = new T(); union.Reset(table.__indirect(offset), table.bb); return union; }
    }

    /// <summary>
    /// Limits and checks of an IVerifier; ignoreDefaults has no counterpart in the package.
    /// </summary>
    public class VerifierOptions
    {
        private readonly Options _options = new Options();
        private bool _ignoreDefaults;
        public int GetMaxDepth() { return _options.maxDepth; }
        public void SetMaxDepth(int maxDepth) { _options.maxDepth = maxDepth; }
        public int GetMaxTables() { return _options.maxTables; }
        public void SetMaxTables(int maxTables) { _options.maxTables = maxTables; }
        public bool GetStringEndCheck() { return _options.stringEndCheck; }
        public bool GetAlignmentCheck() { return _options.alignmentCheck; }
        public void SetAlignmentCheck(bool alignmentCheck) { _options.alignmentCheck = alignmentCheck; }
        public void SetIgnoreDefaults(bool ignoreDefaults) { _ignoreDefaults = ignoreDefaults; }
    }
}
