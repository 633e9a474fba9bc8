/*
 * Defines four enums that name the settings a build channel can carry: general build settings,
 * Android-only keys, iOS-only keys, and startup parameters for third-party services. Every member
 * has an explicit integer value and a DescriptionAttribute holding readable text, which often
 * differs from the identifier. Some names, such as ChannelId, appear in more than one enum with
 * different numbers, so each enum has to be read on its own terms.
 */
using System.ComponentModel;

namespace BelviNia.Data
{
    /// <summary>
    /// 通用配置数据 有的项不是必须的
    /// </summary>
    public enum ChannelBaseInfoType
    {
        /// <summary>
        /// 渠道Id
        /// </summary>
        [Description("ChannelId")]
        ChannelId = 0,

        /// <summary>
        /// 渠道中文名
        /// </summary>
        [Description("渠道中文名")]
        ChannelCN = 1,

        /// <summary>
        /// 平台 iOS/Android
        /// </summary>
        [Description("平台")]
        Platform = 2,

        /// <summary>
        /// 游戏产品名
        /// </summary>
        [Description("产品名")]
        ProductName = 3,

        /// <summary>
        /// 包名
        /// </summary>
        [Description("包名")]
        BundleId = 4,

        /// <summary>
        /// 安装包版本号
        /// </summary>
        [Description("版本")]
        BundleVersion = 5,

        /// <summary>
        /// 内部版本号 只针对IOS渠道
        /// </summary>
        [Description("内部版本")]
        ShortBundleVersion = 6,

        /// <summary>
        /// 安装包内部版本号 只针对android渠道
        /// </summary>
        [Description("版本号")]
        BundleVersionCode = 7,

        /// <summary>
        /// Icon文件路径
        /// </summary>
        [Description("Icon图片")]
        Icon = 8,

        /// <summary>
        /// Splash图片路径
        /// </summary>
        [Description("闪屏图片")]
        Splash = 9,

        /// <summary>
        /// 定义宏
        /// </summary>
        [Description("定义")]
        DefineSymbol = 10,

        /// <summary>
        /// Android插件 aar jar
        /// </summary>
        [Description("Android aar")]
        AndroidLib = 11,

        /// <summary>
        /// manifest文件
        /// </summary>
        [Description("Android manifest")]
        MetaDataX = 12,
    }

    /// <summary>
    /// Android-only channel parameters, numbered 0 to 35 without gaps, so a new member would take
    /// 36. Several Description texts, such as the numbered Key1 to Key6 entries, say less than the
    /// member names do, so map a value by its member name rather than its caption.
    /// </summary>
    public enum ChannelAndroidDataType
    {
	    [Description("GDT AppId")]
		GdtAppId = 0,

		[Description("GDT Key1")]
		GdtBannerKey = 1,
		
		[Description("GDT Key2")]
		GdtInsertKey = 2,

		[Description("GDT Key3")]
		GdtIncentInsertKey = 3,
		
		[Description("GDT Key4")]
		GdtNativeKey = 4,

		[Description("GDT Key5")]
		GdtSplashKey = 5,
		
		[Description("GDT Key6")]
		GdtIncentSplashKey = 6,

	    [Description("MeiZu AppId")]
	    MeizuAppId = 7,
	    
	    [Description("MeiZu AppKey")]
	    MeizuAppKey = 8,

	    [Description("Yumi渠道号")]
	    YumiId = 9,

	    [Description("4399Key")]
	    M4399Key = 10,

		[Description("AppName")]
	    AppName = 11,

	    [Description("TjAppKey")]
	    TjAppKey = 12,

		[Description("闪屏时间")]
	    AwakeTime = 13,

	    [Description("Oppo AppId")]
	    OppoAppId = 14,

		[Description("Oppo Key1")]
		OppoBannerKey = 15,

		[Description("Oppo Key2")]
		OppoInsertKey = 16,

	    [Description("Oppo Key")]
	    OppoAppKey = 17,

	    [Description("Oppo Secret")]
	    OppoAppSecret = 18,

		[Description("Lenovo Key1")]
		LenovoBannerKey = 19,

		[Description("Lenovo Key2")]
		LenovoInsertKey = 20,

		[Description("Lenovo Key3")]
		LenovoIncentVideoKey = 21,

		[Description("Vivo AppId")]
		VivoAppId = 22,
		
		[Description("Vivo CpId")]
		VivoCpId = 23,
		
		[Description("Vivo AppKey")]
		VivoAppKey = 24,

		[Description("IAP SharedSecret")]
		IapPayAppId = 25,

		[Description("IAP WaresId")]
		IapPayWaresId = 26,

		[Description("IAP PrivateKey")]
		IapPayPrivateKey = 27,

		[Description("IAP PublicKey")]
		IapPayPublicKey = 28,

		[Description("X7 AppKey")]
		X7AppKey = 29,

		[Description("X7 RSA")]
		X7RSA = 30,

		[Description("Reyun Key")]
		ReyunKey = 31,

		[Description("Vungle AppId")]
		VungleAppId = 32,

		[Description("Vungle PlaceId")]
		VunglePlaceId = 33,

		[Description("LanMei Appid")]
		LanmeiAppId = 34,

		[Description("DTSEA广告位ID")]
		DtseaSlotId = 35,
    }

	/// <summary>
	/// iOS-only parameters; there is a single member at 0, so the next one added would take 1.
	/// </summary>
	public enum ChannelIOSDataType
	{
		[Description("Apple Id")]
		AppleId = 0,
	}

	/// <summary>
	/// 渠道统计服务 也属于平台SDK 但它在初始化时需要给一部分参数
	/// 比如各方SDK也要初始化统计 需要初始化方法传参 
	/// 跟渠道参数一样 各方SDK都需要 可以做成app_conf随包替换
	/// </summary>
	public enum ChannelBaseDataType
	{
		/// <summary>
		/// Values run 0 to 11 without gaps. ChannelId here is 2, while
		/// ChannelBaseInfoType.ChannelId is 0, so the two enums cannot be converted into each other
		/// through their integers.
		/// </summary>
		[Description("友盟AppKey")]
		UMENG_APPKEY = 0,

		[Description("TalkingDataKey")]
		TalkingDataKey = 1,

		[Description("渠道Id")]
		ChannelId = 2,

		[Description("AppLog Key")]
		ApplovinKey = 3,

		[Description("Vungle Key")]
		VungleKey = 4,
		/// <summary>
		/// Key and secret members sit in adjacent pairs (5 and 6, 7 and 8, 9 and 10).
		/// </summary>
		[Description("微信Key")]
		WeixinKey = 5,
		[Description("微信Secret")]
		WeixinSecret = 6,

		[Description("QQ Key")]
		QqKey = 7,
		[Description("QQ Secret")]
		QqSecret = 8,

		[Description("新浪Key")]
		SinaKey = 9,
		[Description("新浪Secret")]
		SinaSecret = 10,

		[Description("分享地址")]
		SharePath = 11,
	}
}
