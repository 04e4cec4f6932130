/*
 * Holds shared constant values: five short dash-prefixed option strings, an error log file name, a
 * temporary folder name and a buffer length of 2048.
 */
namespace VelriVia
{
    public class Constants
    {
        public const string FtpToken = "-f";
        public const string UserToken = "-u";
        public const string PassToken = "-p";
        public const string SourcePathToken = "-s";
        public const string LangToken = "-l";

        public const string errorlogFilename = "errorlog.txt";

        public const string tempFolder = "tempAtchive";

        public const int bufferLength = 2048;
    }
}
