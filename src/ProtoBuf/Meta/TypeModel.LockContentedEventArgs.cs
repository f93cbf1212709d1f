#if !NO_RUNTIME
using System.Runtime.CompilerServices;
using ProtoBuf.Serializers;

namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event handler for reporting lock contention.
    /// </summary>
    /// <param name="sender">The source that raised the event.</param>
    /// <param name="args">The event data.</param>
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
#endif
