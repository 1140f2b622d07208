/*
 * Queues identifiers for use across threads and raises Process with the whole queue after each
 * enqueue, so a handler can dequeue what waits.
 */
using System.Collections.Concurrent;

namespace solbeTor
{
    public class IdentifierConcurrentQueue : ConcurrentQueue<Identifier>
    {
        public void EnqueueIdentifier(Identifier identifier)
        {
            Enqueue(identifier);
            // Handlers run synchronously on the enqueuing thread; with no subscriber the item just
            // stays queued.
            Process?.Invoke(this);
        }

        public delegate void ProcessEventHandler(IdentifierConcurrentQueue identifiers);

        public event ProcessEventHandler Process;
    }
}
