using System;

namespace Mbox2Pst
{
    // A row of the file grid: its one column is the file's path.
    public class fileData
    {
        private string fileName = String.Empty;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
