namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Verb strings for InvokeVerb. Callers match them as exact text, so renaming a value breaks
    /// existing callers even when the constant name stays.
    /// </summary>
    public static class InvokeVerbNames
    {
        /// <summary>
        /// Synchronise all caches in all data areas.
        /// </summary>
        public const string SynchronizeAllCaches = "SynchronizeAllCaches";
        /// <summary>
        /// Updates ChangeCode column on all tables.
        /// </summary>
        public const string ChangeCode = "ChangeCode";
        /// <summary>
        /// Locks ChangeCode columns on all tables per session.
        /// </summary>
        public const string Lock = "Lock";
        /// <summary>
        /// Unlocks ChangeCode columns on all tables per sesson.
        /// </summary>
        public const string Unlock = "Unlock";
        /// <summary>
        /// A verb accepted by InvokeVerb, matched as this exact string. What the host checks for it
        /// is defined by the host.
        /// </summary>
        public const string CheckSessionlessConstraint = "CheckSessionlessConstraint";
    }
}
