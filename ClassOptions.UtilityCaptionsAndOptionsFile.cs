/*
 * Holds user-visible caption strings for utility screens as read/write properties, and stores the
 * options as a raw byte file named Options.txt under the folder held in m_strAppPath. Every
 * caption property passes values straight to and from its own m_ backing field, with no checks or
 * defaults in this part of the class. ReadOptionsFromDisk returns the file's bytes, or null. When
 * the file is missing, it first writes the bytes from ToBytes() so that a later read finds a file.
 * SaveOptionsToDisk writes a whole byte array. Only after a successful write does it ask
 * CVM.DetectCVMs, when present, to rebuild its response packet.
 */
namespace TORNEREL {
    public partial class ClassOptions {

        /// <summary>
        /// Each caption property is a plain pass-through: the setter stores any value, including
        /// null or an empty string, and the getter returns exactly what was last stored in the
        /// matching field.
        /// </summary>
        public string Caption_Utility_RecipeOpen {
            get { return m_Caption_Utility_RecipeOpen; }
            set { m_Caption_Utility_RecipeOpen = value; }
        }

        public string Caption_Utility_RecipeSaveAs {
            get { return m_Caption_Utility_RecipeSaveAs; }
            set { m_Caption_Utility_RecipeSaveAs = value; }
        }

        public string Caption_Utility_RecipeCard {
            get { return m_Caption_Utility_RecipeCard; }
            set { m_Caption_Utility_RecipeCard = value; }
        }

        public string Caption_Utility_RecipeIngred {
            get { return m_Caption_Utility_RecipeIngred; }
            set { m_Caption_Utility_RecipeIngred = value; }
        }

        public string Caption_Utility_RecipeInstr {
            get { return m_Caption_Utility_RecipeInstr; }
            set { m_Caption_Utility_RecipeInstr = value; }
        }

        public string Caption_Utility_RecipeInsert {
            get { return m_Caption_Utility_RecipeInsert; }
            set { m_Caption_Utility_RecipeInsert = value; }
        }

        public string Caption_Utility_RecipeRightClick {
            get { return m_Caption_Utility_RecipeRightClick; }
            set { m_Caption_Utility_RecipeRightClick = value; }
        }

        public string Caption_Utility_Help {
            get { return m_Caption_Utility_Help; }
            set { m_Caption_Utility_Help = value; }
        }

        public string Caption_Utility_About {
            get { return m_Caption_Utility_About; }
            set { m_Caption_Utility_About = value; }
        }

        public string Caption_Utility_MyIP {
            get { return m_Caption_Utility_MyIP; }
            set { m_Caption_Utility_MyIP = value; }
        }

        public string Caption_Utility_Devices {
            get { return m_Caption_Utility_Devices; }
            set { m_Caption_Utility_Devices = value; }
        }

        public string Caption_Utility_Status {
            get { return m_Caption_Utility_Status; }
            set { m_Caption_Utility_Status = value; }
        }

        public string Caption_Utility_Connected {
            get { return m_Caption_Utility_Connected; }
            set { m_Caption_Utility_Connected = value; }
        }

        public string Caption_Utility_OffLine {
            get { return m_Caption_Utility_OffLine; }
            set { m_Caption_Utility_OffLine = value; }
        }

        public string Caption_Utility_Sending {
            get { return m_Caption_Utility_Sending; }
            set { m_Caption_Utility_Sending = value; }
        }

        public string Caption_Utility_Receiving {
            get { return m_Caption_Utility_Receiving; }
            set { m_Caption_Utility_Receiving = value; }
        }

        public string Caption_Utility_ReDirection {
            get { return m_Caption_Utility_ReDirection; }
            set { m_Caption_Utility_ReDirection = value; }
        }

        public string Caption_Utility_DeviceOptions {
            get { return m_Caption_Utility_DeviceOptions; }
            set { m_Caption_Utility_DeviceOptions = value; }
        }

