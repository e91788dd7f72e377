// Example start: plays the host's part for two screens of the game. It makes the objects the
// tournament picker's scene would hold, with the game's real components, runs frames and clicks
// through the engine stand-in, then does the same for the tour screen that the picker opens.
using System;
using UnityEngine;

/// <summary>
/// Every object of a screen is created, and the script's transition field is set, before the first
/// frame or click runs. Results are then read back from the labels, textures, statics and saved
/// prefs the scripts changed. The tour screen is built later in the same process, so statics such
/// as Tournament.torneo and the prefs saved by the picker are still set when its script starts.
/// </summary>
static class Program
{
    /// <summary>
    /// Names the object after its tag and adds each given component type in order. With no types it
    /// returns a bare tagged object, as for world.
    /// </summary>
    static GameObject Tagged(string tag, params Type[] components)
    {
        var go = new GameObject(tag) { tag = tag };
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    /// <summary>
    /// Newlines become " / " so a multi-line label prints on one console line.
    /// </summary>
    static string Label(string tag) => GameObject.FindWithTag(tag).GetComponent<UILabel>().text.Replace("\n", " / ");

    static void Main()
    {
        Host.Reset();
        // The transition object has no tag, so it is created inactive and handed directly to the
        // Tournament component below.
        var transition = new GameObject("EMTransition");
        transition.SetActive(false);
        Tagged("place", typeof(UITexture));
        Tagged("spunta", typeof(UITexture));
        Tagged("labelsurface", typeof(UILabel));
        Tagged("world");
        Tagged("tournament", typeof(Tournament)).GetComponent<Tournament>().EMTransition = transition;
        var next = Tagged("Frecciapiu", typeof(Frecciapiu));

        Console.WriteLine("== Tournament picker");
        Host.Run(1.5f);
        Console.WriteLine($"tournament {Tournament.torneo}: {Label("labelsurface")}");
        // Imitates a tap on the next arrow. The following run gives the picker time to show the
        // new tournament before the label is printed again.
        next.SendMessage("OnClick");
        Host.Run(1.5f);
        Console.WriteLine($"after the next arrow, tournament {Tournament.torneo}: {Label("labelsurface")}");
        Console.WriteLine($"image: {GameObject.FindWithTag("spunta").GetComponent<UITexture>().mainTexture.name}");
        GameObject.FindWithTag("tournament").SendMessage("OnClick");
        Host.Run(1);
        Console.WriteLine($"click: scene loaded \"{Application.loadedLevelName}\", saved Tour {PlayerPrefs.GetInt("Tour")}");

        Console.WriteLine("== Tour screen");
        // If the click's scene load has run, it destroyed every object not marked to be kept. So
        // the tour screen gets its own transition and labels, labelsurface included.
        transition = new GameObject("EMTransition");
        transition.SetActive(false);
        foreach (var tag in new[] { "labeltournament", "labeltour", "labelsurface", "labelrank" }) Tagged(tag, typeof(UILabel));
        var place = Tagged("Indian Wells", typeof(UITexture));
        // The place texture starts disabled so the printed enabled value shows whether Tour turned
        // the image on.
        place.GetComponent<UITexture>().enabled = false;
        Tagged("Tour", typeof(Tour)).GetComponent<Tour>().EMTransition = transition;
        Host.Frame();
        Console.WriteLine($"{Label("labeltournament")}, {Label("labeltour")}, {Label("labelsurface")}, rank {Label("labelrank")}");
        Console.WriteLine($"place image shown: {place.GetComponent<UITexture>().enabled}, hard court: {Hardb.hardb}");
        Host.Run(6.5f);
        Console.WriteLine($"after 6 s: scene loaded \"{Application.loadedLevelName}\"");
    }
}
