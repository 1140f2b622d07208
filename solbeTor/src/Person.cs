/*
 * Extends a person's personal data with card, fingerprint and face data and counts of each. The
 * copy constructor fills the new object from a PersonPersonalData by reflection, matching public
 * fields and properties by name.
 */
using System.Collections.Generic;
using System.Reflection;


namespace solbeTor
{
    public class Person : PersonPersonalData
    {
        private short fingerPrintCount = 0;
        private short faceCount = 0;
        
        public Person()
        {
            CardNum = string.Empty;
        }

        /// <summary>
        /// Unlike the default constructor, this leaves CardNum null unless the source carries one;
        /// CardCount treats null as no card.
        /// </summary>
        public Person(PersonPersonalData personPersonalData)
        {
            foreach (FieldInfo fi in personPersonalData.GetType().GetFields())
                this.GetType().GetField(fi.Name).SetValue(this, fi.GetValue(personPersonalData));
 
            // Each property goes through its setter; reference values such as strings and lists
            // are assigned, so both objects share them.
            foreach (PropertyInfo pi in personPersonalData.GetType().GetProperties())
                this.GetType().GetProperty(pi.Name).SetValue(this, pi.GetValue(personPersonalData, null), null);
        }

        /// <summary>
        /// At most one card per person; null or an empty string means no card.
        /// </summary>
        public short CardCount => !string.IsNullOrEmpty(CardNum) ? (short) 1 : (short) 0;
        
        public string CardNum { get; set; }

        public List<FingerPrint> FingerPrints { get; set; }
        
        public List<Face> Faces { get; set; }
        
        /// <summary>
        /// Counts the list once FingerPrints is set, else returns the stored count, so a count can
        /// exist without loaded templates; e.g. a stored 2 with a null list reads 2, but an empty
        /// list reads 0.
        /// </summary>
        public short FingerPrintCount
        {
            get => FingerPrints != null ? (short) FingerPrints.Count : fingerPrintCount; 
            set => fingerPrintCount = value;
        }

        /// <summary>
        /// Works like FingerPrintCount, using Faces.
        /// </summary>
        public short FaceCount
        {
            get => Faces != null ? (short) Faces.Count : faceCount;
            set => faceCount = value;
        }

        public string UserTypeName => EnumDescription.Get(UserType);
    }
}