        public string Caption_Utility_RemoteView {
            get { return m_Caption_Utility_RemoteView; }
            set { m_Caption_Utility_RemoteView = value; }
        }

        public string Caption_Utility_ReportCenter {
            get { return m_Caption_Utility_ReportCenter; }
            set { m_Caption_Utility_ReportCenter = value; }
        }

        /// <summary>
        /// The eight numbered report button captions are separate properties with separate fields,
        /// so each must be set one by one rather than by index.
        /// </summary>
        public string Caption_Utility_Report1_Button {
            get { return m_Caption_Utility_Report1_Button; }
            set { m_Caption_Utility_Report1_Button = value; }
        }

        public string Caption_Utility_Report2_Button {
            get { return m_Caption_Utility_Report2_Button; }
            set { m_Caption_Utility_Report2_Button = value; }
        }

        public string Caption_Utility_Report3_Button {
            get { return m_Caption_Utility_Report3_Button; }
            set { m_Caption_Utility_Report3_Button = value; }
        }

        public string Caption_Utility_Report4_Button {
            get { return m_Caption_Utility_Report4_Button; }
            set { m_Caption_Utility_Report4_Button = value; }
        }

        public string Caption_Utility_Report5_Button {
            get { return m_Caption_Utility_Report5_Button; }
            set { m_Caption_Utility_Report5_Button = value; }
        }

        public string Caption_Utility_Report6_Button {
            get { return m_Caption_Utility_Report6_Button; }
            set { m_Caption_Utility_Report6_Button = value; }
        }

        public string Caption_Utility_Report7_Button {
            get { return m_Caption_Utility_Report7_Button; }
            set { m_Caption_Utility_Report7_Button = value; }
        }

        public string Caption_Utility_Report8_Button {
            get { return m_Caption_Utility_Report8_Button; }
            set { m_Caption_Utility_Report8_Button = value; }
        }

        /// <summary>
        /// The refresh and print captions belong to the same report screen group as the numbered
        /// buttons but are kept in their own fields.
        /// </summary>
        public string Caption_Utility_Report_Refresh_Button {
            get { return m_Caption_Utility_Report_Refresh_Button; }
            set { m_Caption_Utility_Report_Refresh_Button = value; }
        }

        public string Caption_Utility_Report_Print_Button {
            get { return m_Caption_Utility_Report_Print_Button; }
            set { m_Caption_Utility_Report_Print_Button = value; }
        }

        public string Caption_Utility_Monitor {
            get { return m_Caption_Utility_Monitor; }
            set { m_Caption_Utility_Monitor = value; }
        }

        public string Caption_Utility_Reset {
            get { return m_Caption_Utility_Reset; }
            set { m_Caption_Utility_Reset = value; }
        }

        public string Caption_Utility_Apply {
            get { return m_Caption_Utility_Apply; }
            set { m_Caption_Utility_Apply = value; }
        }

        public string Caption_Utility_Cancel {
            get { return m_Caption_Utility_Cancel; }
            set { m_Caption_Utility_Cancel = value; }
        }

        public string Caption_Utility_Browse {
            get { return m_Caption_Utility_Browse; }
            set { m_Caption_Utility_Browse = value; }
        }

        public string Caption_Utility_ThisDeviceOnly {
            get { return m_Caption_Utility_ThisDeviceOnly; }
            set { m_Caption_Utility_ThisDeviceOnly = value; }
        }

        public string Caption_Utility_AllDevices {
            get { return m_Caption_Utility_AllDevices; }
            set { m_Caption_Utility_AllDevices = value; }
        }

        public string Caption_Utility_OK {
            get { return m_Caption_Utility_OK; }
            set { m_Caption_Utility_OK = value; }
        }

        public string Caption_Utility_AlreadyExists {
            get { return m_Caption_Utility_AlreadyExists; }
            set { m_Caption_Utility_AlreadyExists = value; }
        }

        public string Caption_Utility_DeviceOffLine {
            get { return m_Caption_Utility_DeviceOffLine; }
            set { m_Caption_Utility_DeviceOffLine = value; }
        }

