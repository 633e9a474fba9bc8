// Does the Unity editor's part: holds a ChannelConfig as the inspector would fill it, and exports
// each channel with Function as the editor's packaging script would.
// Usage: dotnet run --project examples/ChannelExport -- <sdk folder> <output folder>
using System;
using System.Collections.Generic;
using System.IO;
using BelviNia.Data;

/// <summary>
/// Builds one channel configuration in memory, with info, manifest meta-data and SDK data entries,
/// then exports each channel into the output folder. For each channel it prints every info entry
/// under its label and empties the output folder. It then copies the SDK folder named by args[0]
/// into it and rewrites the copied AndroidManifest.xml with the bundle id, each meta-data pair and
/// the QQ key. Last, it appends a line to export.txt and prints that file back. The order matters:
/// the manifest exists only after the copy, and the copy succeeds only into an emptied folder.
/// </summary>
public static class ChannelExport
{
    public static void Main(string[] args)
    {
        ChannelConfig config = new ChannelConfig();
        config.channels = new List<Channel>
        {
            new Channel
            {
                channelId = "demo",
                channelInfo = new List<Map>
                {
                    new Map { key = ChannelBaseInfoType.ChannelId.ToString(), value = "demo" },
                    new Map { key = ChannelBaseInfoType.ChannelCN.ToString(), value = "演示渠道" },
                    new Map { key = ChannelBaseInfoType.BundleId.ToString(), value = "com.example.demo" },
                    new Map { key = ChannelBaseInfoType.AndroidLib.ToString(), value = args[0] },
                },
                channelMeta = new List<Map>
                {
                    new Map { key = "UMENG_APPKEY", value = "5a1b2c3d4e5f" },
                    new Map { key = "UMENG_CHANNEL", value = "demo" },
                },
                channelData = new List<Map>
                {
                    new Map { key = ChannelBaseDataType.QqKey.ToString(), value = "1106000000" },
                },
            },
        };

        string output = args[1];
        foreach (Channel channel in config.channels)
        {
            foreach (Map info in channel.channelInfo)
            {
                Console.WriteLine(InfoType.GetInfoTypeName(info.key) + ": " + info.value);
            }

            // CreateDirectory runs first so that DeleteFolder has a folder to empty on the first
            // run. DeleteFolder keeps the folder itself and leaves an empty target, and
            // CopyDirectory needs that because it throws IOException on a file that already
            // exists. All channels share this folder, so each channel replaces the previous one's
            // files.
            Directory.CreateDirectory(output);
            Function.DeleteFolder(output);
            Function.CopyDirectory(Find(channel.channelInfo, ChannelBaseInfoType.AndroidLib.ToString()), output);

            string manifest = Path.Combine(output, "AndroidManifest.xml");
            string bundleId = Find(channel.channelInfo, ChannelBaseInfoType.BundleId.ToString());
            Function.UpdateXMLPackageName(manifest, bundleId);
            foreach (Map meta in channel.channelMeta)
            {
                Function.UpdateXMLMetaData(manifest, meta.key, meta.value);
            }
            Function.UpdateUmengShareQQKey(manifest, Find(channel.channelData, ChannelBaseDataType.QqKey.ToString()));

            // CreateFile appends, but the folder was emptied above, so export.txt holds only this
            // channel's line, for example "demo com.example.demo".
            Function.CreateFile(output, "export.txt", channel.channelId + " " + bundleId);
            foreach (object line in Function.LoadFile(output, "export.txt"))
            {
                Console.WriteLine(line);
            }
        }
    }

    // Returns the value stored under key, or null when the list has none.
    private static string Find(List<Map> maps, string key)
    {
        Map map = maps.Find(m => m.key == key);
        return map == null ? null : map.value;
    }
}
