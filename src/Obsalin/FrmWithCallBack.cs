/*
 * Persists a form's Session and Result as XML files in the working directory. SaveSession always
 * writes Session.xml and also writes Result.xml unless onlySetting is true. Save serializes with
 * an XmlSerializer built for the static type T. Session, Result and CT are the serialized data
 * shapes and the shared Start/Stop captions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obsalin
{
    public class FrmWithCallBack : Form
    {
        public Session Session = new Session();
        public Result Result = new Result();

        // Save the session and, unless onlySetting, the results
        public void SaveSession(bool onlySetting)
        {
            Save("Session.xml", Session);
            if (!onlySetting) Save("Result.xml", Result);
        }

        static void Save<T>(string file, T data)
        {
            // File.Create overwrites any existing file, so each save replaces the previous
            // contents, and the using block closes the stream even if serialization throws.
            using (var stream = File.Create(file)) new XmlSerializer(typeof(T)).Serialize(stream, data);
        }
    }

    public class Session
    {
        public string LastProcess { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; } = new AppSettings();
        public DateTime LastUpdate { get; set; }
        public List<string> Urls { get; set; }
    }

    public class Result
    {
        public List<string[]> Datas { get; set; } = new List<string[]>();
    }

    public class CT
    {
        public static CT Current { get; set; } = new CT();
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
    }
}
