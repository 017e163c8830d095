/*
 * xUnit tests that pin down CSVLogger's output and lifetime. Each test writes through a logger,
 * disposes it, and reads name.csv back from the temporary home folder. They cover
 * invariant-culture numbers, semicolon joining, one shared instance per name until dispose,
 * exceptions on empty rows, and a progress stub that never asks to cancel.
 */
using System;
using System.Globalization;
using System.IO;
using ABB.Robotics.RobotStudio;
using RobotStudio.Services.GraphicConverters;
using RobotStudio.Services.GraphicConverters.Support2d;
using Xunit;

public class JobTests
{
    // Each test gets a fresh home folder, where CSVLogger puts its files on Linux.
    readonly string home = Directory.CreateTempSubdirectory().FullName;

    public JobTests()
    {
        // xUnit builds a new instance for every test, so this runs before each test body.
        Environment.SetEnvironmentVariable("HOME", home);
    }

    string[] Lines(string name) => File.ReadAllLines(Path.Combine(home, name + ".csv"));

    [Fact]
    public void NumbersAreWrittenInInvariantCulture()
    {
        // German culture writes a comma decimal separator, so "1,5" would show up if the current
        // culture leaked into the output. The expected "1.5;2" also shows that 2.0 is written as
        // "2".
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        using (var logger = CSVLogger.GetLogger("numbers"))
            logger.WriteLine(new[] { 1.5, 2 });
        Assert.Equal(new[] { "1.5;2" }, Lines("numbers"));
    }

    [Fact]
    public void StringsAreJoinedAsGiven()
    {
        using (var logger = CSVLogger.GetLogger("text"))
        {
            // "b;c" is neither quoted nor escaped, so reading the line back yields three fields. A
            // single value gets no separator.
            logger.WriteLine(new[] { "a", "b;c" });
            logger.WriteLine(new[] { "alone" });
        }
        Assert.Equal(new[] { "a;b;c", "alone" }, Lines("text"));
    }

    [Fact]
    public void OneLoggerPerNameUntilDisposed()
    {
        var first = CSVLogger.GetLogger("same");
        Assert.Same(first, CSVLogger.GetLogger("same"));
        first.WriteLine(new[] { "old" });
        // Disposing ends the shared instance. The next GetLogger for that name starts the file
        // afresh, so "old" is gone.
        first.Dispose();
        using (var second = CSVLogger.GetLogger("same"))
        {
            Assert.NotSame(first, second);
            second.WriteLine(new[] { "new" });
        }
        Assert.Equal(new[] { "new" }, Lines("same"));
    }

    [Fact]
    public void EmptyRowsThrow()
    {
        using var logger = CSVLogger.GetLogger("empty");
        // Both overloads reject a zero-length row.
        Assert.Throws<InvalidOperationException>(() => logger.WriteLine(new double[0]));
        Assert.Throws<InvalidOperationException>(() => logger.WriteLine(new string[0]));
    }

    [Fact]
    public void DummyProgressNeverRequestsCancel()
    {
        IProgressCallback progress = new DummyProgress();
        progress.SupportsProgress = true;
        progress.SupportsCancel = true;
        progress.SetState("Exporting");
        progress.SetProgress(50);
        Assert.False(progress.CancelRequested);
    }
}
