/*
 * Holds the settings the updater reads from its command line: FTP address, credentials, source
 * folder on the server, local client folder and language code. It has no checks of its own;
 * Updater.Initialize builds one and the worker thread passes it to the listing and download calls.
 */
namespace VelriVia
{
    public class SettingsData
    {
        private string _ftp;
        private string _user;
        private string _pass;
        private string _sourcePath;
        private string _ixterelPath;
        private string _lang;
        
        /// <summary>
        /// sPath fills SourcePath and mPath fills IxterelPath; Initialize passes the executable's
        /// folder as mPath.
        /// </summary>
        public SettingsData(string ftp, string user, string pass, string sPath, string mPath, string lang)
        {
            FTP = ftp;
            User = user;
            Pass = pass;
            SourcePath = sPath;
            IxterelPath = mPath;
            Lang = lang;
        }

        public string FTP
        {
            get { return _ftp; }
            set { _ftp = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        public string SourcePath
        {
            get { return _sourcePath; }
            set { _sourcePath = value; }
        }

        public string IxterelPath
        {
            get { return _ixterelPath; }
            set { _ixterelPath = value; }
        }

        public string Lang
        {
            get { return _lang; }
            set { _lang = value; }
        }
    }
}
