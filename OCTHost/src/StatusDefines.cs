using ValvoVan;

namespace OCTHost
{
    /// <summary>
    /// Status word indexes of boards that report the heartbeat VERSION_1 layout
    /// (STATUS_COMMAND_INDEXES_V1): the engine, and uptime and sweep of every board.
    /// </summary>
    public enum OCT_DEVICE_STATUS : uint
    {
        SYSTEM_ON_TIME = STATUS_COMMAND_INDEXES_V1.UPTIME,
        SYSTEM_SWEEPING = STATUS_COMMAND_INDEXES_V1.SWEEPING,
        TUNABLE_LASER_TEMP_STATUS = STATUS_COMMAND_INDEXES_V1.SOURCE_TEC_STATE_1,
        SYSTEM_ON_IMAGE_LASER = STATUS_COMMAND_INDEXES_V1.IMAGE_LASER_ON,
        SYSTEM_ON_POINTING_LASER = STATUS_COMMAND_INDEXES_V1.POINTING_LASER_ON
    }

    /// <summary>
    /// Status word indexes of the Gen 2 engine (VERSION_2 layout, STATUS_COMMAND_INDEXES). The
    /// interlock state is the word after that 16-word layout.
    /// </summary>
    public enum GEN_2_STATUS : uint
    {
        SYSTEM_ON_IMAGE_LASER = STATUS_COMMAND_INDEXES.IMAGE_LASER_ON,
        SYSTEM_ON_POINTING_LASER = STATUS_COMMAND_INDEXES.POINTING_LASER_ON,
        INTERLOCK_STATUS = STATUS_COMMAND_INDEXES.SYSTEM_STATE
    }

    /// <summary>
    /// Status word indexes of the Cameralink ADC
    /// </summary>
    public enum ADC_DEVICE_STATUS : uint
    {
        SYSTEM_ON_TIME = STATUS_COMMAND_INDEXES.UPTIME,
        ADC_STATUS_IS_AQUIRING_V2 = STATUS_COMMAND_INDEXES.ADC_MODE
    }

    /// <summary>
    /// Values of the ADC mode status word in the VERSION_2 layout
    /// </summary>
    public enum HSDAQ_STATUS : uint
    {
        AQUIRING = OCT_FPGA_AQUIRE_MODES.FPGA_ADC_ENABLED,
        WAITING = OCT_FPGA_AQUIRE_MODES.FPGA_ADC_DISABLED
    }

    /// <summary>
    /// Engine board types (GET_SYSTEM_TYPE word 2) whose second TEC panel shows the interlock.
    /// Board types 0 and 6 are the other engine boards the host knows.
    /// </summary>
    public enum OCT_BOARD_TYPES : uint
    {
        AXSUN_SEG_SRS_48K = 7,
        AXSUN_SEG_HSDAQ = 8
    }

    /// <summary>
    /// Source TEC loop state as the status words carry it, numbered as TEC_STATUS_CODES. Not the
    /// heartbeat's ValvoVan.TECState, which is numbered differently.
    /// </summary>
    public enum TECState : uint
    {
        TEC_UNINTIALIZED = TEC_STATUS_CODES.TEC_UNINT,
        TEC_WARMING_UP = TEC_STATUS_CODES.TEC_WARMING_UP,
        TEC_WAITING_FOR_READY = TEC_STATUS_CODES.TEC_WAITING_IN_RANGE,
        TEC_OK = TEC_STATUS_CODES.TEC_READY,
        TEC_ERRROR = TEC_STATUS_CODES.TEC_OFF_ERROR,
        TEC_NOT_INSTALLED = TEC_STATUS_CODES.TEC_NOT_INSTALLED
    }
}
