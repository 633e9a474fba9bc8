using System;
using System.IO;

// Gives each test its own fresh folder under the system temp folder and removes it afterwards.
// The name holds no "svn", which DeleteFolder would stop at.
public abstract class TempFolder : IDisposable
{
    protected readonly string Root = Path.Combine(Path.GetTempPath(), "ChannelTests-" + Guid.NewGuid().ToString("N"));

    protected TempFolder()
    {
        Directory.CreateDirectory(Root);
    }

    protected string Make(string relativePath, string text = "x")
    {
        string path = Path.Combine(Root, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public void Dispose()
    {
        Directory.Delete(Root, true);
    }
}
