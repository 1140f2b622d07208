/*
 * Wraps a presented identifier that is either a card number or a fingerprint; each constructor
 * sets one and leaves the other null.
 */
namespace solbeTor
{
    public class Identifier
    {
        public string CardNumber { get; }
        public FingerPrint FingerPrint { get; }

        public Identifier(string cardNumber)
        {
            CardNumber = cardNumber;
        }
        
        public Identifier(FingerPrint fingerPrint)
        {
            FingerPrint = fingerPrint;
        }
    }    
}
