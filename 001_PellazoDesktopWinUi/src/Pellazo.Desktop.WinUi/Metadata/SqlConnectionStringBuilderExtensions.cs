using System.Text;
using Microsoft.Data.SqlClient;

namespace Pellazo.Desktop.WinUi.Metadata;
public static class SqlConnectionStringBuilderExtensions
{
    /// <summary>
    /// Builds a human-readable connection string by unfolding each connection option
    /// onto its own line (<c>Key=Value;</c> per line), which is convenient for
    /// diagnostics, logging and UI presentation.
    /// </summary>
    /// <param name="csb">
    /// The <see cref="SqlConnectionStringBuilder"/> whose current connection options
    /// will be formatted.
    /// </param>
    /// <returns>
    /// A multi-line string representation of the connection string, where each option
    /// is terminated with a semicolon and followed by a newline.
    /// </returns>
    public static string FormatConnectionStringMultiline(this SqlConnectionStringBuilder csb)
    {
        var sb = new StringBuilder();
        foreach (KeyValuePair<string, object> entry in csb)
        {
            sb.Append(entry.Key);
            sb.Append('=');
            // Values are appended as they are, without quoting, so a value that contains ';' or
            // '=' does not round-trip. The result is meant for display, not for opening a
            // connection.
            sb.Append(entry.Value);
            sb.Append(';');
            // Environment.NewLine gives "\r\n" on Windows, so each option ends with ";\r\n",
            // including the last one.
            sb.Append(Environment.NewLine);
        }
        return sb.ToString();
    }
}
