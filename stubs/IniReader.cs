// Stand-in for Org.Mentalis.Files.IniReader, the INI file class the program was built with,
// which no package registry serves. Only the members that Form1 calls are here; the parsing
// and writing are handed on to the ini-parser-netstandard package.
namespace Org.Mentalis.Files
{
    using System.IO;
    using System.Text;
    using IniParser;
    using IniParser.Model;

    public class IniReader
    {
        private string strFileName;
        private FileIniDataParser parser = new FileIniDataParser();
        // Latin-1 keeps every byte of the office software's ANSI files as it was.
        private Encoding encoding = Encoding.GetEncoding(28591);

        public IniReader(string file)
        {
            strFileName = file;
        }

        /// <summary>
        /// The section that ReadString reads from.
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// Returns the value of key in Section, or "" when the file, the section or the key is missing.
        /// </summary>
        public string ReadString(string key)
        {
            if (!File.Exists(strFileName))
                return string.Empty;

            IniData data = parser.ReadFile(strFileName, encoding);
            if (!data.Sections.ContainsSection(Section) || !data[Section].ContainsKey(key))
                return string.Empty;

            return data[Section][key];
        }

        /// <summary>
        /// Writes key = value in section, creating the file and the section when missing.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            IniData data = File.Exists(strFileName) ? parser.ReadFile(strFileName, encoding) : new IniData();

            if (!data.Sections.ContainsSection(section))
                data.Sections.AddSection(section);
            data[section][key] = value;

            parser.WriteFile(strFileName, data, encoding);
        }
    }
}
