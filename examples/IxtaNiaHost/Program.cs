// Example host of IxtaNia.dll: what a point-of-sale host does over COM, from a console. It hands a
// JSON sale request file to DraviLio.Process and prints the JSON reply, then asks SecurePostUI for
// the dialog of the same transaction and prints its result.
// The gateway is the stand-in (stubs/Gateway) on 127.0.0.1:8700; IxtaNiaHost.exe.config points the
// library's services there.
// Usage: MONO_IOMAP=all xvfb-run -a mono IxtaNiaHost.exe [sale-request.json] [gateway-url]
using System;
using System.IO;
using System.Windows.Forms;
using IxtaNia;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string request = Path.GetFullPath(args.Length > 0 ? args[0] : "sale-request.json");
        string gateway = args.Length > 1 ? args[1] : "http://127.0.0.1:8700/process";
        Application.EnableVisualStyles();

        DraviLio draviLio = new DraviLio();
        // The host's own parameters go first, as a legacy parameter string: where the gateway is
        // (a '/' inside a value is written "//").
        draviLio.Process("/fenledex:1/URL:" + gateway.Replace("/", "//"));
        Console.WriteLine(draviLio.Process(request));

        SecurePostUIResult result = new SecurePostUI().ShowDialog();
        Console.WriteLine(result.ToString());
        return 0;
    }
}
