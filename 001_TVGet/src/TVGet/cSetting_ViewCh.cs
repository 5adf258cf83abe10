/*
 * Holds a list of channel name strings and saves or loads it as TVGet_ViewCh.xml in the
 * application's startup folder through XmlSerializer. The constructor builds the file path into a
 * static field shared by all instances. LoadXml returns a separate instance instead of filling the
 * one it is called on. If loading fails for any reason, such as a missing or malformed file, it
 * returns an empty instance.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace TVGet
{
	/// <summary>
	/// cSetting_ViewCh の概要の説明です。
	/// </summary>
	public class cSetting_ViewCh
	{
		static string sFileName;						// 視聴チャンネル保存ファイル名
		/// <summary>
		/// Public so that XmlSerializer writes and reads it; this list is the only data that is
		/// persisted.
		/// </summary>
		public System.Collections.ArrayList strViewChannelName = new System.Collections.ArrayList();	// 視聴チャンネル

		public cSetting_ViewCh()
		{
			// Changes the current directory for the whole process, so that the path below points
			// beside the executable.
			System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
			sFileName=System.Environment.CurrentDirectory;
			sFileName=sFileName + @"\" + "TVGet_ViewCh.xml";
		}

		public void SaveXml()
		{
			System.Xml.Serialization.XmlSerializer xs= new XmlSerializer(typeof(cSetting_ViewCh));
			// FileMode.Create replaces any existing file with the new contents.
			FileStream fs = new System.IO.FileStream(sFileName,FileMode.Create);
			xs.Serialize(fs,this);
			fs.Close();
		}

		public cSetting_ViewCh LoadXml()
		{
			// Stays the result if opening or deserializing throws, because the empty catch
			// swallows the error.
			cSetting_ViewCh csvc = new cSetting_ViewCh();

			try
			{
				XmlSerializer ds= new XmlSerializer(typeof(cSetting_ViewCh));

				using(FileStream fs = new System.IO.FileStream(sFileName,FileMode.Open))
				{
					csvc=(cSetting_ViewCh)ds.Deserialize(fs);
				}
			}
			catch{}
			return csvc;
		}

		/// <summary>
		/// リスト情報取得
		/// </summary>
		/// <returns></returns>
		public string[] GetViewChannelName()
		{
			return (string[])strViewChannelName.ToArray(typeof(string));
		}

		/// <summary>
		/// 視聴チャンネル数
		/// </summary>
		public int GetViewChannelCount
		{
			get{return strViewChannelName.Count;}
		}

		/// <summary>
		/// リスト情報設定
		/// </summary>
		/// <param name="strSetData"></param>
		public void SetViewChannelName(string[] strSetData)
		{
			// A null array throws here, before Clear, so the existing list is left unchanged.
			int i = strSetData.Length;

			strViewChannelName.Clear();
			for(int j=0;j<i;j++)
			{
				strViewChannelName.Add(strSetData[j]);
			}
		}

	}
}
