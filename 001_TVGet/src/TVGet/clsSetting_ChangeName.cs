/*
 * Keeps a table that maps a full station name to a converted entry, stored through XmlSerializer
 * in TVGet_ChangeName.xml beside the executable. strAllChName and strChangeName are parallel
 * lists, so every add or remove touches both at the same index. strChangeName_Name holds field 0
 * of each entry and is rebuilt by Develop_ChangeName after each change. Lookups by full name add
 * missing names as a side effect, and nothing reaches the file until SaveXml.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace TVGet
{
	/// <summary>
	/// 名称変換内容
	/// </summary>
	public class clsSetting_ChangeName
	{
        /// <summary>
        /// Static, so the path set by the most recent constructor is shared by all instances.
        /// </summary>
        private static string sFileName;
        public ArrayList strAllChName = new ArrayList();        //放送局名(地域名フル)
        public ArrayList strChangeName = new ArrayList();       //変更後の放送局名,放送局ブランド,放送局ロゴURL(大),(小)
        /// <summary>
        /// Private, so XmlSerializer neither writes nor reads it; after LoadXml it stays empty
        /// until Develop_ChangeName runs, and GetChangeURL and ChangeName_Find index into it.
        /// </summary>
        private ArrayList strChangeName_Name = new ArrayList(); //変更後の放送局名サーチ用

        public clsSetting_ChangeName()
        {
            // Changes the process's current directory on every construction, including the ones
            // made inside LoadXml and by the deserializer.
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
            sFileName = System.Environment.CurrentDirectory;
            sFileName += "\\TVGet_ChangeName.xml";
        }

        /// <summary>
        /// XMLファイルを保存
        /// </summary>
        public void SaveXml()
        {
            System.Xml.Serialization.XmlSerializer serializer = 
                new System.Xml.Serialization.XmlSerializer(typeof(clsSetting_ChangeName));  
            System.IO.FileStream fs = 
                new System.IO.FileStream(sFileName, System.IO.FileMode.Create);                    
            // FileMode.Create replaces any existing file, and only public members such as the two
            // public lists are written.
            serializer.Serialize(fs, this); 
            fs.Close();
        }

        /// <summary>
        /// XMLファイルを読み込む
        /// </summary>
        /// <returns>clsSetting_ChangeName</returns>
        public clsSetting_ChangeName LoadXml()
        {
            // Any failure, such as a missing file or unreadable XML, is swallowed and this empty
            // instance is returned. The instance LoadXml is called on is never changed, so callers
            // must use the result.
            clsSetting_ChangeName clsChangeName = new clsSetting_ChangeName();

            try
            {
                System.Xml.Serialization.XmlSerializer serializer =
                    new XmlSerializer(typeof(clsSetting_ChangeName));
                using (System.IO.FileStream fs =
                    new FileStream(sFileName, FileMode.Open))
                {
                    clsChangeName = (clsSetting_ChangeName)serializer.Deserialize(fs);
                }
            }
            catch
            {
            }

            return clsChangeName;
        }

        /// <summary>
        /// データ削除
        /// </summary>
        /// <param name="strAllName">サーチワード</param>
        public void DelChangeName(string strAllName)
        {
            int p = strAllChName.IndexOf(strAllName);

            if (p >= 0)
            {
                strAllChName.RemoveAt(p);
                strChangeName.RemoveAt(p);
                Develop_ChangeName();
            }

        }


        /// <summary>
        /// データ変更
        /// </summary>
        /// <param name="strAllName">サーチワード</param>
        /// <param name="strChName">ワード反映</param>
        public void SetChangeName(string strAllName,string strChName)
        {
            int intPos = strAllChName.IndexOf(strAllName);

            if (intPos == -1)
            {
                strAllChName.Add(strAllName);
                strChangeName.Add(strChName);

            }
            else
            {
                strChangeName[intPos] = strChName;

            }
            Develop_ChangeName();
        }

        /// <summary>
        /// 放送局名取得
        /// </summary>
        /// <param name="strAllName">サーチワード</param>
        /// <param name="strChName">ワード反映(登録できるようにする)</param>
        public string GetChangeName(string strAllName, string strChName)
        {
            int intPos = strAllChName.IndexOf(strAllName);

            if (intPos == -1)
            {
                strAllChName.Add(strAllName);
                strChangeName.Add(strChName);
                Develop_ChangeName();

                return strChName;
            }
            else
            {
                return (string)strChangeName[intPos];
            }
        }

        /// <summary>
        /// 放送局の数を返す
        /// </summary>
        /// <returns>int</returns>
        public int GetAllChNameCount()
        {
            return strAllChName.Count;
        }


        /// <summary>
		/// 放送局名登録情報取得
		/// </summary>
		/// <param name="strAllName">全局名</param>
		/// <returns>string[]</returns>
		public string[] GetChangeName_All(string strAllName)
        {
            string[] strChName;
            int intPos = strAllChName.IndexOf(strAllName);

            if (intPos == -1)
            {
                strAllChName.Add(strAllName);
                // A new name gets "name,,," which splits into four fields: the name itself and
                // three empty ones.
                strChangeName.Add(strAllName + ",,,");
                Develop_ChangeName();
                intPos = strChangeName.Count - 1;
            }

            char[] strToken = { ',' };
            // Splitting with a limit of 4 leaves any further commas inside the last field; an
            // entry with three fields, such as "A,B,C", is padded to four with an empty string.
            strChName = strChangeName[intPos].ToString().Split(strToken,4);

            if (strChName.Length < 4)
            {
                strChName = new string[] { strChName[0], strChName[1], strChName[2], "" };
            }

            return strChName;

        }

        /// <summary>
        /// ロゴURL取得
        /// </summary>
        /// <param name="strChName">変換後の局名</param>
        /// <returns>string</returns>
        public string GetChangeURL(string strChName)
        {
            char[] strToken = { ',' };

            string strTemp;
            int intPos = strChangeName_Name.IndexOf(strChName);

            if (intPos == -1)
            {
                return "";
            }
            else
            {
                // intPos comes from strChangeName_Name, so that list must be in step with
                // strChangeName. Field 3 is returned, e.g. "Name,Brand,Large,Small" gives "Small",
                // and "" when it is absent.
                string[] strWord = strChangeName[intPos].ToString().Split(strToken,4);

                try
                {
                    strTemp = strWord[3];
                }
                catch
                {
                    strTemp = "";
                }
                return strTemp;
            }
        }

        /// <summary>
        /// サーチワードを作る
        /// </summary>
        public void Develop_ChangeName()
        {
            char[] strToken = { ',' };

            strChangeName_Name.Clear();
            for (int l = 0; l < strChangeName.Count; l++)
            {
                string[] strWord = strChangeName[l].ToString().Split(strToken,4);
                strChangeName_Name.Add(strWord[0]);
            }
        }

        /// <summary>
        /// 放送局名検索
        /// </summary>
        /// <param name="strChName">放送局名</param>
        /// <returns>strings</returns>
        public string ChangeName_Find(string strChName)
        {
            for (int l = 0; l < strChangeName.Count; l++)
            {
                // Returns the first entry whose converted name appears anywhere in strChName, so
                // list order decides between overlapping names; an empty converted name matches
                // any input.
                if (strChName.IndexOf((string)strChangeName_Name[l]) != -1)
                {
                    return strChangeName[l].ToString();
                }
            }
            return null;
        }
    }

}
