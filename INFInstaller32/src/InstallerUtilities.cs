/*
 * Wraps Windows device-installation APIs (setupapi, cfgmgr32, DIFxAPI and the dpinst tool) to
 * install, preinstall and uninstall driver packages, remove devices by setup class and trigger a
 * hardware rescan. Progress text from every step goes through OnTextOutput to TextOutputEvent.
 * DIFxAPI's own log lines reach the same event through DifxLogCallback, which the constructor and
 * each method calling DIFxAPI register before the call. Uninstall helpers first collect candidate
 * INF paths with GetINFList, which scans the Windows inf directory for files holding two given
 * strings, then hand each path to a DIFxAPI, setupapi or file-delete routine. InstallNewDriver
 * chooses DIFxAPI or dpinst by its Is64Bit flag and always ends with ScanForHardwareChanges, while
 * WriteToTextBox lets a form show the event text from any thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace ValvoVan

{
    public class InstallerUtilities
    {
        //=========================================================================================================
        //=========================================================================================================
        //Delegates and Events

        public delegate void TextOutputHandler(string Output);
        public delegate void T2();

        /// <summary>
        /// Signature DIFxAPI calls for each log entry once registered with SetDifxLogCallback; the
        /// description is marshalled as a platform-width string, matching the CharSet.Auto imports
        /// below.
        /// </summary>
        public delegate void DIFLOGCALLBACK(DIFXAPI_LOG EventType, int ErrorCode,
            [MarshalAs(UnmanagedType.LPTStr)] string EventDescription, IntPtr CallbackContext);

        // events
        public event TextOutputHandler TextOutputEvent;
        public event T2 T2Event;

        //Enums
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct INSTALLERINFO
        {
            /// <summary>
            /// Each name field is marshalled as an LPTStr pointer, so with CharSet.Auto the layout
            /// follows the same character width as the DIFxAPI imports that take installer
            /// information.
            /// </summary>
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pApplicationId;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pDisplayName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pProductName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pMfgName;
        };

        /// <summary>
        /// Members take the values 0 to 3 in declaration order, and the callback's EventType is
        /// mapped onto them by value, so reordering them would mislabel DIFxAPI log entries.
        /// </summary>
        public enum DIFXAPI_LOG
        {
            DIFXAPI_SUCCESS,
            DIFXAPI_INFO,
            DIFXAPI_WARNING,
            DIFXAPI_ERROR
        }

        //DELEGATES
        private DIFLOGCALLBACK DiFxLogCallbackFunction;

        //=========================================================================================================
        //=========================================================================================================

        //consts
        public const int CR_SUCCESS = 0;
        /// <summary>
        /// Passed to CM_Locate_DevNode together with a null device ID so that it locates the root
        /// device node.
        /// </summary>
        public const int CM_LOCATE_DEVNODE_NORMAL = 0;
        /// <summary>
        /// Limits SetupDiGetClassDevsA to devices currently present in the system, so unplugged
        /// devices of the class are not removed.
        /// </summary>
        public const Int32 DIGCF_PRESENT = 0x00000002;
        /// <summary>
        /// Install function code sent to SetupDiCallClassInstaller to remove one device.
        /// </summary>
        public const Int32 DIF_REMOVE = 0x00000005;

        /// <summary>
        /// The DRIVER_PACKAGE values are single bits meant to be OR-ed together; for example FORCE
        /// | REPAIR gives 0x4 | 0x1 = 0x5, the flags InstallINFPackage passes.
        /// </summary>
        const int DRIVER_PACKAGE_REPAIR = 0x00000001;

        const int DRIVER_PACKAGE_SILENT = 0x00000002;

        const int DRIVER_PACKAGE_FORCE = 0x00000004;

        const int DRIVER_PACKAGE_ONLY_IF_DEVICE_PRESENT = 0x00000008;

        const int DRIVER_PACKAGE_LEGACY_MODE = 0x00000010;

        const int DRIVER_PACKAGE_DELETE_FILES = 0x00000020;

        //DLL IMPORTS
        [DllImport("cfgmgr32.dll", EntryPoint = "CM_Locate_DevNode")]
        public static extern uint CM_Locate_DevNode(ref UInt32 DevInst, 
            string pDeviceID,
            UInt32 Flags);

        /// <summary>
        /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error after
        /// a failed re-enumeration.
        /// </summary>
        [DllImport("cfgmgr32.dll", EntryPoint = "CM_Reenumerate_DevNode", SetLastError = true)]
        public static extern uint CM_Reenumerate_DevNode(UInt32 DevInst, 
            UInt32 Flags);

        /// <summary>
        /// ANSI entry point. ClassNameSize is the number of GUIDs the buffer holds, and
        /// RequiredSize receives how many GUIDs exist for the name, which
        /// RemoveAllDevicesInClassName uses to size its second call.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiClassGuidsFromNameA")]
        public static extern bool SetupDiClassGuidsFromNameA(
            string ClassName,
            ref Guid Guids,
            uint ClassNameSize,
            ref uint RequiredSize);

        /// <summary>
        /// Returns a device information set handle that must be released with
        /// SetupDiDestroyDeviceInfoList; the value -1 means the call failed.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevsA")]
        public static extern IntPtr SetupDiGetClassDevsA(
            ref Guid ClassGuid,
            UInt32 Enumerator,
            IntPtr hwndPtr,
            UInt32 Flags);

        /// <summary>
        /// Returns false once DeviceIndex passes the last device in the set, which is how the
        /// removal loop ends.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo")]
        public static extern bool SetupDiEnumDeviceInfo(
            IntPtr DeviceInfoSet,
            UInt32 DeviceIndex,
            SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// Declared as a class, so it is handed to native code as a pointer to its fields. setupapi
        /// checks cbSize, so it must be set before the structure is passed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public UInt64 Reserved;
        }

        /// <summary>
        /// Runs the class installer for the function code given, here DIF_REMOVE, on the device
        /// last filled into DeviceInfoData.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiCallClassInstaller", SetLastError = true)]
        public static extern bool SetupDiCallClassInstaller(
            UInt32 InstallFunction,
            IntPtr DeviceInfoSet,
            SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList")]
        public static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        /// <summary>
        /// Returns 0 on success and a Win32 error code otherwise; pNeedReboot tells whether a
        /// restart is needed to finish.
        /// </summary>
        [DllImport("DIFxAPI.dll", EntryPoint = "DriverPackageUninstall",
            CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DriverPackageUninstall(
            [MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath,
            [In] int Flags,
            IntPtr pInstallerInfo,
            out bool pNeedReboot);

        /// <summary>
        /// Same return convention as DriverPackageUninstall: 0 means the package installed.
        /// </summary>
        [DllImport("DIFxAPI.dll", EntryPoint = "DriverPackageInstall",
            CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DriverPackageInstall(
            [MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath,
            [In] int Flags,
            IntPtr pInstallerInfo,
            out bool pNeedReboot);

        /// <summary>
        /// Stages the package in the driver store without installing it on any device.
        /// </summary>
        [DllImport("DIFxAPI.dll", EntryPoint = "DriverPackagePreinstall",
            CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DriverPackagePreinstall(
            [MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath,
            int Flags);

        /// <summary>
        /// Flag values for SetupUninstallOEMInf; SUOI_FORCEDELETE removes the INF even if a device
        /// still uses it.
        /// </summary>
        private enum SetupUOInfFlags : uint
        {
            NONE = 0x00000000,
            SUOI_FORCEDELETE = 0x00000001
        }

        /// <summary>
        /// Returns false on failure, with the reason available through the last Win32 error.
        /// </summary>
        [DllImport(@"setupapi.dll", SetLastError = true)]
        static extern bool SetupUninstallOEMInf(string InfFileName, SetupUOInfFlags Flags, IntPtr Reserved);

        /// <summary>
        /// Returns 0 on failure, otherwise the number of characters written into lpBuffer.
        /// </summary>
        [DllImport(@"kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetWindowsDirectory(
            System.Text.StringBuilder lpBuffer,
            uint uSize);

        /// <summary>
        /// Writes the driver-store path of an installed package into pDestInfPath; pNumOfChars gets
        /// the length needed, used to resize after error 122.
        /// </summary>
        [DllImport("DIFxAPI.dll", EntryPoint = "DriverPackageGetPath",
            CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DriverPackageGetPath(
          [MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath,
            System.Text.StringBuilder pDestInfPath,
          out int pNumOfChars);
        /////////SetupCopyOEMInf/////////////
        [DllImport("setupapi.dll")]
        public static extern bool SetupCopyOEMInf(
            string SourceInfFileName, //OPTIONAL,
            string OEMSourceMediaLocation, //OPTIONAL,
            int OEMSourceMediaType,
            int CopyStyle,
            string DestinationInfFileName,//OPTIONAL,
            int DestinationInfFileNameSize,
            int RequiredSize,//OPTIONAL,
            string DestinationInfFileNameComponent //OPTIONAL
            );


        //=================================================================================================================
        [DllImport("DIFxAPI.dll", EntryPoint = "SetDifxLogCallback",
            CharSet = CharSet.Auto, SetLastError = true)]
        public static extern void SetDifxLogCallback(DIFLOGCALLBACK LogCallback, IntPtr CallbackContext);

        //==================================================================================================================
        public InstallerUtilities()
        {
            DiFxLogCallbackFunction = DifxLogCallback;
            // The field keeps the delegate alive while DIFxAPI holds its pointer; each later call
            // repeats this registration before using DIFxAPI.
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);
        }
        //==========================================================================================================
        public bool InstallNewDriver(string filename, string type,bool Is64Bit)
        {
            // returns true for success, returns false for failure

            bool ret = true;
            bool Success = true;
            string DevName;


            INSTALL_TYPES Type;

            // Only the marker text in type selects the install kind; any other value falls through
            // to the second branch.
            if (type.Contains("Integraspec"))
            {
                OnTextOutput("Installing Integraspec");
                DevName = "At least one Beldevio Integraspec Device is connected\r\nPlease Disconnect Beldevio Integraspec Devices for driver installation to continue";
                Type = INSTALL_TYPES.INSTALL_TYPE_INTEGRASPEC;
            }
            else
            {
                DevName = "At least one Beldevio OCT Device is connected\r\nPlease Disconnect Beldevio OCT Devices for driver installation to continue";
                OnTextOutput("Installing OCT");
                Type = INSTALL_TYPES.INSTALL_TYPE_OCT;
            }

            OnTextOutput("Installing " + filename);

            // For the first kind no package is installed, so Success keeps its initial true value
            // and the method returns true after the rescan.
            if (Type == INSTALL_TYPES.INSTALL_TYPE_OCT) //skip installing INF as we have no drivers for integraspec
            {
                // A 64-bit run installs the INF file through DIFxAPI, while any other run passes
                // the INF's folder to dpinst, which installs every package in that folder.
                if (Is64Bit)
                {
                    Success = InstallINFPackage(filename);
                }

                else
                {
                    Success = RunDPInst(Path.GetDirectoryName(filename));
                }

                if (Success)
                    OnTextOutput("New Driver Install Complete");
                else
                    OnTextOutput("New Driver Install Failed");
            }

            OnTextOutput("Re-enumerating devices..");
            // Runs for both kinds so the system picks up any newly connected device; its return
            // code does not affect Success.
            ScanForHardwareChanges();
            OnTextOutput("Complete");

            return Success;
        }
        //==============================================================================


        public void PrintAllBeldevioDevices()
        {
            ManagementObjectSearcher searcher;
            // WMI query over all Plug and Play entities, filtered by the manufacturer text in the
            // WHERE clause.
            string searchString = "Select * from Win32_PnPEntity WHERE Manufacturer = 'Beldevio'";
            searcher = new ManagementObjectSearcher(searchString);
            ManagementObjectCollection collection = searcher.Get();
            
            OnTextOutput("Found:");
            

            foreach (ManagementObject service in collection)
            {
                 PropertyDataCollection propCollection = service.Properties;
                foreach (PropertyData p in propCollection)
                {
                    // DateTime-typed properties produce no output; of the rest, only non-null
                    // values whose text contains the manufacturer name are printed.
                    if (p.Type == CimType.DateTime)
                    {
                        if (p.Value != null)
                        {
        
                        }
                    }
                    else
                    {
                        if (p.Value != null)
                        {
                            if(p.Value.ToString().Contains("Beldevio"))
                                OnTextOutput(p.Name+":  "+ p.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises TextOutputEvent for every progress message; with no subscriber attached the
        /// message is dropped.
        /// </summary>
        internal void OnTextOutput(string Output)
        {
            if (TextOutputEvent != null)
            {
                TextOutputEvent(Output);
            }
        }





        /// <summary>
        /// Formats each DIFxAPI log entry as type name, error code and description separated by two
        /// spaces, for example "DIFXAPI_INFO  0  text", and forwards it to TextOutputEvent.
        /// </summary>
        public void DifxLogCallback(DIFXAPI_LOG EventType, int ErrorCode, [MarshalAs(UnmanagedType.LPTStr)] string EventDescription, IntPtr CallbackContext)
        {
            OnTextOutput((EventType).ToString()+"  "+ErrorCode.ToString()+"  "+EventDescription);
        }




        /// <summary>
        /// Keeps a rolling window of messages in the caller's list and shows all of them. With
        /// MaxMessages 3 and a list already holding a, b and c, adding d removes a and the box
        /// shows b, c and d. Only one entry is removed per call.
        /// </summary>
        public void WriteToTextBox(string NewString, TextBox tb, List<string> TextBoxMessages, int MaxMessages)
        {
            string OutputMessage = "";

            TextBoxMessages.Add(NewString);
            if (TextBoxMessages.Count > MaxMessages)
                TextBoxMessages.RemoveAt(0);

            foreach (string s in TextBoxMessages)
            {
                // Each entry is preceded by a line break, so the box text always begins with an
                // empty line.
                OutputMessage += "\r\n" + s;
            }

            SetTextBoxOutputFromGUIThread(OutputMessage, tb);
        }


        public void SetTextBoxOutputFromGUIThread(string buf, TextBox tb)
        {
            // This function is used to set the text box output from a delegate that was called by a
            // non GUI thread. If this function is called from a non GUI thread then an exception will be
            // thrown (problem with multiple threads accessing the same form). The solution is to have this
            // non GUI thread call this function.  So, if we call tb.invoke the non GUI will ask this function
            // (called from the GUI thread) to set the buffer.
            if (tb.InvokeRequired)
            {
                // while still running in non gui thread, check if any invokes are required
                try
                {
                    // Any exception from Invoke is caught and ignored, leaving the box text
                    // unchanged for that call.
                    tb.Invoke((ThreadStart)delegate { tb.Text = buf; }); // invoked funct will be run in the Gui thread 
                }
                catch (Exception ErrorMsg)
                {
                }
            }
            else
                tb.Text = buf; // we are calling this from a GUI thread, so go ahead 
            // DoEvents runs on whichever thread called this method, pumping that thread's message
            // queue.
            Application.DoEvents();// Allow gui update here, if we dont the Gui will always block
        }


        /// <summary>
        /// Removes every present device of the named setup class. Returns 0 on success, -4 when the
        /// class name cannot be resolved to a GUID, -8 when the device list cannot be obtained, and
        /// -16 when removing a device fails.
        /// </summary>
        public int RemoveAllDevicesInClassName(string ClassName)
        {
            //setup variables
            IntPtr DeviceInfoSet;
            uint RequiredBufferSize = 0;
            SP_DEVINFO_DATA DeviceInfoData = new SP_DEVINFO_DATA();
            // A one-element buffer is enough for the usual case; the first call reports whether
            // the name maps to more GUIDs.
            Guid[] ClassGuids = new Guid[1];

            OnTextOutput("Removing " + ClassName);
            //Find the Class Guid from Class Name
            bool status = SetupDiClassGuidsFromNameA(ClassName,
                ref ClassGuids[0],
                RequiredBufferSize,
                ref RequiredBufferSize);

            //resize buffer and get the Guid
            if (RequiredBufferSize == 0)
            {
                // A required size of zero means no setup class has this name.
                return -4;
            }
            else
            {
                // The first call fails when the buffer is too small. The array is then resized to
                // the reported count, and the call is repeated; only the first GUID is used
                // afterwards.
                if (!status)
                {
                    ClassGuids = new Guid[RequiredBufferSize];
                    status = SetupDiClassGuidsFromNameA(ClassName,
                        ref ClassGuids[0],
                        RequiredBufferSize,
                        ref RequiredBufferSize);
                }

                if (!status)
                {
                    return -4;
                }
                else
                {
                    //get all the devices associated with this class
                    DeviceInfoSet = SetupDiGetClassDevsA(ref ClassGuids[0],
                         0,
                         IntPtr.Zero,
                         DIGCF_PRESENT);

                    //remove all the devices
                    if (DeviceInfoSet.ToInt32() != -1)
                    {
                        // setupapi rejects a structure whose cbSize does not match the size it
                        // expects, so this must be set before the first SetupDiEnumDeviceInfo
                        // call.
                        DeviceInfoData.cbSize = 28;
                        DeviceInfoData.ClassGuid = System.Guid.Empty;
                        DeviceInfoData.DevInst = 0;
                        DeviceInfoData.Reserved = 0;

                        uint i;
                        // The index rises from 0 until enumeration fails; with two present
                        // devices, indexes 0 and 1 are removed and index 2 ends the loop.
                        for (i = 0; (SetupDiEnumDeviceInfo(DeviceInfoSet, i, DeviceInfoData)); i++)
                        {
                            // The message is printed before the removal is attempted, so it also
                            // appears for a device whose removal then fails.
                            OnTextOutput("Removed Device "+(i+1));
                            if (!(SetupDiCallClassInstaller(DIF_REMOVE, DeviceInfoSet, DeviceInfoData)))
                            {
                                OnTextOutput("Removed Error");
                                // The device list is released on the error path as well, before
                                // returning.
                                SetupDiDestroyDeviceInfoList(DeviceInfoSet);
                                return -16;
                            }
                        }
                        //destroy the device list
                        OnTextOutput("Remove Complete");
                        SetupDiDestroyDeviceInfoList(DeviceInfoSet);
                        return 0;


                    }
                    else
                    {
                        return -8;
                    }
                }
            }
        }
        //=============================================================================================================

        public bool CallINFDriverPackageUninstall(string InfPath)
        {
            // DRIVER_PACKAGE_DELETE_FILES asks DIFxAPI to delete the package's binary files along
            // with the uninstall; this is the only difference from
            // CallBeldevioDriverPackageUninstall, which passes no flags.
            int Flags = DRIVER_PACKAGE_DELETE_FILES;
            bool RebootNeeded;
            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);
            OnTextOutput("Uninstalling: " + InfPath);
            int Result = DriverPackageUninstall(InfPath, Flags, IntPtr.Zero, out RebootNeeded);
            // A nonzero Result is only reported as text; the method returns true whatever the
            // outcome.
            if (Result == 0)
                OnTextOutput("Uninstall Successful");
            else
                OnTextOutput("Uninstall Result: " + Result.ToString());
            // The reboot prompt is a modal message box, so the calling thread waits until the user
            // closes it.
            if (RebootNeeded)
            {
                System.Windows.Forms.MessageBox.Show("System must be rebooted to complete removal of old drivers");
            }
            return true;

        }

        //============================================================================================================
        public bool CallBeldevioDriverPackageUninstall(string InfPath)
        {
            int Flags = 0;
            bool RebootNeeded = false;
            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);
            OnTextOutput("Uninstalling Previous Beldevio Driver:");
            OnTextOutput(InfPath);
            // Flags of 0 uninstall the package without deleting its binary files.
            int Result = DriverPackageUninstall(InfPath, Flags, IntPtr.Zero, out RebootNeeded);
            if (Result == 0)
                OnTextOutput("Uninstall Successful");
            else
                OnTextOutput("Uninstall Result: " + Result.ToString());
            if (RebootNeeded)
            {
                System.Windows.Forms.MessageBox.Show("System must be rebooted to complete removal of old drivers");
            }
            return true;

        }

        //===============================================================================================

        public bool PreInstallINF(string INFPath)
        {
            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);
            // Collapses doubled backslashes into single ones, so for example a path written as
            // "C:\\\\drivers\\\\x.inf" becomes "C:\\drivers\\x.inf".
            string InfFileName = INFPath.Replace(@"\\", @"\");
            // DRIVER_PACKAGE_REPAIR lets a package that is already staged be staged again.
            int Flags = DRIVER_PACKAGE_REPAIR;
            OnTextOutput("Inffile: " + InfFileName);
            int Result =DriverPackagePreinstall(InfFileName,Flags);
            OnTextOutput("Result: " + Result.ToString());
            // Returns true whatever DriverPackagePreinstall returned; the result is only reported
            // as text.
            return true;
        }

        //=========================================================================
        public void UninstallOldXPDriver()
        {
            List<string> InfList;


            // Finds INF files in the Windows inf directory that contain both fixed strings, then
            // uninstalls each one through DIFxAPI without deleting its files.
            InfList = GetINFList("1363", "bulkaxsun");


            foreach (string s in InfList)
            {
                CallBeldevioDriverPackageUninstall(s);
            }


        }

        //-------------------------------------------------------------------------------
        public void UninstallOldWin7Driver()
        {
        }

        //==============================================================================================================
        public List<string> GetINFList(string IdText,string DriverName)
        {
            // Both match strings are case-sensitive substrings of the whole file text; the result
            // is empty when no file matches or the Windows directory cannot be read.
            bool ret = true;

            List<string> InfList= new List<string>();




            // Buffer capacity of 256 characters; if GetWindowsDirectory cannot return the path,
            // the method returns the empty list.
            System.Text.StringBuilder windir = new System.Text.StringBuilder(256);
            if (0 == GetWindowsDirectory(
                        windir,
                        (uint)windir.Capacity))
            {
                return InfList;
            }

            string infDir = windir.ToString() + @"\inf";

            // Only the top level of the inf directory is searched, and every file there is read
            // entirely into memory.
            string[] infFiles = System.IO.Directory.GetFiles(infDir, @"*.inf");

            string data;

            foreach (string infFile in infFiles)
            {

                data = System.IO.File.ReadAllText(infFile);

                if (data.Contains(IdText))
                {
                    if (data.Contains(DriverName))
                    {
                        /* We just read in the contents of this INF file.  It
                         * contains both search strings, so keep it. */
                        InfList.Add(infFile);
                    }
                }
            }

            OnTextOutput("Found " + InfList.Count.ToString() + "  Instances of " + IdText);
            return InfList;
        }

        //=================================================================================================
        public bool UninstallFilesOnly(string IdText, string DriverName)
        {
            // Removes matching INF files by deleting them, together with their PNF files and a
            // fixed driver file, without calling any uninstall API.
            List<string> InfList = GetINFList(IdText, DriverName);

            string InfFileName;

            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);

            foreach (string s in InfList)
            {
                // Doubled backslashes are collapsed before the path is reported and deleted.
                InfFileName = s.Replace(@"\\", @"\");

                OnTextOutput("Uninstalling: " + InfFileName);
                DeleteINFFile(InfFileName);
            }


            return true;

        }



        //-------------------------------------------------------------------------------------------------------
        public bool UninstallOEM(string IdText, string DriverName)
        {
            bool ret = true;

            // Each matching INF is uninstalled with setupapi's SetupUninstallOEMInf using
            // SUOI_FORCEDELETE; failures are reported as text, and the method returns true in all
            // cases.
            List<string> InfList = GetINFList(IdText, DriverName);

            string InfFileName;

            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);

            foreach (string infFile in InfList)
            {
                    InfFileName = infFile;

                    OnTextOutput("Uninstalling: " + InfFileName);

                    bool result = SetupUninstallOEMInf(InfFileName, SetupUOInfFlags.SUOI_FORCEDELETE, IntPtr.Zero);
                    OnTextOutput("Result: " + result.ToString());
                }

            return ret;
        }

        //--------------------------------------------------------------------------------------
        public bool UninstallDIF(string IdText, string DriverName)
        {
            // Each matching INF is uninstalled through CallBeldevioDriverPackageUninstall. Since
            // that method always returns true, every reported result is True.
            List<string> InfList = GetINFList(IdText, DriverName);

            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);

            OnTextOutput("Uninstall DIF");
            string InfFileName;

            foreach (string s in InfList)
            {
                InfFileName = s.Replace(@"\\", @"\");
                OnTextOutput("Uninstalling: " + InfFileName);
                bool result = CallBeldevioDriverPackageUninstall(s);
                OnTextOutput("Result: " + result.ToString());
            }
            return true;
        }
        /// <summary>
        /// Deletes the given INF, its companion PNF file (Path.ChangeExtension turns x.inf into
        /// x.PNF), and one fixed driver file in system32\drivers.
        /// </summary>
        public void DeleteINFFile(string inffile)
        {



                      try
                      {
                          OnTextOutput("Deleting " + inffile);
                          // File.Delete does not throw for a missing file, but any other
                          // exception, such as denied access, skips the remaining deletions and is
                          // only reported.
                          File.Delete(inffile);
                          string PNFFile = Path.ChangeExtension(inffile, ".PNF");
                          OnTextOutput("Deleting " + PNFFile);
                          File.Delete(PNFFile);
                          string SYSFile = "c:\\windows\\system32\\drivers\\bulkaxsun.sys";
                          OnTextOutput("Deleting " + SYSFile);
                          File.Delete(SYSFile);
                      }
                      catch (Exception e)
                      {
                          OnTextOutput("File Delete Error: " +e.Message);
                      }
        }


        //-------------------------------------------------------------------------------------
        public bool Uninstall2(string IdText, string DriverName)
        {
            bool ret = true;

            CallBeldevioDriverPackageUninstall(@"C:\Windows\inf\oem33.inf");
            /* We want to uninstall the the driver.   The driver can be found in
             * some INF file in the windows INF directory.  Enumerate the INF
             * directory and look for INF files with OIDs for the adapter. */

            System.Text.StringBuilder windir = new System.Text.StringBuilder(256);
            if (0 == GetWindowsDirectory(windir,(uint)windir.Capacity))

            {
                return false;
            }

            string infDir = windir.ToString() + @"\inf";

            string[] infFiles = System.IO.Directory.GetFiles(infDir, @"*.inf");

            string uninstInfFileName = "";
            string InfFileName;
            string data;

            CallBeldevioDriverPackageUninstall(@"C:\Windows\inf\oem33.inf");

            foreach (string infFile in infFiles)
            {

                data = System.IO.File.ReadAllText(infFile);

                if (data.Contains(IdText))
                {
                    CallBeldevioDriverPackageUninstall(@"C:\Windows\inf\oem33.inf");
                    if (data.Contains(DriverName))
                    {
                        /* We just read in the contents of this INF file.  It
                         * contains both search strings. */
                        uninstInfFileName = infFile;
                        InfFileName = infFile.Remove(0, infFile.LastIndexOf('\\') + 1);
                        CallBeldevioDriverPackageUninstall(@"C:\Windows\inf\oem33.inf");
                    }
                }
            }
            // uninstInfFileName is set only when some INF holds both strings, so "not found" is
            // reported only when no file matched.
            if (uninstInfFileName == "")
                OnTextOutput("Previous USB Driver Not Found");
            return ret;
        }

        //======================================================================================================
        /// <summary>
        /// Installs the given INF driver package
        /// </summary>
        public bool InstallINFPackage(string INFPath)
        {

            // Doubled backslashes are collapsed before the path goes to DIFxAPI.
            string InfFileName = INFPath.Replace(@"\\",@"\");

            // FORCE | REPAIR is 0x5: FORCE lets the package be installed even when DIFxAPI judges
            // the installed driver to be a better match, and REPAIR lets an already-installed
            // package be installed again.
            int Flags = DRIVER_PACKAGE_FORCE | DRIVER_PACKAGE_REPAIR;
            bool RebootNeeded = false;
            int Result = 0;
            OnTextOutput("Inffile: " + InfFileName);
            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);

            try
            {
                // DriverPackageInstall returns 0 on success; the catch handles managed exceptions
                // raised while calling into the DLL.
                Result = DriverPackageInstall(InfFileName, Flags, IntPtr.Zero, out RebootNeeded);
            }
            catch (Exception e)
            {
                OnTextOutput("Error calling DriverPackageInstall\r\n" + e.Message);
            }
            OnTextOutput("InstallResult: " + Result.ToString() + "   Need Reboot: " + RebootNeeded.ToString());
            // Only a result of 0 counts as success.
            if(Result ==0)
            return true;
            return false;
        }



        //============================================
        public int ScanForHardwareChanges()
        {
            OnTextOutput("Scanning for changes");
            UInt32 DevInst = 0;
            /* Locate DevNode */
            uint ReturnValue = CM_Locate_DevNode(ref DevInst, null, CM_LOCATE_DEVNODE_NORMAL);
            OnTextOutput("CM_Locate_DevNode " + ReturnValue.ToString());

            // Any value other than CR_SUCCESS (0) from the configuration manager means the call
            // failed.
            if (ReturnValue != CR_SUCCESS)
            {
                return -1;
            }
            else
            {
                /* Re-enumerate DevNode */
                ReturnValue = CM_Reenumerate_DevNode(DevInst, 0);
                OnTextOutput("CM_Reenumerate_DevNode " + ReturnValue.ToString());
                if (ReturnValue != CR_SUCCESS)
                {
                    OnTextOutput("Enumeration failed");
                    return -2;
                }
                else
                {
                    OnTextOutput("Enumeration complete");
                    return 0;
                }
            }
        }
        //==========================================================================================

        private bool UninstallOEMINF(string IdText, string DriverName)
        {
            // Private variant that scans the inf directory itself instead of using GetINFList, and
            // force-uninstalls each INF holding both strings through SetupUninstallOEMInf.
            System.Text.StringBuilder windir = new System.Text.StringBuilder(256);

             if (0 == GetWindowsDirectory(windir,(uint)windir.Capacity))
            {
                return false;
            }

            string infDir = windir.ToString() + @"\inf";

            string[] infFiles = System.IO.Directory.GetFiles(infDir, @"*.inf");

            bool ret = true;

            string uninstInfFileName = "";
            string InfFileName;
            string data;


            foreach (string infFile in infFiles)
            {
                data = System.IO.File.ReadAllText(infFile);

                if (data.Contains(IdText))
                {
                    if (data.Contains(DriverName))
                    {
                        /* We just read in the contents of this INF file.  It
                         * contains both search strings, so uninstall it. */

                        uninstInfFileName = infFile;
                        InfFileName = infFile.Remove(0, infFile.LastIndexOf('\\') + 1);
                        InfFileName = infFile;
                        OnTextOutput("Uninstalling " + InfFileName + "\r\n");
                        bool result = SetupUninstallOEMInf(InfFileName, SetupUOInfFlags.SUOI_FORCEDELETE, IntPtr.Zero);
                        if (result)
                            OnTextOutput("Uninstall Complete");
                        else
                            OnTextOutput("Uninstall Failed");
                    }
                }
            }
            // The method returns true whether or not any INF was found or uninstalled.
            if (uninstInfFileName == "")
                OnTextOutput("Previous USB Driver Not Found");
            return ret;
        }

        /// <summary>
        /// Copies the INF into the system INF directory with SetupCopyOEMInf, passing media type
        /// and copy style of zero and no destination name buffer; the return value is that call's
        /// result.
        /// </summary>
        public bool InstallOEMINF(string INFPath)
        {
            bool result = true;
            // Doubled backslashes are collapsed before the path is passed to SetupCopyOEMInf.
            string InfFileName = INFPath.Replace(@"\\",@"\");

            try
            {
                OnTextOutput("OEM INF Install: " + InfFileName);
                result = SetupCopyOEMInf(InfFileName,
                                                null,
                                                0,
                                                0,
                                                null,
                                                0,
                                                0,
                                                null);

                if (result)
                    OnTextOutput("New Driver Install Complete");
                else
                    OnTextOutput("New Driver Install Failed");
            }
            catch (Exception)
            {
                return result;
            }

            if (result == true)
            {


            }
            else
            {
                int lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            }
           
            return result;
        }
        //====================================================================

        public void GetPath(string PathIn)
        {
            DiFxLogCallbackFunction = DifxLogCallback;
            // Set static callback function
            SetDifxLogCallback(DiFxLogCallbackFunction, IntPtr.Zero);

            // Start with room for 256 characters; DriverPackageGetPath overwrites PathSize with
            // the length it needs.
            int PathSize = 256;
            System.Text.StringBuilder destPath = new System.Text.StringBuilder(PathSize);
          
            OnTextOutput("PathIn: " + PathIn);

            int result = DriverPackageGetPath(PathIn, destPath, out PathSize);
            // 122 is ERROR_INSUFFICIENT_BUFFER; the retry passes a builder sized to the reported
            // length.
            if (result == 122)
            {
                OnTextOutput("ERROR_INSUFFICIENT_BUFFER");
                destPath = new System.Text.StringBuilder(PathSize);
                result = DriverPackageGetPath(PathIn, destPath, out PathSize);
            }

            OnTextOutput("Result: " + result.ToString());
            // The StringBuilder is printed as its text, which is empty if both calls failed.
            OnTextOutput("infDriverStorePath: " + destPath);

        }
        //===============================================================================

        public bool RunDPInst(string Directory)
        {
            string result;


            System.Diagnostics.ProcessStartInfo cmdStartInfo = new System.Diagnostics.ProcessStartInfo();
            System.Diagnostics.Process cmdProcess = new System.Diagnostics.Process();
            OnTextOutput("RunDPInst");
            // No directory is given, so dpinst is found through the normal executable search of
            // the current process.
            cmdStartInfo.FileName = "dpinst";
            cmdStartInfo.RedirectStandardInput = false;
            // Capturing standard output requires UseShellExecute to be false, which is set just
            // below.
            cmdStartInfo.RedirectStandardOutput = true;


            cmdStartInfo.Arguments = "/PATH \"" + Directory + "\" /D /C";
            cmdStartInfo.UseShellExecute = false;
            cmdProcess = Process.Start(cmdStartInfo);
            // Output is read before waiting for exit, so a large output cannot fill the pipe and
            // block dpinst before it ends.
            result = cmdProcess.StandardOutput.ReadToEnd();
            cmdProcess.WaitForExit();
            OnTextOutput(result);
            OnTextOutput("Complete");
            // Returns false when dpinst's exit code has its high bit set (a package could not be installed).
            return (cmdProcess.ExitCode & unchecked((int)0x80000000)) == 0;
        }
        //================================================================
        /// <summary>
        /// Checks whether a USB controller device entry matching the expected identifiers exists
        /// </summary>
        /// <returns>Whether a matching device was found</returns>
        public bool IsUsbDeviceConnected()
        {
            // Both identifiers are plain substrings checked against each association's text, not
            // parsed fields.
            string ProductIdText = @"10";
            string VendorIdText = "1363";
            // Win32_USBControllerDevice lists associations between USB controllers and the devices
            // attached to them; both searcher and collection are disposed by the using blocks.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_USBControllerDevice"))
            using (ManagementObjectCollection collection = searcher.Get())
            {
                foreach (var device in collection)
                {
                    // Convert.ToString on a WMI object gives its object path, which names both the
                    // controller and the attached device.
                    string deviceS = Convert.ToString(device);
                    // Returns on the first association whose text contains both strings anywhere,
                    // for example one holding "1363" in one place and "10" elsewhere; otherwise
                    // the loop ends and the method returns false.
                    if (deviceS.Contains(ProductIdText) && deviceS.Contains(VendorIdText)) return true;
                }
            }

            return false;
        }
    }
}
