using System.Windows.Forms;
using System.IO;
using System.Xml;


namespace TORNEREL
{
    public partial class ClassOptions
    {
        /// <summary>
        /// Loads captions in two passes: the embedded XML resource for the language is parsed
        /// first, then an optional file of the same name under the application's Language folder is
        /// parsed over it.
        /// </summary>
        public void LoadCaptions(LanguageType Language)
        {
            string strXMLName;

            switch (Language)
            {
                case LanguageType.English:
                    strXMLName = "English.xml";
                    break;
                case LanguageType.Spanish:
                    strXMLName = "Spanish.xml";
                    break;
                case LanguageType.French:
                    strXMLName = "French.xml";
                    break;
                // Russian, Simplified, Traditional and any other value map to English.xml, so they
                // also look for Language\English.xml as their override.
                case LanguageType.Russian:
                    strXMLName = "English.xml";
                    break;
                case LanguageType.Simplified:
                    strXMLName = "English.xml";
                    break;
                case LanguageType.Traditional:
                    strXMLName = "English.xml";
                    break;
                default:
                    strXMLName = "English.xml";
                    break;
            }

            // The resource name is built from the file name, e.g. French gives
            // "TORNEREL.Resources.French.xml"; if no such resource exists, the stream is null and
            // the StreamReader constructor throws.
            StreamReader streamOptions = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TORNEREL.Resources." + strXMLName));

            XmlDocument xmlDocOptions = new XmlDocument();
            xmlDocOptions.Load(streamOptions);
            streamOptions.Close();
            ParseCaptionsFromXMLFile(xmlDocOptions);

            //Captions in this XML File can override
            string strAppLanguageFilePath = this.m_strAppPath + "\\Language\\" + strXMLName;

            // With no file here, the embedded captions stay as loaded.
            if (File.Exists(strAppLanguageFilePath))
            {
                FileStream streamLanguageOptions = new System.IO.FileStream(strAppLanguageFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                XmlDocument xmlDocLanguageOptions = new XmlDocument();

                xmlDocLanguageOptions.Load(streamLanguageOptions);

                streamLanguageOptions.Close();

                // This parse runs after the embedded one, so it is the later of the two.
                ParseCaptionsFromXMLFile(xmlDocLanguageOptions);
            }
        }
    }
}
