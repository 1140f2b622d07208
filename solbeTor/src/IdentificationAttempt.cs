/*
 * Records which kind of identifier was presented and why it was rejected.
 */
namespace solbeTor
{
    public class IdentificationAttempt
    {
        public IdentifierType IdentifierType { get; set; }

        public RejectionReason RejectionReason { get; set; }
    }
}
