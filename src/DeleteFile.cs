using System;
using System.IO;

namespace IxvaRo
{
    public static class DeleteFile
    {
        /// <summary>
        /// Deletes the file. True when it is gone afterwards, also when it never existed; false
        /// when it could not be deleted.
        /// </summary>
        public static bool Target(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                LogWriter.Exception("Unable to delete file: " + path, ex, false);
            }
            return !File.Exists(path);
        }
    }
}
