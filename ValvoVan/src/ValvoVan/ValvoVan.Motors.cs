using System;

namespace ValvoVan
{
    /// <summary>
    /// The stepper motor of the selected device and the handpiece VDL driven through the DAQ.
    /// Positions and speeds go as the IEEE bits of floats.
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// GET_STEPPER_STATUS: the payload holds nine words: position, target and speed (floats),
        /// state (OCT_STEPPER_MOTOR_STATES), home switch, limit switch, steps off at the last home
        /// (int), time of the last move (ms) and the DAQ's error counter.
        /// </summary>
        public uint GetStepperStatus(ref float PositionMm, ref float TargetMm, ref float SpeedMmPerSec, ref uint MotorState, ref bool HomeSwitch, ref bool LimitSwitch, ref int ErrorsFromLastHome, ref uint LastMoveTimeMs, ref uint DAQErrorCounter)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_STEPPER_STATUS, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            uint[] W = BytesToWords(Data);
            if (W.Length < 9) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            PositionMm = Utilities.U32ToSingle(W[0]);
            TargetMm = Utilities.U32ToSingle(W[1]);
            SpeedMmPerSec = Utilities.U32ToSingle(W[2]);
            MotorState = W[3];
            HomeSwitch = Utilities.U32ToBool(W[4]);
            LimitSwitch = Utilities.U32ToBool(W[5]);
            ErrorsFromLastHome = Utilities.U32ToInt(W[6]);
            LastMoveTimeMs = W[7];
            DAQErrorCounter = W[8];
            return NO_ERROR;
        }

        public uint HomeStepper()
        {
            return SendCommand(COMMAND_IDs.HOME_STEPPER_MOTOR);
        }

        /// <summary>
        /// Moves to PositionMm at SpeedMmPerSec; 0 takes the device's own speed.
        /// </summary>
        public uint MoveAbsStepper(float PositionMm, float SpeedMmPerSec)
        {
            return SendCommand(COMMAND_IDs.MOVE_ABS_STEPPER_MOTOR, Utilities.SingleToUInt32(PositionMm), Utilities.SingleToUInt32(SpeedMmPerSec));
        }

        public uint MoveRelStepper(float DistanceMm, float SpeedMmPerSec)
        {
            return SendCommand(COMMAND_IDs.MOVE_REL_STEPPER_MOTOR, Utilities.SingleToUInt32(DistanceMm), Utilities.SingleToUInt32(SpeedMmPerSec));
        }

        public uint StopStepper()
        {
            return SendCommand(COMMAND_IDs.STOP_STEPPER);
        }

        public uint MoveAbsVDL(float PositionMm, float SpeedMmPerSec)
        {
            return SendCommand(COMMAND_IDs.MOVE_ABS_VDL, Utilities.SingleToUInt32(PositionMm), Utilities.SingleToUInt32(SpeedMmPerSec));
        }

        public uint MoveRelVDL(float DistanceMm, float SpeedMmPerSec)
        {
            return SendCommand(COMMAND_IDs.MOVE_REL_VDL, Utilities.SingleToUInt32(DistanceMm), Utilities.SingleToUInt32(SpeedMmPerSec));
        }

        public uint StopVDL()
        {
            return SendCommand(COMMAND_IDs.STOP_VDL);
        }
    }
}
