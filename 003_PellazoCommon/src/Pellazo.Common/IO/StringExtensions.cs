/*
 * Extension methods that treat a string as a file path. CreateFile first creates any missing
 * parent directory and then creates the file; OpenRead and OpenWrite hand the path straight to
 * File.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace Pellazo.Common.IO
{
    public static class StringExtensions
    {
        public static FileStream CreateFile(this string filePath)
        {
            EnsureDirectoryExists(filePath);
            return File.Create(filePath);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FileStream OpenRead(this string filePath) => File.OpenRead(filePath);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FileStream OpenWrite(this string filePath) => File.OpenWrite(filePath);

        public static void EnsureDirectoryExists(this string filePath)
        {
            string directory = Path.GetDirectoryName(filePath);
            // A bare file name gives an empty directory, meaning the current one, so nothing is
            // created for it.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }
    }
}
