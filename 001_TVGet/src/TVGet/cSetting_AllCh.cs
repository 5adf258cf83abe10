/*
 * Holds a list of channel names and saves it to, or loads it from, TVGet_AllCh.xml in the
 * application's startup folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.IO;

using TVGet.Form.Class;

namespace TVGet
{
	/// <summary>
	/// cSetting_AllCh の概要の説明です。
	/// </summary>
	public class cSetting_AllCh
	{
		public ArrayList strViewChannelName = new ArrayList();
		private static string sFileName;

		public cSetting_AllCh()
		{
			// Each construction, including the one XmlSerializer makes while loading, changes the
			// process-wide current directory.
			Directory.SetCurrentDirectory( Application.StartupPath );
			sFileName = Environment.CurrentDirectory;
			sFileName += "\\TVGet_AllCh.xml";
		}

		public void SaveXml()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(cSetting_AllCh));
			FileStream fs = new FileStream(sFileName, FileMode.Create);
			serializer.Serialize(fs, this);
			fs.Close();
		}
		/// <summary>
		/// Returns a new instance rather than filling this one; any failure, such as a missing
		/// file, yields an empty list.
		/// </summary>
		public cSetting_AllCh LoadXml()
		{
			cSetting_AllCh data = new cSetting_AllCh();
			try {
				XmlSerializer serializer = new XmlSerializer(typeof(cSetting_AllCh));
				using (FileStream fs = new FileStream(sFileName, FileMode.Open)) {
					data = (cSetting_AllCh)serializer.Deserialize(fs);
				}
			} catch {
			}
			return data;
		}
		public void DelAllChName( string strChName )
		{
			strViewChannelName.Remove( strChName );
		}
		public void SetAllChName( string strChName )
		{
			// SetAllChName skips a name already in the list.
			if( ! strViewChannelName.Contains( strChName ) ) {
				strViewChannelName.Add( strChName );
			}
		}
		public int GetAllChCount()
		{
			return strViewChannelName.Count;
		}
		public string GetAllChName( int intPos )
		{
			return (string)strViewChannelName[ intPos ];
		}

	}
}
