using System.Security.Permissions;

namespace OCTHost
{
    /// <summary>
    /// This class contains global defines.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class GlobalDefines
    {
        /// <summary>
        /// If this password is supplied then engineering mode will be selected
        /// and Lab Tools will be displayed
        /// </summary>
        public const string ENGINEERING_MODE_PASSWORD = "ENGINEERING_MODE_PASSWORD_PLACEHOLDER";	 //use for internal testing and development

        /// <summary>
        /// Each bit doubles the delay of the bit below it; all six bits add about 36.3nS on top of
        /// the minimum of 28.285nS, which gives the listed maximum.
        /// </summary>
        public const string CLOCK_DELAY_EXPLANATION =
              "Clock Delay is set with 6 IO bits.\n" +
              "Each IO bit has a different delay amount as shown below:\n\n" +
              "IO Bit    Delay Amount\n" +
              "----------------------------------------\n" +
              "0             0.575nS\n" +
              "1             1.15nS\n" +
              "2             2.3nS\n" +
              "3             4.61nS\n" +
              "4             9.22nS\n" +
              "5           18.44nS\n\n" +
              "Minimum delay with I/O5:I/O0 = 000000 is 28.285nS\n" +
              "Maximum delay with I/O5:I/O0 = 111111 is 64.58nS\n";

        public const string PARK_FILTER_EXPLANATION =
                    "1 or 2 Channels are selected\n" +
                    "based on scan settings";

        /// <summary>
        /// Shown to the user before NVRAM is erased, so they know the serial number is lost too.
        /// </summary>
        public const string NVRAM_ERASE_EXPLANATION = "This will erase everything in\n" +
                                                       "NVRAM including System\n" +
                                                      "Settings and Serial Number";

        //** main interface defines
        /// <summary>
        /// Current internal Data version for the OCT Host GUI
        /// </summary>
        public const int INTERNAL_GUI_CONTROL_DATA_VERSION_1 = 1;


        /// <summary>
        /// 4 * 1024 = 4096 bytes per flash sector.
        /// </summary>
        public const int FLASH_SECTOR_SIZE = (4 * 1024);		// 4K byte sectors on isp flash
    }
}
