/*
 * Keeps the named export profiles of each export as one XML string in the SQLConfig section
 * "Export.Profiles", keyed by export name. Loading parses the children of the root element into
 * ExportProfile objects. Saving loads the whole list, replaces any profile whose name matches
 * without regard to case, rewrites the entire list and applies the change.
 */
using System.Collections.Generic;
using System.Xml;
using Quaretix.InShop.Modules;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
    public class ProfileHelper
    {
        private const string EXPORT_PROFILES = "Export.Profiles";

        public static List<ExportProfile> LoadExportProfiles(string exportName)
        {
            return LoadExportProfiles(InstanceInfo.Infrastructure, exportName);
        }

        public static List<ExportProfile> LoadExportProfiles(DesignerInfrastructure infrastructure, string exportName)
        {
            List<ExportProfile> retVal = new List<ExportProfile>();
            // A missing or empty value yields an empty list, not an error.
            string profiles = infrastructure.SQLConfig.ReadString(EXPORT_PROFILES, exportName);
            if (string.IsNullOrEmpty(profiles))
                return retVal;
            
            XmlDocument XmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while the stored
            // XML is parsed.
            XmlDoc.XmlResolver = null;
            XmlDoc.LoadXml(profiles);
            // The document's first child is taken as the root. This matches what
            // SaveExportProfiles writes, because it emits no XML declaration, and every child of
            // that root becomes a profile.
            foreach (XmlNode node in XmlDoc.ChildNodes[0].ChildNodes)
            {
                ExportProfile profile = new ExportProfile(node);
                retVal.Add(profile);
            }
            return retVal;
        }

        /// <summary>
        /// Reads, edits and rewrites the whole list. A profile with the same name, ignoring case,
        /// is replaced and moves to the end.
        /// </summary>
        public static void SaveExportProfile(ExportProfile profile, string exportName)
        {
            List<ExportProfile> profiles = LoadExportProfiles(exportName);
            // Names are compared without regard to case, and only the first match is removed, so
            // "Main" replaces an existing "MAIN".
            ExportProfile foundProf = profiles.Find(item => string.Compare(item.ProfileName, profile.ProfileName, true) == 0);
            if( foundProf != null)
                profiles.Remove(foundProf);
            profiles.Add(profile);
            SaveExportProfiles(profiles, exportName);
        }

        /// <summary>
        /// Writes an ExportProfiles root with one ExportProfile element per profile, in list order,
        /// each filled by ToXml. ApplyChanges then commits the value.
        /// </summary>
        private static void SaveExportProfiles(List<ExportProfile> profiles, string exportName)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode exportProfiles = doc.CreateElement("ExportProfiles");
            doc.AppendChild(exportProfiles);
            foreach (ExportProfile item in profiles)
            {
                XmlNode profileNode = doc.CreateElement("ExportProfile");
                exportProfiles.AppendChild(profileNode);
                item.ToXml(profileNode);
            }
            InstanceInfo.Infrastructure.SQLConfig.WriteValue(EXPORT_PROFILES, exportName, doc.OuterXml);
            InstanceInfo.Infrastructure.SQLConfig.ApplyChanges();
        }

        /// <summary>
        /// Uses the same case-insensitive comparison as SaveExportProfile, so true means a save
        /// under this name would replace an existing profile.
        /// </summary>
        public static bool CheckExportProfileExists(string profileName, string exportName)
        {
            List<ExportProfile> profiles = LoadExportProfiles(exportName);
            ExportProfile foundProf = profiles.Find(item => string.Compare( item.ProfileName, profileName, true) == 0);
            if (foundProf != null)
                return true;
            return false;
        }
    }
}
