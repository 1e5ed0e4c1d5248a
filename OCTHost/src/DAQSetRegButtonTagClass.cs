using System;
using System.Windows.Forms;    
using System.Security.Permissions;

namespace OCTHost
{
    /// <summary>
    /// This class hold copies of the two textBoxes and the bool for the isHex
    /// flag for each button's Tag that we need to set a FPGA register on the 
    /// DAQ FPGA Register Tab. The only issue is when we are not displaying
    /// data in a ListView with RegisterNumbers.
    /// </summary>
    public class DAQSetRegButtonTagClass
    {
        public System.Windows.Forms.TextBox RegisterNumBox;
        public System.Windows.Forms.TextBox RegisterValBox;
        /// <summary>
        /// When true, the text in the boxes is read as hexadecimal.
        /// </summary>
        public Boolean IsHex;

        public DAQSetRegButtonTagClass(System.Windows.Forms.TextBox NewRegisterNumBox,
                                        System.Windows.Forms.TextBox NewRegisterValBox,
                                        Boolean NewIsHex)
        {
            RegisterNumBox = NewRegisterNumBox;
            RegisterValBox = NewRegisterValBox;
            IsHex = NewIsHex;
        }

        /// <summary>
        /// Both box references are null here, so they must be set before a click handler reads
        /// them.
        /// </summary>
        public DAQSetRegButtonTagClass()
        {
            RegisterNumBox = null;
            RegisterValBox = null;
        }
    }
}
