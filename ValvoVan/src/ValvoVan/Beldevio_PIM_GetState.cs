namespace ValvoVan
{
    /// <summary>
    /// Explicit values are kept because the state arrives as a number. Renumbering would misread
    /// reported states.
    /// </summary>
    public enum TECState
	{
		TEC_FAILED = -2,
		TEC_TIMEOUT = -1, 
		TEC_NO_COMM = 0, 
		TEC_NOT_INSTALLED =1, 
		TEC_OK=2, 
		TEC_LIGHT_COMM = 3, 
		TEC_LIGHT_TOC = 4, 
		TEC_LIGHT_TEC = 5, 
	};

    // layout of the heartbeat and status words a device reports
    public enum HEARTBEAT_VERSION
    {
        HEARTBEAT_NONE,
        AseUnKnown,
        VERSION_1,
        VERSION_2,
        _DAQ_HEARTBEAT_V1
    };

    
    // structure that PIM returns to description of PIM's current state
    public class PIMStateClass
    {
        public bool Connected = false;					// we are connected to PIM
        public bool RequestImageOn = false;			// PIM is returning us a linear image
        public bool ErrorsArePresent = false;			// PIM has outstanding errors
        public bool JoggingComplete = false;			// VDL has reached its min or max jog or auto-Zero target position
        public bool Sweeping = false;					// the system is sweeping
        public bool LightSourceOn = false;				// system light source is on
		public bool PointingSourceOn = false;			// beacon beam source is on (either system light or none)
        /// <summary>
        /// Only a change in this value signals new errors. It is not a count to display.
        /// </summary>
        public uint NumberOfErrorsPresent = 0;	// an internal number used to flag when new errors have come in
        /// <summary>
        /// Defaults to 1 rather than 0, so a fresh instance does not report the zero mode value.
        /// </summary>
        public uint VDLMotorMode = 1; // The current state of the optical delay line (holding, jogging to the min limit, etc).  See enum VDL_MODE.
        public float VDLPosition = 0;		// the current delay setting of the optical delay line in millimeters
        public uint NumHeartbeats = 0;			// The number of seconds that have passed during this session
        public bool EngineConnected = false;			// Is the engine connected?  If not, most things will be disabled/hidden on the display
        public bool CatheterConnected = false;		// Is the catheter connected?  Must be for imaging
        public uint FrameCount = 0;				// How many frames the system has taken during this session
        /// <summary>
        /// Both coolers start as TEC_NOT_INSTALLED (1), not TEC_NO_COMM (0). Negative values are
        /// failure states, and values 3 to 5 are the TEC_LIGHT_ states.
        /// </summary>
        public TECState TEC1State = TECState.TEC_NOT_INSTALLED;
        public TECState TEC2State = TECState.TEC_NOT_INSTALLED;
        /// <summary>
        /// Units are tenths of a minute, so 600 means 60 minutes.
        /// </summary>
        public uint EngineUptime = 0;			// Approx. amount of time in 10ths of a minute in which an engine has been powered up to the light (running or not) for its entire life
        public uint HandpieceUptime = 0;		// Approx. amount of time in 10ths of a minute in which a catheter or catheter has been connected to the light for its entire life
        public bool EngineIOUpdated = false;			// Indicates whether I/O array returned similar to user request IO.  This should only be true once after each request.

        /// <summary>
        /// Defaults to HEARTBEAT_NONE until a heartbeat is read, so code must not assume either
        /// structure version from a fresh instance.
        /// </summary>
        public HEARTBEAT_VERSION HeartbeatVersion = HEARTBEAT_VERSION.HEARTBEAT_NONE;		// internal use: indicates whether we need 1st or 2nd version of the structure
    }

}
