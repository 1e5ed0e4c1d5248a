// Stand-in for a board's named data: numbered entries of its non-volatile store, each a type
// (NamedDataTypeEnum), a raw 32-bit value and a name.
using System.IO;
using System.Linq;
using System.Text;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        const int NAMED_DATA_ENTRIES = 32;
        const uint NAME_IS_EMPTY = 33, ENTRY_OUT_OF_RANGE = 34, WRONG_TYPE = 35;
        readonly uint[] NamedTypes = new uint[NAMED_DATA_ENTRIES], NamedValues = new uint[NAMED_DATA_ENTRIES];
        readonly string[] NamedNames = Enumerable.Repeat("", NAMED_DATA_ENTRIES).ToArray();

        partial void HandleNamedData(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            uint Entry = H.u32_Data1;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.GET_NAMED_DATA:
                case COMMAND_IDs.SET_NAMED_DATA:
                case COMMAND_IDs.CLEAR_NAMED_DATA_ENTRY:
                    if (Entry >= NAMED_DATA_ENTRIES) Req.Error = Fail(ENTRY_OUT_OF_RANGE, Entry);
                    // a typed read (word 2 set) must find that type (word 3)
                    else if (H.u32_Command == COMMAND_IDs.GET_NAMED_DATA && H.u32_Data2 != 0 && H.u32_Data3 != NamedTypes[Entry]) Req.Error = Fail(WRONG_TYPE, Entry);
                    else if (H.u32_Command == COMMAND_IDs.GET_NAMED_DATA)
                    {
                        Req.Words[0] = NamedTypes[Entry];
                        Req.Words[1] = NamedValues[Entry];
                        Req.Answer = Encoding.ASCII.GetBytes(NamedNames[Entry]);
                    }
                    else if (H.u32_Command == COMMAND_IDs.SET_NAMED_DATA) SetNamedData(Entry, H.u32_Data2, H.u32_Data3, Encoding.ASCII.GetString(Req.Data));
                    else SetNamedData(Entry, 0, 0, "");
                    break;
                case COMMAND_IDs.CLEAR_ALL_NAMED_DATA: ClearNamedData(); break;
                case COMMAND_IDs.GET_ALL_NAMED_DATA:
                    var All = new MemoryStream();
                    var W = new BinaryWriter(All);
                    for (int i = 0; i < NAMED_DATA_ENTRIES; i++)
                    {
                        W.Write(NamedTypes[i]);
                        W.Write(NamedValues[i]);
                        W.Write(NamedNames[i].Length);
                        W.Write(Encoding.ASCII.GetBytes(NamedNames[i]));
                        if (NamedTypes[i] != 0 && NamedNames[i] == "") Req.Error = NAME_IS_EMPTY;
                    }
                    Req.Words[0] = NAMED_DATA_ENTRIES;
                    Req.Answer = All.ToArray();
                    break;
                default: Handled = false; break;
            }
        }

        void SetNamedData(uint Entry, uint Type, uint Value, string Name)
        {
            NamedTypes[Entry] = Type;
            NamedValues[Entry] = Value;
            NamedNames[Entry] = Name;
        }

        void ClearNamedData()
        {
            for (uint i = 0; i < NAMED_DATA_ENTRIES; i++) SetNamedData(i, 0, 0, "");
        }
    }
}
