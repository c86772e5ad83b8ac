/*
 * Treats two FileData values as equal when their file names match case-insensitively, e.g.
 * "Report.PDF" and "report.pdf", so hashed collections see one file.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Files
{
    public sealed class FileDataComparer : IEqualityComparer<FileData>
    {
        public bool Equals(FileData x, FileData y)
        {
            if (x.FileName.ToLowerInvariant() == y.FileName.ToLowerInvariant())
            {
                return true;
            }
            else return false;
        }

        public int GetHashCode(FileData obj)
        {
            // Hashes the same lowercased name that Equals compares, so names that compare equal
            // always hash alike.
            return obj.FileName.ToLowerInvariant().GetHashCode();    
        }
    }
}
