/*
 * Holds the downloader's settings and loads or saves them as XML named after the class in the
 * program folder. XmlSerializer writes the public fields, and the private file path is not saved.
 * LoadXml returns a new object, so callers must use its result. Callers such as Form1 reassign it.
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
        public int NEXT_TIME;
        //開始
        public int START_DAY;
        //終了
        public int END_DAY;
        //担当地区=東京
        public int AREA;
        //ジャンル固定
        public string GENRE;
        //設定ファイル名
        private string sFileName;

        public cSetting()
        {
            // XmlSerializer also runs this constructor while deserializing, so every load, not
            // just construction by callers, sets the process current directory to the program
            // folder.
            Directory.SetCurrentDirectory(Application.StartupPath);
            sFileName = Environment.CurrentDirectory;
            sFileName += "\\TVKINGDAM_DIGITAL.xml";
        }
        /// <summary>
        /// 設定を設定ファイルに保存する。
        /// </summary>
        public void SaveXml()
        {
            XmlSerializer xs = new XmlSerializer(typeof(cSetting));
            
            // FileMode.Create replaces any existing settings file.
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
                    // A field missing from the file keeps its default, 0 for the numbers and null
                    // for GENRE.
                    cSet = (cSetting)s.Deserialize(fs);
                }
            }
            catch
            {
                // A missing or unreadable file falls back to a 1-second pause, days 1 to 2, area
                // 23 and the fixed genre text.
                cSet.NEXT_TIME = 1;
                cSet.START_DAY = 1;
                cSet.END_DAY = 2;
                cSet.AREA = 23;
                cSet.GENRE = "地上波デジタル";
            }
            return cSet;
        }
    }
}
