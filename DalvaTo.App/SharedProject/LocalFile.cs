/*
 * Deletes a local file by path. It does nothing when the path is null, empty, whitespace, or names
 * no existing file.
 */
using DalvaTo.XamarinForm.Services;
using System.IO;

namespace DalvaTo.App.SharedProject
{
    public class LocalFile : ILocalFile
    {

        public void DeleteFile(string filepath)
        {
            if (string.IsNullOrWhiteSpace(filepath) || !File.Exists(filepath)) { return; }
            File.Delete(filepath);
        }
    }
}
