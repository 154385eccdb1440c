/*
 * Provides path helpers and recursive directory walks, plus small state and interface types. Each
 * path getter comes in two forms, one returning the raw path and one with a trailing backslash.
 * CountFiles and CollectFileSizes both walk every subdirectory recursively. The first sums file
 * counts. The second fills the caller's dictionary with each file's full path and byte length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

/// <summary>
/// 目录操作类
/// </summary>
public static class PathProvider
{
    /// <summary>
    /// 当前程序根目录
    /// </summary>
    /// <returns></returns>
    public static string CurrentDirectoryWithSuffix()
    {
        // The trailing backslash lets callers append a file name directly. The process working
        // directory can differ from the executable's folder.
        return Environment.CurrentDirectory + "\\";
    }

    /// <summary>
    /// 当前程序根目录
    /// </summary>
    /// <returns></returns>
    public static string CurrentDirectory()
    {
        return Environment.CurrentDirectory;
    }

    /// <summary>
    /// 桌面根目录
    /// </summary>
    /// <returns></returns>
    public static string DesktopPathWithSuffix()
    {
        return System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\";
    }

    /// <summary>
    /// 桌面根目录
    /// </summary>
    /// <returns></returns>
    public static string DesktopPath()
    {
        return System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
    }

    /// <summary>
    /// 递归返回文件总数
    /// </summary>
    /// <param name="dirinfo"></param>
    /// <returns></returns>
    public static int CountFiles(DirectoryInfo dirinfo)
    {
        int totalcount = 0;
        // Files at this level are counted first, then each subdirectory adds its own recursive
        // total. Two files here plus three in a child give five. Folders themselves are not
        // counted.
        totalcount += dirinfo.GetFiles().Length;
        foreach (DirectoryInfo subdir in dirinfo.GetDirectories())
        {
            totalcount += CountFiles(subdir);
        }
        return totalcount;
    }

    /// <summary>
    /// 遍历目录下文件大小
    /// </summary>
    /// <param name="fullname"></param>
    /// <param name="dic"></param>
    /// <returns></returns>
    public static Dictionary<string, long> CollectFileSizes(string fullname, Dictionary<string, long> dic, string diclength)
    {
        DirectoryInfo dir = new DirectoryInfo(fullname);
        FileInfo[] files = dir.GetFiles();
        DirectoryInfo[] dirs = dir.GetDirectories();//对目录文件夹进行递归
        foreach (FileInfo f in files)
        {
            long filelength = f.Length;
            // Keys are full paths, and Add throws if the dictionary already holds one, for example
            // when it is reused across calls on overlapping trees.
            dic.Add(f.FullName, filelength);
        }
        foreach (DirectoryInfo d in dirs)
        {
            CollectFileSizes(d.FullName, dic, diclength);
        }
        // The caller's own dictionary instance is returned, so recursive calls need no merging.
        return dic;
    }
}

internal sealed class PanningState
{
    private bool consumed;
    private bool approvalFlag;
    private Point startLocation;
    private Point delayedMousePosition;
    private Point startMousePosition;
    private Point lastMousePositionWhilstPanning;
    private Size areaBeingPanned = new Size(0, 0);
    private bool showCursor = true;
}

interface IThreadBound
{
    ICountable GetInfo();
}

interface IDisposableScope
{
    void Release();
}

interface ICountable
{
    bool IsReady();
    object GetValue();
    void Reset();
}

public struct RECT
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
