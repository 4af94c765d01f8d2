using System;
using UnityEngine;

/// <summary>
/// The menu scene, as the engine would load it: a root for each behaviour that the menus reach
/// through an INSTANCE, with what the scene keeps hidden at start hidden.
/// </summary>
public static class Scene
{
    public static void Load()
    {
        Runner.Clear();
        Func<Component, bool> isScreen = part => part is MenuAbs;
        Runner.Load<Menu>(isScreen);
        Runner.Load<MessageBox>(isScreen);
        Runner.Load<AudioManager>(isScreen);
        Runner.Load<ShareManager>(isScreen);
        Runner.Load<CIOSRoot>(isScreen);
        Runner.Load<ActivityMessage>(isScreen);
        Runner.Load<VideoController>(isScreen);
        Runner.Load<CaptureImage>(isScreen);
        Runner.Load<AndroidExitBox>(isScreen);
        Runner.Load<MissionMenuLeftBar>(isScreen);
        Runner.Load<Toast>(isScreen);
        Runner.Load<FullScreenLoading>(isScreen);
        Menu.INSTANCE.mLoadController.loading.SetActive(false);
        MessageBox.INSTANCE.rootObj.SetActive(false);
        AndroidExitBox.INSTANCE.gameObject.SetActive(false);
        Toast.INSTANCE.gameObject.SetActive(false);
        FullScreenLoading.INSTANCE.gameObject.SetActive(false);
        Runner.Loaded = true;
    }

    /// <summary>
    /// Runs one command as the player would: `OBJECT METHOD [ARG]` clicks, `key Escape` presses a
    /// key, `wait SECONDS` lets time pass. Then frames run until the tweens have ended.
    /// </summary>
    public static void Run(string command)
    {
        string[] words = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "key")
        {
            Runner.Press(Enum.Parse<KeyCode>(words[1]));
        }
        else if (words.Length == 2 && words[0] == "wait")
        {
            Runner.Wait(float.Parse(words[1]));
        }
        else if (words.Length >= 2 && GameObject.Find(words[0]) != null)
        {
            GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? words[2] : null);
        }
        else
        {
            Console.WriteLine("unknown command or object: " + command);
        }
        Runner.Wait(1f);
    }

    static void Main()
    {
        Load();
        Runner.Wait(1f);
        string command;
        while ((command = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + command);
            Run(command);
        }
    }
}
