/*
 * Writes rows of numbers or strings as semicolon-separated lines to a .csv file in the user's
 * profile folder, sharing one instance per name through a static dictionary. GetLogger returns the
 * cached logger for a name or creates one, which opens the file for writing. Dispose removes it
 * from the dictionary and closes the file, so a later GetLogger with that name starts a new
 * writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace RobotStudio.Services.GraphicConverters.Support2d
{
    class CSVLogger : IDisposable
    {
        private const string delimiter = ";";
        private static Dictionary<string, CSVLogger> loggers = new Dictionary<string, CSVLogger>();

        string _name;
        StreamWriter _csvStream;
        private CSVLogger(string name)
        {
            _name = name;
            string fileName = name + ".csv";
            var fullPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), fileName);
            _csvStream = new StreamWriter(fullPath);
        }

        public static CSVLogger GetLogger(string name)
        {
            CSVLogger found;
            if (loggers.TryGetValue(name, out found))
                return found;

            found = new CSVLogger(name);
            loggers.Add(name, found);
            return found;
        }

        public void WriteLine(double[] nums)
        {
            // Invariant culture keeps "." as the decimal mark, so {1.5, 2} gives "1.5;2"; an empty
            // array makes Aggregate throw.
            var line = nums.Select(n => n.ToString(System.Globalization.CultureInfo.InvariantCulture))
                .Aggregate((s1, s2) => s1 + CSVLogger.delimiter + s2);
            _csvStream.WriteLine(line);
        }

        public void WriteLine(string[] strings)
        {
            _csvStream.WriteLine(strings.Aggregate((s1, s2) => s1 + delimiter + s2));
        }

        public void Dispose()
        {
            // Removing the entry first lets the same name be requested again after disposal.
            loggers.Remove(_name);
            _csvStream.Flush();
            _csvStream.Dispose();
        }
    }
}
