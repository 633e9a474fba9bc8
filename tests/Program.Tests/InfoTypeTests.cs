/*
 * Checks that GetInfoTypeName maps each listed ChannelBaseInfoType name to its display label. A
 * key outside those names, such as a ChannelBaseDataType name, must come back unchanged.
 */
using BelviNia.Data;
using Xunit;

public class InfoTypeTests
{
    [Theory]
    [InlineData(ChannelBaseInfoType.ChannelId, "渠道标记")]
    [InlineData(ChannelBaseInfoType.ChannelCN, "渠道名")]
    [InlineData(ChannelBaseInfoType.Platform, "平台")]
    [InlineData(ChannelBaseInfoType.ProductName, "产品名")]
    [InlineData(ChannelBaseInfoType.BundleId, "包名")]
    [InlineData(ChannelBaseInfoType.BundleVersion, "版本号")]
    [InlineData(ChannelBaseInfoType.ShortBundleVersion, "短版本号")]
    [InlineData(ChannelBaseInfoType.BundleVersionCode, "版本数")]
    [InlineData(ChannelBaseInfoType.Icon, "Icon图标")]
    [InlineData(ChannelBaseInfoType.Splash, "闪屏图片")]
    [InlineData(ChannelBaseInfoType.DefineSymbol, "宏定义")]
    [InlineData(ChannelBaseInfoType.AndroidLib, "SDK路径")]
    [InlineData(ChannelBaseInfoType.MetaDataX, "MetaData参数")]
    public void GetInfoTypeNameLabelsEachKey(ChannelBaseInfoType key, string label)
    {
        Assert.Equal(label, InfoType.GetInfoTypeName(key.ToString()));
    }

    [Fact]
    public void GetInfoTypeNameReturnsAnUnknownKeyAsItIs()
    {
        // An unknown key falls through as it is, so printing channel info still shows a key that
        // has no label.
        Assert.Equal("QqKey", InfoType.GetInfoTypeName("QqKey"));
    }
}
