/*
 * Keeps a most-recent-first list of at most eight strings, stored one per line in a file named
 * after the file argument with ".srv", inside a per-program folder under the user's application
 * data. The constructor loads the file, or creates it empty, and creates the folder if needed.
 * Each AddNewItem rewrites the whole file and then raises ItemAdded.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralrono
{
    internal class RecentFilesProcessor
    {
        private const int LIST_LENGTH = 8;

        public RecentFilesProcessor(string progname, string file)
        {
            _stringList = new List<string>();

            string appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string dirPath =
                Path.Combine(appPath, @"Fenbevel\");
            dirPath +=
                progname + @"\";

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            path = dirPath + file + @".srv";

            if (File.Exists(path))
            {
                using (var sr = new StreamReader(path))
                {
                    string str;
                    while ((str = sr.ReadLine()) != null)
                    {
                        _stringList.Add(str);
                    }
                    sr.Close();
                }
            }
            else
            {
                // Creates an empty file so later rewrites have a target. An IOException here is
                // ignored and the list stays empty.
                try
                {
                    var fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
                    var sw = new StreamWriter(fs);
                    sw.Close();
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// An item already present moves to the front instead of being duplicated. A new item goes
        /// to the front, and when eight items are already held the last one is dropped first. For
        /// example, adding "c" to ["a","b","c"] gives ["c","a","b"].
        /// </summary>
        public void AddNewItem(string item)
        {
            if (item == "")
                return;

            int index = 0;
            if ((index = _stringList.IndexOf(item)) != -1)
            {
                _stringList.RemoveAt(index);
                _stringList.Insert(0, item);
            }
            else if (_stringList.Count >= LIST_LENGTH)
            {
                _stringList.RemoveAt(_stringList.Count - 1);
                _stringList.Insert(0, item);
            }
            else
            {
                _stringList.Insert(0, item);
            }

            var fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
            var sw = new StreamWriter(fs);

            foreach (var str in _stringList)
            {
                sw.WriteLine(str);
            }
            sw.Close();

            // Invoked directly, so a handler must be attached before the first AddNewItem call.
            ItemAdded(_stringList);
        }

        public event Action<List<string>> ItemAdded;

        /// <summary>
        /// Returns the internal list itself, so a caller's changes alter the stored items until the
        /// next save.
        /// </summary>
        public List<string> GetAllItems()
        {
            return _stringList;
        }

        #region Fields

        private List<string> _stringList;
        private string path;
        #endregion;
    }
}