        public string Caption_Utility_SendCommand {
            get { return m_Caption_Utility_SendCommand; }
            set { m_Caption_Utility_SendCommand = value; }
        }

        public string Caption_Utility_Version {
            get { return m_Caption_Utility_Version; }
            set { m_Caption_Utility_Version = value; }
        }

        public string Caption_Utility_By {
            get { return m_Caption_Utility_By; }
            set { m_Caption_Utility_By = value; }
        }

        public string Caption_Utility_Timing_Course {
            get { return m_Caption_Utility_Timing_Course; }
            set { m_Caption_Utility_Timing_Course = value; }
        }

        /// <summary>
        /// Returns the folder where options are kept, chosen by platform and folder existence. For
        /// example, on Windows CE with the flash storage folder present the result is
        /// \FlashStorage2\CVM, and without that folder it is \Hard Disk\CVM.
        /// </summary>
        private string DetermineAppPath() {
            string determineAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);

            // On Windows CE the hard disk path is used whenever the flash storage folder is
            // absent, without checking that the hard disk folder exists. Other platforms always
            // get the fixed public users folder.
            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE) {
                if (System.IO.Directory.Exists("\\FlashStorage2\\CVM")) { determineAppPath = "\\FlashStorage2\\CVM"; }
                else { determineAppPath = "\\Hard Disk\\CVM"; }
            }
            else { determineAppPath = "C:\\Users\\Public\\CVM"; }

            return determineAppPath;
        }

        /// <summary>
        /// Reads all of Options.txt from m_strAppPath into a byte array. The result is null when
        /// the file is missing or the read throws. An empty file gives a zero-length array rather
        /// than null.
        /// </summary>
        public byte[] ReadOptionsFromDisk() {
            if (System.IO.File.Exists(m_strAppPath + "\\Options.txt") == true) {
                try {
                    // FileMode.Open fails if the file has vanished since the Exists check. That
                    // exception is caught below and the method returns null.
                    System.IO.FileStream fs = new System.IO.FileStream(m_strAppPath + "\\Options.txt", System.IO.FileMode.Open);
                    // The buffer is sized to the file length at open time and filled with a single
                    // Read call starting at offset 0.
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    fs.Close();
                    return data;
                }
                catch (System.Exception e) { SharedSubs.LogError("Error reading options from disk - " + e.ToString()); }
            }
            else { SaveOptionsToDisk(ToBytes()); }
            return null;
        }

        /// <summary>
        /// Writes bytesToSave as the complete contents of Options.txt. A null array is ignored
        /// silently, with no log entry and no file change.
        /// </summary>
        public void SaveOptionsToDisk(byte[] bytesToSave) {
            if (bytesToSave != null) {
                try {
                    // The folder is created first so the FileStream below does not fail on a fresh
                    // install. CreateDirectory also creates any missing parent folders.
                    if (System.IO.Directory.Exists(m_strAppPath) == false) {
                        System.IO.Directory.CreateDirectory(m_strAppPath);
                    }
                    // FileMode.Create replaces any existing file and truncates it. The new file
                    // holds exactly bytesToSave, and a zero-length array leaves an empty file.
                    System.IO.FileStream fs = new System.IO.FileStream(m_strAppPath + "\\Options.txt", System.IO.FileMode.Create);
                    fs.Write(bytesToSave, 0, bytesToSave.Length);
                    // Flush and Close run before the CVM notification, so the bytes are written
                    // out before any follow-up work starts.
                    fs.Flush();
                    fs.Close();
                    // This runs only after the write has finished without an exception, and only
                    // when CVM.DetectCVMs is set. If saving fails, the response packet is not
                    // rebuilt and the error is only logged.
                    if (CVM.DetectCVMs != null) { CVM.DetectCVMs.BuildResponsePacket(); }
                }
                catch (System.Exception e) { SharedSubs.LogError("Error saving options to disk - " + e.ToString()); }
            }
        }

    }

}
