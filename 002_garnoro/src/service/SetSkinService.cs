/*
 * Applies an IrisSkin skin file from the Skins folder under the application directory. One
 * SkinEngine is kept in a static field and created by the first constructor call, so every
 * instance shares it. InitSkin loads the file named in config, falling back to the first file in
 * the folder, and SetSkin switches to a named file and saves that name to config only when the
 * file exists.
 */
using CommonUtil;
using garnoro.common;
using Sunisoft.IrisSkin;
using System;
using System.IO;

namespace garnoro.service
{
	/// <summary>
	/// 皮肤服务
	/// </summary>
	public class SetSkinService
	{
		/// <summary>
		/// 皮肤引擎
		/// </summary>
		static SkinEngine skinEngine = null;
		/// <summary>
		/// 皮肤目录
		/// </summary>
		static string skinPath = AppConfig.CurrentDomainDirectory + "/Skins";

		/// <summary>
		/// 构造函数
		/// </summary>
		public SetSkinService()
		{
			#region 皮肤
			// Later instances reuse the engine made by the first one, so skin changes from any
			// instance affect the same engine.
			if (skinEngine == null)
			{
				skinEngine = new SkinEngine();
			}
			#endregion
		}

		/// <summary>
		/// 初始化皮肤
		/// </summary>
		public void InitSkin()
		{
			try
			{
				if (Directory.Exists(skinPath))
				{
					//用户设置得皮肤名称
					string skinName = AppConfig.GetConfig("AppConfig", "Basic", "SkinName");
					//皮肤文件
					string skinFile = skinPath + "/" + skinName;
					//存在则用，不存在则默认用设置目录下的第一个；如果目录下没有文件，则无皮
					if (File.Exists(skinFile))
					{
						//用目录里存在的皮
						skinEngine.SkinFile = skinFile;
					}
					else
					{
						// Reached when the configured file is missing or the name is empty; the
						// first file from GetFiles is used, and an empty folder leaves no skin
						// applied.
						DirectoryInfo root = new DirectoryInfo(skinPath);
						FileInfo[] files = root.GetFiles();
						if (files != null && files.Length > 0)
						{
							skinEngine.SkinFile = files[0].FullName;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("初始化皮肤失败，" + ex?.ToString());
			}
		}

		/// <summary>
		/// 设置皮肤
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="msg"></param>
		/// <returns></returns>
		public bool SetSkin(string fileName, out string msg)
		{
			//准备返回变量
			msg = "";

			try
			{
				//皮肤文件地址
				string skinFile = skinPath + "/" + fileName;
				//是否存在
				if (File.Exists(skinFile))
				{
					//进行切换
					skinEngine.SkinFile = skinFile;
					//写配置
					AppConfig.AllowChangeConfig = true;
					// Config writes are enabled only around this save and switched off again right
					// after.
					AppConfig.SaveConfig("AppConfig", "Basic", "SkinName", fileName);
					AppConfig.AllowChangeConfig = false;
					//返回成功
					return true;
				}
				else
				{
					msg = "当前软件皮肤不存在！";
				}
			}
			catch (Exception ex)
			{
				msg = "设置皮肤失败，" + ex.Message;
				Log.WriteLog("设置皮肤失败，" + ex?.ToString());
			}
			// Reached when the file is missing or an exception occurred; msg then holds the
			// reason.
			return false;
		}
	}
}
