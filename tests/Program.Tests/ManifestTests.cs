/*
 * Tests the AndroidManifest.xml editors of Function on small manifests written into a temp folder,
 * reading the results back with XPath. Manifest wraps the given application content in a root that
 * declares the android namespace, so prefixed attributes such as android:value parse. Select
 * reloads the file on every call, so the assertions see what was saved to disk. The tests cover
 * meta-data values replaced by name, ${PACKAGE_NAME} placeholders filled in, and each SDK key
 * written only into the intent filter of its own activity.
 */
using System.IO;
using System.Xml;
using Xunit;

public class ManifestTests : TempFolder
{
    private string Manifest(string application)
    {
        return Make("AndroidManifest.xml",
            "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"com.old\">" +
            "<application>" + application + "</application></manifest>");
    }

    private static XmlElement Select(string path, string xpath)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        // The XPath needs no prefixes because the manifest elements carry no namespace; only their
        // attributes do. When nothing matches, the result is null.
        return (XmlElement)doc.SelectSingleNode(xpath);
    }

    [Fact]
    public void UpdateXMLMetaDataSetsEveryMatchingValue()
    {
        string path = Manifest(
            "<meta-data android:name=\"UMENG_CHANNEL\" android:value=\"old\" />" +
            "<meta-data android:name=\"UMENG_CHANNEL\" android:value=\"old\" />" +
            "<meta-data android:name=\"UMENG_APPKEY\" android:value=\"key\" />");

        // Both entries with this name must change, not just the first, while the entry with a
        // different name keeps its value.
        Function.UpdateXMLMetaData(path, "UMENG_CHANNEL", "store");

        Assert.Equal("store", Select(path, "manifest/application/meta-data[1]").GetAttribute("android:value"));
        Assert.Equal("store", Select(path, "manifest/application/meta-data[2]").GetAttribute("android:value"));
        Assert.Equal("key", Select(path, "manifest/application/meta-data[3]").GetAttribute("android:value"));
    }

    [Fact]
    public void UpdateXMLPackageNameFillsThePlaceholder()
    {
        string path = Manifest(
            "<provider android:authorities=\"${PACKAGE_NAME}.fileprovider\" />" +
            "<activity android:name=\"${PACKAGE_NAME}.wxapi.WXEntryActivity\" android:taskAffinity=\"${PACKAGE_NAME}\">" +
            "<intent-filter><data android:scheme=\"${PACKAGE_NAME}\" android:host=\"${PACKAGE_NAME}.host\" /></intent-filter>" +
            "</activity>");

        // The placeholder appears both as a whole value and as the prefix of longer ones, across
        // several attributes and nested elements. Each occurrence is replaced in place, so
        // "${PACKAGE_NAME}.host" becomes "com.a.b.host".
        Function.UpdateXMLPackageName(path, "com.a.b");

        XmlElement activity = Select(path, "manifest/application/activity");
        XmlElement data = Select(path, "manifest/application/activity/intent-filter/data");
        Assert.Equal("com.a.b.fileprovider", Select(path, "manifest/application/provider").GetAttribute("android:authorities"));
        Assert.Equal("com.a.b.wxapi.WXEntryActivity", activity.GetAttribute("android:name"));
        Assert.Equal("com.a.b", activity.GetAttribute("android:taskAffinity"));
        Assert.Equal("com.a.b", data.GetAttribute("android:scheme"));
        Assert.Equal("com.a.b.host", data.GetAttribute("android:host"));
    }

    [Theory]
    [InlineData("UpdateUmengShareQQKey", "com.umeng.qq.tencent.AuthActivity", "tencent100", "android:scheme", "tencent")]
    [InlineData("UpdateCcpayGameId", "com.lion.ccpay.app.user.QQPayActivity", "qqPay100", "android:scheme", "qqPay")]
    [InlineData("UpdateYYBQQPayId", "com.tencent.tauth.AuthActivity", "tencent100", "android:scheme", "tencent")]
    [InlineData("UpdateYYBWeixinPayId", "com.game.wxapi.YYBWXEntryActivity", "wx100", "android:scheme", "wx")]
    [InlineData("UpdateQihooAppKey", "com.qihoo.gamecenter.sdk.activity.QhDeepLinkActivity", "qihoosdkgame", "android:host", "")]
    [InlineData("UpdateDownjoyAppId", "com.downjoy.activity.SdkActivity", "dcnspsdk100", "android:scheme", "dcnspsdk")]
    public void SdkKeyGoesIntoItsActivityOnly(string method, string activity, string scheme, string attribute, string prefix)
    {
        // Each case gives the method, the activity it targets, the scheme already there, the
        // attribute expected to change and the prefix put before the key. The same filter also
        // goes into an unrelated second activity.
        string filter = "<intent-filter><action android:name=\"android.intent.action.VIEW\" />" +
            "<data android:scheme=\"" + scheme + "\" android:host=\"old\" /></intent-filter>";
        string path = Manifest(
            "<activity android:name=\"" + activity + "\">" + filter + "</activity>" +
            "<activity android:name=\"com.other.Activity\">" + filter + "</activity>");

        // Reflection lets one theory call six public static methods that share the (path, value)
        // signature, and null works as the target because they are static. With value "42", the
        // qqPay row expects android:scheme "qqPay42", and the row with an empty prefix expects
        // android:host "42".
        typeof(Function).GetMethod(method).Invoke(null, new object[] { path, "42" });

        Assert.Equal(prefix + "42", Select(path, "manifest/application/activity[1]/intent-filter/data").GetAttribute(attribute));
        XmlElement other = Select(path, "manifest/application/activity[2]/intent-filter/data");
        // The second activity keeps its original scheme and its host "old", which shows that the
        // update is limited to the activity with the matching name.
        Assert.Equal(scheme, other.GetAttribute("android:scheme"));
        Assert.Equal("old", other.GetAttribute("android:host"));
    }
}
