/*
 * Tests the file helpers of Function, each test running in its own fresh folder from TempFolder.
 * DeleteFolder must empty a tree, read-only files included, but keep the root and leave a .svn
 * entry alone. A missing source must be ignored rather than thrown. CopyDirectory must refuse to
 * overwrite, and CreateFile must append lines that LoadFile returns in order.
 */
using System.IO;
using Xunit;

public class FileTests : TempFolder
{
    [Fact]
    public void DeleteFolderEmptiesNestedFoldersAndReadOnlyFilesButKeepsTheFolder()
    {
        Make("a.txt");
        Make("sub/deeper/b.txt");
        // A read-only file sits among the nested ones to check that DeleteFolder removes it along
        // with the rest.
        File.SetAttributes(Make("sub/locked.txt"), FileAttributes.ReadOnly);

        Function.DeleteFolder(Root);

        Assert.True(Directory.Exists(Root));
        Assert.Empty(Directory.GetFileSystemEntries(Root));
    }

    [Fact]
    public void DeleteFolderStopsAtAnSvnEntry()
    {
        // Only the .svn folder exists here, and the file inside it must survive the call.
        string kept = Make(".svn/entries");

        Function.DeleteFolder(Root);

        Assert.True(File.Exists(kept));
    }

    [Fact]
    public void DeleteFileRemovesReadOnlyFileAndIgnoresMissingOne()
    {
        string file = Make("locked.txt");
        File.SetAttributes(file, FileAttributes.ReadOnly);

        Function.DeleteFile(file);
        Function.DeleteFile(Path.Combine(Root, "missing.txt"));

        Assert.False(File.Exists(file));
    }

    [Fact]
    public void FindAllSVNFolderStripsNestedSvnFoldersOnly()
    {
        Make(".svn/entries");
        Make("a/.svn/sub/entries");
        Make("a/b/.svn/entries");
        string kept = Make("a/b/code.cs");

        // The .svn folders at the root and at every nested depth must all go, while an ordinary
        // file beside them stays.
        Function.FindAllSVNFolder(Root);

        Assert.Empty(Directory.GetDirectories(Root, ".svn", SearchOption.AllDirectories));
        Assert.True(File.Exists(kept));
    }

    [Fact]
    public void CopyDirectoryCopiesTreeAndThrowsOnExistingTargetFile()
    {
        Make("src/a.txt", "A");
        Make("src/sub/b.txt", "B");
        string target = Path.Combine(Root, "dst");

        Function.CopyDirectory(Path.Combine(Root, "src"), target);

        Assert.Equal("A", File.ReadAllText(Path.Combine(target, "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
        // A second copy onto the filled target must throw IOException, so callers empty the target
        // first, as the export does with DeleteFolder.
        Assert.Throws<IOException>(() => Function.CopyDirectory(Path.Combine(Root, "src"), target));
    }

    [Fact]
    public void RenameDirectoryMovesFolderAndOnlyLogsMissingSource()
    {
        Make("old/a.txt", "A");

        Function.RenameDirectory(Path.Combine(Root, "old"), Path.Combine(Root, "new"));
        // A missing source must neither throw nor create the destination.
        Function.RenameDirectory(Path.Combine(Root, "missing"), Path.Combine(Root, "other"));

        Assert.False(Directory.Exists(Path.Combine(Root, "old")));
        Assert.Equal("A", File.ReadAllText(Path.Combine(Root, "new", "a.txt")));
        Assert.False(Directory.Exists(Path.Combine(Root, "other")));
    }

    [Fact]
    public void CopyFileCopiesAndIgnoresMissingSource()
    {
        string source = Make("a.txt", "A");

        Function.CopyFile(source, Path.Combine(Root, "b.txt"));
        Function.CopyFile(Path.Combine(Root, "missing.txt"), Path.Combine(Root, "c.txt"));

        Assert.Equal("A", File.ReadAllText(Path.Combine(Root, "b.txt")));
        Assert.False(File.Exists(Path.Combine(Root, "c.txt")));
    }

    [Fact]
    public void CreateFileAppendsLinesThatLoadFileReadsBackInOrder()
    {
        Function.CreateFile(Root, "export.txt", "first");
        Function.CreateFile(Root, "export.txt", "second");

        // The two calls append "first" and then "second" as separate lines. LoadFile returns them
        // as objects in file order, and it returns null rather than an empty list for a file that
        // doesn't exist.
        Assert.Equal(new object[] { "first", "second" }, Function.LoadFile(Root, "export.txt").ToArray());
        Assert.Null(Function.LoadFile(Root, "missing.txt"));
    }
}
