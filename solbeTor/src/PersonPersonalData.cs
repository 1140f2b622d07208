/*
 * Holds a person's identity data, with string members defaulting to empty, PersonAttribute lengths
 * on most members, and a display name built by ToString.
 */
namespace solbeTor
{
    public class PersonPersonalData
    {
        /// <summary>
        /// Empty strings instead of nulls let readers use these members without null checks.
        /// </summary>
        public PersonPersonalData()
        {
            PerNum = string.Empty;
            FName = string.Empty;
            LName = string.Empty;
            Title = string.Empty;
            Password = string.Empty;
            Locked = false;
            UserType = UserType.User;
        }

        public int Id { get; set; }

        [Person(MaxLength = 30)]
        public string PerNum { get; set; }

        [Person(MaxLength = 50)]
        public string FName { get; set; }

        [Person(MaxLength = 50)]
        public string LName { get; set; }

        [Person(MaxLength = 30)]
        public string Title { get; set; }

        [Person(MaxLength = 30)]
        public string Password { get; set; }

        [Person(MaxLength = 20)]
        public bool Locked { get; set; }

        public UserType UserType { get; set; }

        public override string ToString()
        {
            // Builds last name, a space, first name, then ", title" if a title is set; e.g. LName
            // A, FName B, Title C gives "A B, C", and a blank LName gives " B" with the leading
            // space.
            return $@"{(string.IsNullOrWhiteSpace(LName) ? string.Empty : LName)} {(string.IsNullOrWhiteSpace(FName) ? string.Empty : FName)}{(string.IsNullOrWhiteSpace(Title) ? string.Empty : ", " + Title.Trim())}";
        }
    }
}
