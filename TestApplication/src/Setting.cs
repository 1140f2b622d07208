using System;
using System.IO;

namespace TestApplication
{
    /// <summary>
    /// The program's own settings, kept in a text file in the user's application data folder.
    /// </summary>
    public class Setting
    {
        #region Private members

        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TestApplication", "LastConnectedAddress.txt");

        #endregion

        #region Public members

        public static Setting Instance { get; } = new Setting();

        public string LastConnectedAddress { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// With no file yet, LastConnectedAddress stays null.
        /// </summary>
        public void LoadSetting()
        {
            if (File.Exists(FilePath))
            {
                LastConnectedAddress = File.ReadAllText(FilePath);
            }
        }

        public void SaveSetting()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, LastConnectedAddress ?? string.Empty);
        }

        #endregion
    }
}
