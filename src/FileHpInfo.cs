/*
 * Holds the device details kept in HomePatrol.info (buyer name, ESN, firmware and sub CPU
 * versions, registration, help version) as item objects owned by this node. Loading reads the
 * file's tab-separated "HomePatrol" line and hands its fields to ReadFile. Saving writes a
 * Sentinel header and then the items through WriteFile.
 */
using System;


namespace HomePatrol_Sentinel
{
    public class FileHpInfo : HpDB_Node
    {
        internal HpiBuyerNameItem HpiBuyerName;
        internal HpiEsnItem HpiEsn;
        internal HpiFirmwareVersionItem HpiFirmwareVersion;
        internal HpiFirmwareVersionItem HpiSubCpuVersion;
        internal HpiRegistrationItem HpiRegistration;
        internal HpiHelpVersionItem HpiHelpVersion;
        /// <summary>
        /// Both constructors go through Initialize, so the items are created with this node as
        /// owner before Parent is stored.
        /// </summary>
        public FileHpInfo(HpDB_Node Parent)
        {
            Initialize(Parent);
        }
        //constructor
        public FileHpInfo()
        {
            Initialize(null);
        }

        private void Initialize(HpDB_Node Parent)
        {
            HpiBuyerName = new HpiBuyerNameItem(this);
            HpiEsn = new HpiEsnItem(this);
            HpiFirmwareVersion = new HpiFirmwareVersionItem(this);
            HpiSubCpuVersion = new HpiFirmwareVersionItem(this);
            HpiRegistration = new HpiRegistrationItem(this);
            HpiHelpVersion = new HpiHelpVersionItem(this);
            this.Parent = Parent;

            // The sub CPU version comes ninth, after three Reserve entries, not next to the
            // firmware version. GuiItems stays empty.
            FileItems = new ItemClass[] { HpiBuyerName, HpiEsn, HpiFirmwareVersion,
                                          HpiRegistration, HpiHelpVersion, Reserve, Reserve, Reserve, HpiSubCpuVersion};
            GuiItems = new ItemClass[] { };
            // LoadFromHomePatrol only reads a line whose first tab field equals this tag.
            CommandTag = "HomePatrol";
        }
        //Load HomePatrol.info from Directory
        //Dir = directory of HomePatrol files
        public bool LoadFromHomePatrol(string Dir)
        {
            //Set up the bool to return values
            bool RetVal = false;

            //Set up the HomePatrol.info file path
            string HomePatrolInfoFilePath = (Dir + "\\" + "HomePatrol.info");
            System.IO.StreamReader HomePatrolInfoFile = null;

            try
            {
                //Checking for HomePatrol.info file
                if (System.IO.File.Exists(HomePatrolInfoFilePath))
                {
                    HomePatrolInfoFile = new System.IO.StreamReader(HomePatrolInfoFilePath, System.Text.Encoding.ASCII);

                    //Loop through HomePatrol.info file
                    string FileLine;
                    // A missing file skips the loop, leaving RetVal false.
                    while ((FileLine = HomePatrolInfoFile.ReadLine()) != null)
                    {
                        // Split always returns at least one element, so index 0 is valid even for
                        // an empty line or a line without tabs.
                        string[] FileLine_Array = FileLine.Split('\t');
                        //Checking if first item is HomePatrol
                        if (FileLine_Array[0] == CommandTag)
                        {
                            // Every matching line is passed to ReadFile in file order, so a later
                            // "HomePatrol" line is read after an earlier one. RetVal becomes true
                            // once any line matches.
                            ReadFile(FileLine_Array[0], null, null, FileLine_Array);
                            RetVal = true;
                        }
                    }
                }
                return RetVal;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException carrying only the original
                // message, and the finally block still closes the reader.
                throw new System.ApplicationException(ex.Message);
            }
            finally
            {
                if (HomePatrolInfoFile != null)
                    HomePatrolInfoFile.Close();
            }
        }
        //saves HomePatrol.info to the folder Dir
        public bool SaveToHomePatrol(string Dir)
        {
            bool RetVal = false;
            string HomePatrolInfoFilePath = (Dir + "\\" + "HomePatrol.info");
            System.IO.StreamWriter HomePatrolInfoFile = null;

            try
            {
                // The writer replaces any existing file, so each save leaves one header and value
                // block.
                HomePatrolInfoFile = new System.IO.StreamWriter(HomePatrolInfoFilePath, false, System.Text.Encoding.ASCII);
                // The header goes first, so the values written by WriteFile follow it in the file.
                SntlFileHeader.Write(HomePatrolInfoFile, SntlFileType.HomePatrol_Info);
                WriteFile(HomePatrolInfoFile);
                RetVal = true;
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
            finally
            {
                if (HomePatrolInfoFile != null)
                    HomePatrolInfoFile.Close();
            }
            return RetVal;
        }

        /// <summary>
        /// These read-only views return each item's ToString text. The sub CPU and help versions
        /// have no property here.
        /// </summary>
        public string BuyerName { get { return HpiBuyerName.ToString(); } }
        public string Esn { get { return HpiEsn.ToString(); } }
        public string Firmware { get { return HpiFirmwareVersion.ToString(); } }
        public string Registration { get { return HpiRegistration.ToString(); } }

    }
}
