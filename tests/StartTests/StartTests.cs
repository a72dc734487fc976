using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Xunit;

namespace StartTests;

public class StartTests
{
    // Each App sets StartupUri "Window1.xaml", and Betrachter's window opens a PfadDialog; WPF
    // finds those pages in <program>.g.resources under these names, or the program can't start.
    [Theory]
    [InlineData("Listing3_19", new[] { "window1.baml" })]
    [InlineData("Betrachter", new[] { "window1.baml", "pfaddialog.baml" })]
    public void ProgramHoldsThePagesItLoads(string program, string[] pages)
    {
        Assembly assembly = Assembly.LoadFile(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
        using Stream stream = assembly.GetManifestResourceStream(program + ".g.resources");
        Assert.NotNull(stream);
        using ResourceReader reader = new ResourceReader(stream);
        List<string> names = new List<string>();
        IDictionaryEnumerator entry = reader.GetEnumerator();
        while (entry.MoveNext())
        {
            names.Add((string)entry.Key);
        }
        foreach (string page in pages)
        {
            Assert.Contains(page, names);
        }
    }
}
