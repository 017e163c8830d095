/*
 * Takes a logger name and values from the command line, then writes them through the CSV logger
 * for that name, first as a text row and then as a numeric row, while reporting progress.
 * Afterwards it prints the CSV file from the user's profile folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ABB.Robotics.RobotStudio;
using RobotStudio.Services.GraphicConverters;
using RobotStudio.Services.GraphicConverters.Support2d;

// Does the host's part: drives the progress callback as during an export while NAME's rows are written.
string name = args[0];
string[] values = args.Skip(1).ToArray();
IProgressCallback progress = new DummyProgress();
progress.SupportsProgress = true;
progress.SupportsCancel = true;
progress.SetState("Writing " + name);

CSVLogger logger = CSVLogger.GetLogger(name);
// Each row is held as a delegate so the loop can report progress before writing it. The second row
// parses every value with the invariant culture, so "1.5" reads the same under any locale.
Action[] rows =
{
    () => logger.WriteLine(values),
    () => logger.WriteLine(values.Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()),
};
try
{
    for (int i = 0; i < rows.Length && !progress.CancelRequested; i++)
    {
        // With two rows this reports 0 and then 50, never 100.
        progress.SetProgress(100.0 * i / rows.Length);
        rows[i]();
    }
}
catch (InvalidOperationException e)
{
    // With no values after the name, the first row is empty and throws, which skips the second
    // row.
    Console.WriteLine(e.Message);
}
finally
{
    // The logger is released even when a row throws, before its file is read back.
    logger.Dispose();
}

string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), name + ".csv");
Console.WriteLine(path);
Console.Write(File.ReadAllText(path));
