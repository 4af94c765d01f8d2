using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the menu scene as the start program does, from a fresh save, and plays commands on it.
/// The game server stand-in runs on a free port; NoServer is a port where nothing answers.
/// </summary>
static class Game
{
    public static readonly string ShareCodes = Path.GetTempFileName();
    public static readonly string Server = Serve();
    public static readonly string NoServer = "http://localhost:" + FreePort() + "/";
    private static readonly AndroidJavaObject activity = AndroidUtil.acitivity;

    private static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string Serve()
    {
        int port = FreePort();
        GameServer.Serve(port, ShareCodes);
        return "http://localhost:" + port + "/";
    }

    /// <summary>
    /// A fresh start of the game long after the last: save written by `save`, every sales
    /// cooldown passed, the server up or down. Runs the scene's first second.
    /// </summary>
    public static void Start(bool serverUp = false, Action save = null)
    {
        File.WriteAllText(ShareCodes, "_ShareCode_=101 141,152");
        PlayerPrefs.DeleteAll();
        if (save != null) save();
        Profile.Load();
        PackageDatas.alllist.Clear();
        PackageData.isChangePackages = false;
        NewPromotion.firstLauch = true;
        WeaponMasterSales.hideEndAction = null;
        ChinaConfigure.HaveThirdPartPay = true;
        ProfileStgData.currentBlock = 0;
        Ads.RewardedVideo.isReady = true;
        AndroidUtil.acitivity = activity;
        WebURLUtil.MAIN_SERVER = serverUp ? Server : NoServer;
        Runner.Clear();
        Runner.Wait(301f);
        Scene.Load();
        Runner.Wait(1f);
    }

    /// <summary>Runs the start program's commands and returns what they printed.</summary>
    public static string Play(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string command in commands) Scene.Run(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static void SavePurchases(string kind, int index, int times)
    {
        PlayerPrefs.SetString(CommonTools.EncodeString(kind + "PurchaseTimes" + index), CommonTools.EncodeString<int>(times));
    }
}
