/*
 * Holds per-channel build settings as key/value lists that Unity can serialize on a component, and
 * turns setting keys into display labels. ChannelConfig keeps the channel list on a scene or
 * prefab object. Each Channel groups its pairs into three Map lists. InfoType.GetInfoTypeName
 * labels a key by comparing it against ChannelBaseInfoType member names.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;

namespace BelviNia.Data
{
    public class ChannelConfig : MonoBehaviour
    {
        //渠道信息
        [SerializeField] public List<Channel> channels;
    }
    /// <summary>
    /// Marked Serializable so Unity can store these nested lists inside ChannelConfig; Map carries
    /// the same attribute for the same reason.
    /// </summary>
    [Serializable]
    public class Channel
    {
        public string channelId;
        public List<Map> channelInfo;
        public List<Map> channelData;
        public List<Map> channelMeta;
    }
    [Serializable]
    public class Map
    {
        /// <summary>
        /// Keys are plain strings, so nothing stops two entries in one list from sharing a key.
        /// </summary>
        public string key;
        public string value;
    }

    public class InfoType
    {
        /// <summary>
        /// Compares the key with each ChannelBaseInfoType name in order, using case-sensitive
        /// string equality, and returns the first match's label. For example, "Platform" yields the
        /// platform label, an unknown key such as "Foo" comes back unchanged, and a null key
        /// returns null.
        /// </summary>
        public static string GetInfoTypeName(string key)
        {
            string typeName = null;
            if(key == ChannelBaseInfoType.ChannelId.ToString())
            {
                typeName = "渠道标记";
            }
            else if(key == ChannelBaseInfoType.ChannelCN.ToString())
            {
                typeName = "渠道名";
            }
            else if(key == ChannelBaseInfoType.Platform.ToString())
            {
                typeName = "平台";
            }
            else if(key == ChannelBaseInfoType.ProductName.ToString())
            {
                typeName = "产品名";
            }
            else if(key == ChannelBaseInfoType.BundleId.ToString())
            {
                typeName = "包名";
            }
            else if(key == ChannelBaseInfoType.BundleVersion.ToString())
            {
                typeName = "版本号";
            }
            else if(key == ChannelBaseInfoType.ShortBundleVersion.ToString())
            {
                typeName = "短版本号";
            }
            else if(key == ChannelBaseInfoType.BundleVersionCode.ToString())
            {
                typeName = "版本数";
            }
            else if(key == ChannelBaseInfoType.Icon.ToString())
            {
                typeName = "Icon图标";
            }
            else if(key == ChannelBaseInfoType.Splash.ToString())
            {
                typeName = "闪屏图片";
            }
            else if(key == ChannelBaseInfoType.DefineSymbol.ToString())
            {
                typeName = "宏定义";
            }
            else if(key == ChannelBaseInfoType.AndroidLib.ToString())
            {
                typeName = "SDK路径";
            }
            else if(key == ChannelBaseInfoType.MetaDataX.ToString())
            {
                typeName = "MetaData参数";
            }
            else
            {
                typeName = key;
            }
            return typeName;
        }
    }
}
