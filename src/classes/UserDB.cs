/*
 * Keeps a small record as XML at a file path. Load reads the record back, or starts a blank one if
 * reading fails, and it remembers the path. Save stamps the time, increases eon and overwrites
 * that file.
 */
using System.Xml.Serialization;
using System.IO;


namespace SudokuGenerator.classes
{
    public class UserDB
    {
        public int A;
        public string Z;
        public System.DateTime LastSaved;
        public int eon;
        /// <summary>
        /// Private, so XmlSerializer leaves it out; only Load sets it, and Save needs it.
        /// </summary>
        private string dbpath;

        public static UserDB Load(string path)
        {

            UserDB db;
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(UserDB));
                using (StreamReader rdr = File.OpenText(path))
                    db = (UserDB)s.Deserialize(rdr);
            }
            catch
            {
                // A missing, unreadable or malformed file gives default fields: A=0, Z=null,
                // eon=0.
                db = new UserDB();
            }
            db.dbpath = path;
            return db;
        }



        public void Save()
        {
            LastSaved = System.DateTime.Now;

            eon = eon + 1;
            XmlSerializer serializer = new XmlSerializer(typeof(UserDB));
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // The empty prefix mapping stops the xsi and xsd namespace attributes from being
            // written on the root element.
            ns.Add("", "");
            StreamWriter wtr = File.CreateText(dbpath);
            serializer.Serialize(wtr, this, ns);

            wtr.Close();
        }
    }
}
