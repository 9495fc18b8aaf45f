using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IDE;

/// <summary>
/// A stand-in IDE window with the given menu layout, shown in a fresh working folder that holds the
/// plug-in's install folder: the bitmap unless told not to, and CustomMenu.mnu when lines are given.
/// </summary>
public sealed class Host : IDisposable
{
    public const string Install = @"C:\Program Files\PelneFen_Ltd\CustomizeIDEPlugIns\";
    public static readonly string Bitmap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProdMarkPic.bmp");

    private readonly string Home = Environment.CurrentDirectory;
    private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    public readonly TIDEWindow Window;

    public Host(string[] Layout, bool WithBitmap = true, string[] CustomMenu = null)
    {
        Directory.CreateDirectory(Folder);
        Environment.CurrentDirectory = Folder;
        if (WithBitmap)
            File.Copy(Bitmap, Install + "ProdMarkPic.bmp");
        if (CustomMenu != null)
            File.WriteAllLines(Install + "CustomMenu.mnu", CustomMenu);
        Window = new TIDEWindow(Layout);
        Window.Show();
    }

    public ToolStripMenuItem TopMenu(string Name)
    {
        return (ToolStripMenuItem)Window.MainMenu.Items[Name];
    }

    /// <summary>Runs the thread's message loop for the given time.</summary>
    public static void Pump(int Milliseconds)
    {
        Stopwatch Watch = Stopwatch.StartNew();
        while (Watch.ElapsedMilliseconds < Milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public void Dispose()
    {
        Window.Close();
        Window.Dispose();
        Environment.CurrentDirectory = Home;
        Directory.Delete(Folder, true);
    }
}
