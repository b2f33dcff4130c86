using System;
using System.IO;

namespace QuabeLor.Applications.Sige3
{
    /// <summary>
    /// Named log files of the application: each name is its own file under Logs.
    /// </summary>
    public class FileLog
    {
        private static readonly FileLog _instance = new FileLog();

        public static FileLog Instance
        {
            get { return _instance; }
        }

        public void WriteFile(string nome, string info)
        {
            MioApplicationBase.LogCustomInFile(nome, info);
        }
    }
}
