// Example host of Topaz.dll: inits the (stand-in) pad with a background screen, lets the pen write a
// signature in the signature window, and saves it as a 500x150 PNG.
// Usage: mono TopazExample.exe [signature.png]
using System;
using System.Drawing;
using SigPlusNetLib;
using Topaz;

static class Program
{
    static int Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "signature.png";
        if (TopazNET.NET_InitTopaz(320, 240, "background.png") == 0)
            return 1;
        TopazNET.NET_SetSignatureArea(10, 60, 300, 90);
        SigPlusNET.PenStroke(new Point(30, 130), new Point(60, 70), new Point(80, 130), new Point(110, 75), new Point(140, 130));
        SigPlusNET.PenStroke(new Point(170, 120), new Point(200, 90), new Point(230, 120), new Point(290, 80));
        Console.WriteLine("{0} points", TopazNET.NET_NumberOfTabletPoints());
        TopazNET.NET_WriteImageFile(file);
        Console.WriteLine("saved " + file);
        return 0;
    }
}
