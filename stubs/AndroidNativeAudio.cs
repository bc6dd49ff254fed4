// Stand-in for the AndroidNativeAudio plug-in, the device's sound pool: a loaded file gets an id,
// and playing that id prints the file's name until it is unloaded or the pool released.
using System;
using System.Collections.Generic;

public static class AndroidNativeAudio
{
    static readonly Dictionary<int, string> files = new Dictionary<int, string>();
    static int lastId, lastStream;

    public static void makePool(int maxStreams) => files.Clear();

    public static int load(string audioFile, bool usePersistentDataPath = false, Action<int> callback = null)
    {
        files[++lastId] = audioFile;
        callback?.Invoke(lastId);
        return lastId;
    }

    public static int play(int fileID, float leftVolume, float rightVolume, int priority, int loop, float rate)
    {
        if (!files.TryGetValue(fileID, out string file)) return 0;
        Console.WriteLine("[audio] " + file);
        return ++lastStream;
    }

    public static void unload(int fileID) => files.Remove(fileID);

    public static void releasePool() => files.Clear();
}
