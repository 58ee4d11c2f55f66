/*
 * Declares an internal enum with three implicitly numbered members.
 */
namespace MelvaZo {
    internal enum OpenFlags {
        /// <summary>
        /// Value 0, so default(OpenFlags) yields this member.
        /// </summary>
        OnlyFile,
        OnlyDir,
        FileAndDir
    }
}
