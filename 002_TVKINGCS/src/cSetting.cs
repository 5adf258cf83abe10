/*
 * Stores the downloader settings in public fields and round-trips them through an XML file with
 * XmlSerializer. The constructor fixes the path to TVKINGDAM_CS.xml in the startup folder and
 * changes the process current directory on the way. LoadXml returns a new object, either read from
 * that file or filled with defaults, and SaveXml overwrites the file with this object's fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TVKING_CS
{
    /// <summary>
    /// cSetting の概要の説明です。
    /// </summary>
    public class cSetting
    {
        //次回まで何秒
        public int intNextTime;
        //取得する放送局の数
        public int intNameCount;
        //放送局 "局ID,表示名"
        public string[] strName;
        //ジャンル固定
        public string GENRE;
        //設定ファイル名
        private string sFileName;

        /// <summary>
        /// XmlSerializer writes only public fields and builds objects through this parameterless
        /// constructor. So sFileName is never stored in the file, yet it is set on every
        /// deserialized object.
        /// </summary>
        public cSetting()
        {
            //TVGetから起動されても実行ファイルのフォルダを基準にする
            Directory.SetCurrentDirectory(Application.StartupPath);
            sFileName = Environment.CurrentDirectory;
            sFileName += "\\TVKINGDAM_CS.xml";
        }
        /// <summary>
        /// 設定を設定ファイルに保存する。
        /// </summary>
        public void SaveXml()
        {
            XmlSerializer xs = new XmlSerializer(typeof(cSetting));

            FileStream fs = new FileStream(sFileName, FileMode.Create);

            xs.Serialize(fs, this);
            fs.Close();
        }
        /// <summary>
        /// 設定ファィルを読み込みシリアライズしたオブジェクトを返す。
        /// </summary>
        /// <returns>シリアライズしたオブジェクト</returns>
        public cSetting LoadXml()
        {
            cSetting cSet = new cSetting();
            try
            {
                //設定ファイルを取得
                XmlSerializer s = new XmlSerializer(typeof(cSetting));
                using (FileStream fs = new FileStream(sFileName, FileMode.Open))
                {
                    cSet = (cSetting)s.Deserialize(fs);
                }
            }
            catch
            {
                //既定値
                cSet.intNextTime = 1;
                // Any failure, such as a missing file or malformed XML, skips the assignment
                // above, so the fresh object keeps its place and gets these defaults.
                cSet.strName = new string[] { "500101,CSニュース", "500202,CSスポーツ", "500303,CSシネマ" };
                cSet.intNameCount = cSet.strName.Length;
                cSet.GENRE = "CS";
            }
            return cSet;
        }
    }
}
