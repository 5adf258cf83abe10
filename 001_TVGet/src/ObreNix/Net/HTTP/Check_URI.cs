/*
 * Parses a request path into a mode, an id, an import value, a start time and a file name, which
 * callers read back through the properties. The constructor sets defaults, including a start time
 * taken from the settings, and then removes every slash. A path containing "?" takes its mode from
 * the text before it and reads comma-separated key=value pairs after it. A path with no "?" that
 * contains ".jpg" becomes "File" mode, with the path as the name.
 */
using System;
using System.Net.Sockets;
using System.IO;
using XmlSettings;

namespace ObreNix.Net.HTTP
{
    class Check_URI
    {
        string _mode;
        int _id;
        int _import;
        DateTime _startTime;
        string _name;

        void Get_Parameter(string words)
        {
            string[] temp;
            // Pairs without '=' are skipped, and unknown keys are ignored, so those fields keep
            // their defaults.
            string[] eles = words.Split(',');
            foreach (string ele in eles)
            {
                temp = ele.Split('=');
                if (temp.Length > 1)
                {
                    try
                    {
                        switch (temp[0])
                        {
                            case "id":
                                // A non-numeric value sets 0 instead of keeping the constructor's
                                // default.
                                try { _id = Convert.ToInt32(temp[1]); }
                                catch { _id = 0; }
                                break;
                            case "import":
                                try { _import = Convert.ToInt32(temp[1]); }
                                catch { _import = 0; }
                                break;
                            
				case "date": 
                                // The value is read as year, month, day, hour and minute digits,
                                // needing at least 12 characters; a short or invalid value falls
                                // back to 05:00 today.
                                try { _startTime = Convert.ToDateTime(temp[1].Substring(0, 4) + "/" + temp[1].Substring(4, 2) + "/" + temp[1].Substring(6, 2) +
                                    " " + temp[1].Substring(8, 2) + ":" + temp[1].Substring(10, 2)); }
                                catch { _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd 05:00")); }
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        public Check_URI(string w, XmlSettings.XML_Control xml)
        {
            _id = 0;
            // The default is 9, but an "import" value that fails to parse sets 0.
            _import = 9;
            _name = "";
            _mode = "Program";
            // With hour 5 at 03:00, today 05:00 is still ahead, so the start moves back to
            // yesterday 05:00, the most recent past occurrence.
            if (xml.Program_PrintStart_Time == 0)
            {
                _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd " + xml.Program_PrintStartTime_Hour + ":00"));
                if (DateTime.Now.CompareTo(_startTime) < 0)
                {
                    _startTime = _startTime.AddDays(-1);
                }
            }
            else
            {
                // The current time is truncated to the start of the hour.
                _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:00"));
            }
            // All slashes are removed, not just the leading one, so "a/b?x" is read as "ab?x".
            string path = w.Replace("/", "");
            int n = path.IndexOf("?");
            if (n > -1)
            {
                // Any further '?' creates extra elements, which are ignored.
                string[] eles = path.Split('?');
                if (eles.Length > 0)
                {
                    if (eles[0] != "iepg.tvpi")
                    {
                        _mode = eles[0];
                    }
                    else
                    {
                        _mode = "iEPG";
                    }
                    if (eles.Length > 1)
                    {
                        this.Get_Parameter(eles[1]);
                    }
                }
            }
            else if (path.IndexOf(".jpg") > -1)
            {
                _mode = "File";
                _name = path;
            }
        }

        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        public int IMPORT
        {
            get { return _import; }
            set { _import = value; }
        }
    }
}
