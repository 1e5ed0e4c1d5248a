// Stand-in for the stepper motor of an engine or DAQ: it moves over time toward its target at its
// speed, homes to 0 and stops at the ends of its travel. A DAQ's VDL commands move the VDL of the
// engine it is linked to (the first engine 40), whose status the host reads from that engine.
using System;
using System.Collections.Generic;
using System.Linq;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        const float MOTOR_TRAVEL_MM = 25f, MOTOR_SPEED_MM_PER_SEC = 5f;
        const uint MOTOR_LIMIT_REACHED = 37;
        float MotorPosition, MotorFrom, MotorTarget, MotorSpeed;
        uint MotorState = OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE, LastMoveMs;
        long MoveStartMs;
        /// <summary>
        /// Every board of the stand-in
        /// </summary>
        static readonly List<Board> All = new List<Board>();

        bool HasMotor { get { return IsEngine || SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ; } }
        bool MotorMoving
        {
            get
            {
                UpdateMotor();
                return MotorState == OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING || MotorState == OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1;
            }
        }

        partial void HandleMotors(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            bool DAQ = SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ;
            float Value = Utilities.U32ToSingle(H.u32_Data1), Speed = Utilities.U32ToSingle(H.u32_Data2);
            Handled = HasMotor;
            if (!HasMotor) return;
            bool VDL = DAQ && (H.u32_Command == COMMAND_IDs.MOVE_ABS_VDL || H.u32_Command == COMMAND_IDs.MOVE_REL_VDL || H.u32_Command == COMMAND_IDs.STOP_VDL);
            Board Motor = VDL ? All.Find(b => b.SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE) ?? this : this;
            lock (Motor) switch (H.u32_Command)
            {
                case COMMAND_IDs.GET_STEPPER_STATUS:
                    bool Moving = MotorMoving;
                    float[] Floats = { MotorPosition, MotorTarget, Moving ? MotorSpeed : 0 };
                    // a stand-in motor loses no steps: 0 off at the last home
                    uint[] Words = { MotorState, Bit(MotorPosition <= 0), Bit(MotorPosition >= MOTOR_TRAVEL_MM), 0, LastMoveMs, (uint)Errors.Count };
                    Req.Answer = WordBytes(Floats.Select(Utilities.SingleToUInt32).Concat(Words).ToArray());
                    break;
                case COMMAND_IDs.HOME_STEPPER_MOTOR:
                    Req.Error = MoveMotor(0, 0, OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1);
                    break;
                case COMMAND_IDs.MOVE_ABS_STEPPER_MOTOR:
                case COMMAND_IDs.MOVE_ABS_VDL when DAQ:
                    Req.Error = Motor.MoveMotor(Value, Speed, OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING);
                    break;
                case COMMAND_IDs.MOVE_REL_STEPPER_MOTOR:
                case COMMAND_IDs.MOVE_REL_VDL when DAQ:
                    Motor.UpdateMotor();
                    Req.Error = Motor.MoveMotor(Motor.MotorPosition + Value, Speed, OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING);
                    break;
                case COMMAND_IDs.STOP_STEPPER:
                case COMMAND_IDs.STOP_VDL when DAQ:
                    Motor.StopMotor();
                    break;
                default: Handled = false; break;
            }
        }

        /// <summary>
        /// Brings position and state up to the present
        /// </summary>
        void UpdateMotor()
        {
            if (MotorState != OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING && MotorState != OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1) return;
            long Ms = Uptime.ElapsedMilliseconds - MoveStartMs;
            float Way = MotorTarget - MotorFrom, Done = MotorSpeed * Ms / 1000f;
            if (Done < Math.Abs(Way))
            {
                MotorPosition = MotorFrom + Math.Sign(Way) * Done;
                return;
            }
            MotorPosition = MotorTarget;
            LastMoveMs = (uint)Ms;
            MotorState = MotorState == OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1 ?
                OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IS_HOME : OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE;
        }

        uint MoveMotor(float Target, float Speed, uint State)
        {
            if (!(Target >= 0 && Target <= MOTOR_TRAVEL_MM)) return Fail(MOTOR_LIMIT_REACHED, Utilities.SingleToUInt32(Target));
            UpdateMotor();
            MotorFrom = MotorPosition;
            MotorTarget = Target;
            MotorSpeed = Speed > 0 ? Speed : MOTOR_SPEED_MM_PER_SEC;
            MoveStartMs = Uptime.ElapsedMilliseconds;
            MotorState = State;
            Log("Motor moving to " + Target + " mm");
            return 0;
        }

        void StopMotor()
        {
            if (!MotorMoving) return;
            LastMoveMs = (uint)(Uptime.ElapsedMilliseconds - MoveStartMs);
            MotorTarget = MotorPosition;
            MotorState = OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE;
            Log("Motor stopped at " + MotorPosition + " mm");
        }
    }
}
