using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValvoVan
{
    /// <summary>
    /// Named data: numbered entries of the device's non-volatile store, each a type, a raw 32-bit
    /// value and a name.
    /// </summary>
    public partial class ValvoVan
    {
        public class OneNamedDataClass
        {
            public NamedDataTypeEnum DataType = NamedDataTypeEnum.NamedData_Uninitialized;
            /// <summary>
            /// Raw bits of the value (Utilities.U32ToBool/U32ToInt/U32ToSingle)
            /// </summary>
            public uint Value = 0;
            public string Name = "";
        }

        public uint GetNamedData(int Entry, ref NamedDataTypeEnum Type, ref uint RawValue, ref string Name)
        {
            return ReadNamedData(Entry, false, ref Type, ref RawValue, ref Name);
        }

        public uint GetNamedData(int Entry, ref bool Value, ref string Name)
        {
            uint Raw = 0;
            uint Result = ReadNamedData(Entry, NamedDataTypeEnum.NamedData_Bool, ref Raw, ref Name);
            if (Result == NO_ERROR) Value = Utilities.U32ToBool(Raw);
            return Result;
        }

        public uint GetNamedData(int Entry, ref int Value, ref string Name)
        {
            uint Raw = 0;
            uint Result = ReadNamedData(Entry, NamedDataTypeEnum.NamedData_Int, ref Raw, ref Name);
            if (Result == NO_ERROR) Value = Utilities.U32ToInt(Raw);
            return Result;
        }

        public uint GetNamedData(int Entry, ref float Value, ref string Name)
        {
            uint Raw = 0;
            uint Result = ReadNamedData(Entry, NamedDataTypeEnum.NamedData_Float, ref Raw, ref Name);
            if (Result == NO_ERROR) Value = Utilities.U32ToSingle(Raw);
            return Result;
        }

        private uint ReadNamedData(int Entry, NamedDataTypeEnum Type, ref uint RawValue, ref string Name)
        {
            return ReadNamedData(Entry, true, ref Type, ref RawValue, ref Name);
        }

        /// <summary>
        /// GET_NAMED_DATA: words entry, whether the device is to check the type, the type; the
        /// answer is type (u32_Data1), raw value (u32_Data2) and the name (payload).
        /// </summary>
        private uint ReadNamedData(int Entry, bool CheckType, ref NamedDataTypeEnum Type, ref uint RawValue, ref string Name)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint[] Words = { Utilities.IntToUInt32(Entry), Utilities.BoolToUInt32(CheckType), (uint)Type };
            uint Result = Transaction(COMMAND_IDs.GET_NAMED_DATA, Words, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Type = (NamedDataTypeEnum)Answer.u32_Data1;
            RawValue = Answer.u32_Data2;
            Name = BytesToString(Data);
            return NO_ERROR;
        }

        public uint SetNamedData(int Entry, bool Value, string Name)
        {
            return WriteNamedData(Entry, NamedDataTypeEnum.NamedData_Bool, Utilities.BoolToUInt32(Value), Name);
        }

        public uint SetNamedData(int Entry, int Value, string Name)
        {
            return WriteNamedData(Entry, NamedDataTypeEnum.NamedData_Int, Utilities.IntToUInt32(Value), Name);
        }

        public uint SetNamedData(int Entry, float Value, string Name)
        {
            return WriteNamedData(Entry, NamedDataTypeEnum.NamedData_Float, Utilities.SingleToUInt32(Value), Name);
        }

        private uint WriteNamedData(int Entry, NamedDataTypeEnum Type, uint RawValue, string Name)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint[] Words = { Utilities.IntToUInt32(Entry), (uint)Type, RawValue };
            return Transaction(COMMAND_IDs.SET_NAMED_DATA, Words, StringToBytes(Name), out Answer, out Data);
        }

        public uint ClearNamedDataEntry(int Entry)
        {
            return SendCommand(COMMAND_IDs.CLEAR_NAMED_DATA_ENTRY, Utilities.IntToUInt32(Entry));
        }

        public uint ClearAllNamedData()
        {
            return SendCommand(COMMAND_IDs.CLEAR_ALL_NAMED_DATA);
        }

        /// <summary>
        /// Every entry, list index = entry number. The payload holds per entry its type, raw value
        /// and name length, then the name. The list is filled whatever the device's code: with
        /// some names empty it answers an error, and the data is still valid.
        /// </summary>
        public uint GetAllNamedData(ref List<OneNamedDataClass> AllNamedData)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_ALL_NAMED_DATA, null, null, out Answer, out Data);
            // codes from 1000 are the PC side's: no answer to read
            if (Result >= 1000) return Result;
            var Entries = new List<OneNamedDataClass>();
            var R = new BinaryReader(new MemoryStream(Data));
            try
            {
                for (uint i = 0; i < Answer.u32_Data1; i++)
                {
                    var Entry = new OneNamedDataClass { DataType = (NamedDataTypeEnum)R.ReadUInt32(), Value = R.ReadUInt32() };
                    Entry.Name = Encoding.ASCII.GetString(R.ReadBytes(R.ReadInt32()));
                    Entries.Add(Entry);
                }
            }
            catch (EndOfStreamException)
            {
                return Host_Error_Codes.INTERNAL_DATA_ERROR;
            }
            AllNamedData = Entries;
            return Result;
        }
    }

    /// <summary>
    /// Type of a named data entry (the host's combo box order)
    /// </summary>
    public enum NamedDataTypeEnum
    {
        NamedData_Uninitialized = 0,
        NamedData_Bool = 1,
        NamedData_Int = 2,
        NamedData_Float = 3
    }
}
