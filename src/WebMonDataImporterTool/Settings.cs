/*
 * Carries the user's wizard choices; the nullable enums, the date and the strings stay null until
 * set, which marks a choice as still to be asked. ToString lists every property on its own line as
 * its name and value, and an unset property shows only its name followed by a colon.
 */
using System;
using WebMonDataImporterTool.DataImporterService;

namespace WebMonDataImporterTool
{
    /// <summary>
    /// Holds what the user chose in the wizard; a null or empty value is still to be asked.
    /// </summary>
    public class Settings
    {
        public DataImporterType? ImporterType { get; set; }
        public DatabaseType? DatabaseType { get; set; }
        public AuthentificationType? AuthentificationType { get; set; }
        public DateTime? StartDate { get; set; }
        public string EmbededDatabasePath { get; set; }
        public string SQLServerAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }

        public override string ToString()
        {
            return string.Join(Environment.NewLine,
                "ImporterType: " + ImporterType,
                "DatabaseType: " + DatabaseType,
                "AuthentificationType: " + AuthentificationType,
                "StartDate: " + StartDate,
                "EmbededDatabasePath: " + EmbededDatabasePath,
                "SQLServerAddress: " + SQLServerAddress,
                "UserName: " + UserName,
                "Password: " + Password,
                "DatabaseName: " + DatabaseName);
        }
    }
}
