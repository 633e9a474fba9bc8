/*
 * Static helpers for preparing a build: deleting and copying folders and files, and editing an
 * Android manifest XML in place. Read-only flags are cleared before deletion, and version-control
 * folders are either skipped or removed. Each manifest method loads the file with XmlDocument,
 * rewrites the matching attributes and saves to the same path; it does nothing if the file is
 * absent. CreateFile appends one line per call, and LoadFile reads every line back as an
 * ArrayList.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml;
public class Function
{
	/// <summary>
	/// Deletes the contents of dir depth first but keeps dir itself. The svn check tests the full
	/// entry path, and its return ends the whole call instead of skipping one entry, so entries not
	/// yet visited remain. If dir's own path contains svn, nothing is deleted.
	/// </summary>
	public static void DeleteFolder(string dir)  
	{
		foreach(string d in Directory.GetFileSystemEntries(dir))  
		{  
			if(File.Exists(d))  
			{  
				//直接当文件删除  
				if(d.Contains("svn"))
				{
					return;
				}
				FileInfo fileInfo = new FileInfo(d);  
				// Attributes print as a flag list such as "ReadOnly, Archive", so the text search
				// finds ReadOnly among other flags; File.Delete would throw on a read-only file.
				if(fileInfo.Attributes.ToString().IndexOf("ReadOnly")!=-1)
					fileInfo.Attributes = FileAttributes.Normal;  
				File.Delete(d);  
			}  
			else  
			{  
				if(d.Contains("svn"))
				{
					return;
				}
				DirectoryInfo d1 = new DirectoryInfo(d);  
				// Empty subfolders skip the recursion. Directory.Delete here is not recursive and
				// needs an empty folder, so if the recursive call stopped early at an svn entry,
				// this delete throws.
				if(d1.GetFileSystemInfos().Length != 0)  
				{  
					DeleteFolder(d1.FullName);////递归删除子文件夹  
				}  
				Directory.Delete(d);   
			}  
		}  
	}

	/// <summary>
	/// Logs the path, clears a read-only flag the same way DeleteFolder does, then deletes; a
	/// missing file is only logged.
	/// </summary>
	public static void DeleteFile(string fileNameDir)
	{
		Debug.Log(fileNameDir);
		if(File.Exists(fileNameDir))
		{
			Debug.Log("DeleteFile");
			FileInfo fileInfo = new FileInfo(fileNameDir);  
			if(fileInfo.Attributes.ToString().IndexOf("ReadOnly")!=-1)
				fileInfo.Attributes = FileAttributes.Normal;  
			File.Delete(fileNameDir);
		}
	}

	/// <summary>
	/// Walks every subfolder of path depth first and removes, with all contents, any whose path
	/// ends in .svn. Recursion runs before the check, so a .svn folder's own subfolders are visited
	/// first. Path itself is never removed.
	/// </summary>
	public static void FindAllSVNFolder(string path)
	{
		string[] dirs = Directory.GetDirectories(path);    
		for(int i = 0; i < dirs.Length; i++)    
		{    
			string dir = dirs[i];    
			FindAllSVNFolder(dir);    
			
			if(dir.EndsWith(".svn"))   
			{  
				DirectoryInfo di = new DirectoryInfo(dir);    
				di.Attributes = FileAttributes.Normal;    
				
				Directory.Delete(dir,true);   
				Debug.Log(dir);    
			}    
		}  
	}

	/// <summary>
	/// Mirrors sourcePath into destinationPath, creating folders as it goes: a/x.txt and
	/// a/sub/y.txt copied to b give b/x.txt and b/sub/y.txt. File.Copy is called without overwrite,
	/// so a file already at the destination makes it throw and leaves the copy half done.
	/// </summary>
	public static void CopyDirectory(string sourcePath, string destinationPath)
	{
		DirectoryInfo info = new DirectoryInfo(sourcePath);
		Directory.CreateDirectory(destinationPath);
		foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
		{
			string destName = Path.Combine(destinationPath, fsi.Name);
			
			if (fsi is System.IO.FileInfo)       //如果是文件，复制文件
				File.Copy(fsi.FullName, destName);
			else                                 //如果是文件夹，新建文件夹，递归
			{
				Directory.CreateDirectory(destName);
				CopyDirectory(fsi.FullName, destName);
			}
		}
	}

	/// <summary>
	/// Any failure is logged and swallowed, so the caller gets no sign the move did not happen.
	/// </summary>
	public static void RenameDirectory(string sourcePath, string newPath)
	{
		try
		{
			Directory.Move(sourcePath,newPath);
		} catch(System.Exception e) 
		{
			Debug.Log(e.Message);
		}
	}

	public static void CopyFile(string sourcePath, string destinationPath)
	{
		if(File.Exists(sourcePath))
		{
			File.Copy(sourcePath,destinationPath);
		}
	}

	/// <summary>
	/// Sets android:value on every meta-data element whose android:name equals searchName exactly.
	/// If none match, the file is still saved back.
	/// </summary>
	public static void UpdateXMLMetaData(string xmlPath,string searchName,string changeValue)
	{
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			foreach (XmlElement xe in xmlDoc.GetElementsByTagName("meta-data"))
			{
				if(xe.GetAttribute("android:name") == searchName)
				{
					xe.SetAttribute("android:value",changeValue);
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateXMLPackageName(string xmlPath,string packageName)
	{
		// The constant is the literal text ${PACKAGE_NAME}. Each pass below replaces every
		// occurrence inside one attribute: a scheme of ${PACKAGE_NAME}.share with packageName
		// com.a.b becomes com.a.b.share. Missing attributes read as empty strings and stay
		// untouched.
		const string REPLACE_NAME = "$"+"{PACKAGE_NAME}";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);

			foreach (XmlElement xe in xmlDoc.GetElementsByTagName("data"))
			{
				string strScheme = xe.GetAttribute("android:scheme");
				if(strScheme.Contains(REPLACE_NAME))
				{
					xe.SetAttribute("android:scheme",strScheme.Replace(REPLACE_NAME,packageName));
				}
			}

			foreach (XmlElement xe in xmlDoc.GetElementsByTagName("data"))
			{
				string strHost = xe.GetAttribute("android:host");
				if(strHost.Contains(REPLACE_NAME))
				{
					xe.SetAttribute("android:host",strHost.Replace(REPLACE_NAME,packageName));
				}
			}

			foreach (XmlElement xe in xmlDoc.GetElementsByTagName("provider"))
			{
				string strAuthorities = xe.GetAttribute("android:authorities");
				if(strAuthorities.Contains(REPLACE_NAME))
				{
					xe.SetAttribute("android:authorities",strAuthorities.Replace(REPLACE_NAME,packageName));
				}
			}

			foreach (XmlElement xe in xmlDoc.GetElementsByTagName("activity"))
			{
				string strTaskAffinity = xe.GetAttribute("android:taskAffinity");
				if(strTaskAffinity.Contains(REPLACE_NAME))
				{
					xe.SetAttribute("android:taskAffinity",strTaskAffinity.Replace(REPLACE_NAME,packageName));
				}

				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(REPLACE_NAME))
				{
					xe.SetAttribute("android:name",strName.Replace(REPLACE_NAME,packageName));
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	//更新友盟key到manifest, <key android:scheme="tencent${UMENG_QQ_KEY}"/>
	public static void UpdateUmengShareQQKey(string xmlPath,string qqKey)
	{
		// Only activities directly under manifest/application whose name contains this text are
		// touched. In their first intent-filter, each child whose scheme contains the prefix gets
		// its whole scheme rewritten: prefix plus 123, with key 456, becomes prefix plus 456. The
		// methods below follow the same pattern with other names and prefixes.
		const string ACTIVITY_NAME = "com.umeng.qq.tencent.AuthActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("tencent"))
						{
							xe2.SetAttribute("android:scheme","tencent" + qqKey);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateCcpayGameId(string xmlPath,string gameId)
	{
		const string ACTIVITY_NAME = "com.lion.ccpay.app.user.QQPayActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("qqPay"))
						{
							xe2.SetAttribute("android:scheme","qqPay" + gameId);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateYYBQQPayId(string xmlPath,string qqId)
	{
		const string ACTIVITY_NAME = "com.tencent.tauth.AuthActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("tencent"))
						{
							xe2.SetAttribute("android:scheme","tencent" + qqId);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateYYBWeixinPayId(string xmlPath,string weixinId)
	{
		const string ACTIVITY_NAME = ".wxapi.YYBWXEntryActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("wx"))
						{
							xe2.SetAttribute("android:scheme","wx" + weixinId);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateQihooAppKey(string xmlPath,string appKey)
	{
		const string ACTIVITY_NAME = "com.qihoo.gamecenter.sdk.activity.QhDeepLinkActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("qihoosdkgame"))
						{
							// Unlike the other methods, this one keeps the scheme and writes the
							// key into android:host of the matching child.
							xe2.SetAttribute("android:host",appKey);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	public static void UpdateDownjoyAppId(string xmlPath,string appId)
	{
		const string ACTIVITY_NAME = "com.downjoy.activity.SdkActivity";
		if(File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlPath);
			
			XmlNodeList nodeList = xmlDoc.SelectNodes("manifest/application/activity");
			foreach (XmlElement xe in nodeList)
			{
				string strName = xe.GetAttribute("android:name");
				if(strName.Contains(ACTIVITY_NAME))
				{
					XmlNode node = xe.SelectSingleNode("intent-filter");
					foreach (XmlElement xe2 in node.ChildNodes)
					{
						string key = xe2.GetAttribute("android:scheme");
						if(key.Contains("dcnspsdk"))
						{
							xe2.SetAttribute("android:scheme","dcnspsdk" + appId);
						}
					}
				}
			}
			xmlDoc.Save(xmlPath);
		}
	}

	//读取导出信息
	public static ArrayList LoadFile(string path, string name)
	{ 
		
		StreamReader sr = null;
		try{ 
			// The file path is path and name joined with a double slash. On any open failure the
			// error is logged and null is returned, so callers must check for null rather than an
			// empty list.
			sr = File.OpenText(path + "//" + name); 
		} 
		catch(System.Exception e)
		{ 
			Debug.LogError(e.Message);
			return null; 
		} 
		string line; 
		
		ArrayList infoArray = new ArrayList ();
		while ((line=sr.ReadLine())!= null)
		{ 
			infoArray.Add(line);
		} 
		sr.Close(); 
		sr.Dispose(); 
		return infoArray; 
	}

	//创建导出文件
	public static void  CreateFile (string path, string name, string info)
	{ 
		//文件流信息 
		StreamWriter sw; 
		// Creates the file when absent and otherwise appends, so each call adds one line and keeps
		// earlier ones: writing a and then b makes LoadFile return a, b.
		FileInfo t = new FileInfo(path + "//" + name); 
		if(!t.Exists)
		{ 
			//如果此文件不存在则创建 
			sw = t.CreateText(); 
		} 
		else
		{ 
			//如果此文件存在则打开 
			sw = t.AppendText(); 
		} 
		//以行的形式写入信息 
		sw.WriteLine(info); 
		//关闭流 
		sw.Close(); 
		//销毁流 
		sw.Dispose(); 
	} 
}
