// Stand-in for the game's server: a small HTTP server on this machine, port from its argument.
// q?k=time answers its clock in milliseconds since 1970; q?k=lvldbmsg&para=KEY answers the text
// stored under KEY (lines KEY=TEXT) in lvldbmsg.txt beside it. Other parameters are ignored.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public static class GameServer
{
    static void Main(string[] args)
    {
        Serve(int.Parse(args[0]), Path.Combine(AppContext.BaseDirectory, "lvldbmsg.txt"));
        Console.WriteLine("game server on http://localhost:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Serve(int port, string dataFile)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        new Thread(delegate ()
        {
            while (listener.IsListening)
            {
                try
                {
                    Answer(listener.GetContext(), dataFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    private static void Answer(HttpListenerContext context, string dataFile)
    {
        string text = "";
        string k = context.Request.QueryString["k"];
        if (k == "time")
        {
            text = "" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
        else if (k == "lvldbmsg")
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (line.StartsWith(context.Request.QueryString["para"] + "=")) text = line.Substring(line.IndexOf('=') + 1);
            }
        }
        byte[] body = Encoding.UTF8.GetBytes(text);
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }
}
