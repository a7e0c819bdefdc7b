// Stand-in for the FEIG OBID ISC reader SDK (namespace renamed LORNEBEX: FedmIscReader, FeIscListener and the
// driver exceptions of OBIDISC4NETnative) together with the USB RFID reader and the ISO 15693 card lying on it.
// Only what 015 (CPRCardReader) calls. The reader is plugged in when the environment variable FEIG_CARD_IMAGE is
// set; a card lies on it while that variable names an existing file, the card image:
//   the card's 8-byte UID (most significant byte first, as the reader shows the serial number), then the card
//   memory from block 0 on, 4 bytes a block.
// ISO host commands (SendProtocol(0xB0), command set by SetData("03 10 08 00 01 00 00")): 0x01 inventory, 0x23 read
// multiple blocks, 0x24 write multiple blocks (block address "03 10 09 02 02 00 00", count "03 10 09 04 01 00 00"),
// with the results in the reception table 2.
using System;
using System.Collections.Generic;
using System.IO;

namespace LORNEBEX
{
    public interface FeIscListener
    {
        void OnReceiveProtocol(FedmIscReader reader, byte[] receiveProtocol);
        void OnReceiveProtocol(FedmIscReader reader, string receiveProtocol);
        void OnSendProtocol(FedmIscReader reader, byte[] sendProtocol);
        void OnSendProtocol(FedmIscReader reader, string sendProtocol);
    }

    public class FedmException : Exception
    {
        public FedmException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; private set; }
    }

    public class FePortDriverException : FedmException
    {
        public FePortDriverException(int errorCode, string message) : base(errorCode, message) { }
    }

    public class FeReaderDriverException : FedmException
    {
        public FeReaderDriverException(int errorCode, string message) : base(errorCode, message) { }
    }

    public class FedmIscReader
    {
        public const string CardImageVariable = "FEIG_CARD_IMAGE";

        // status bytes of the reader and error codes of the library
        private const int STATUS_OK = 0x00, STATUS_NO_TRANSPONDER = 0x01, STATUS_UNKNOWN_COMMAND = 0x80, STATUS_ISO_ERROR = 0x95;
        private const int ERROR_NO_USB_DEVICE = -1111, ERROR_NOT_CONNECTED = -1112, ERROR_NO_TABLE_DATA = -101, ERROR_UNKNOWN_ID = -102;
        private const int BLOCK_SIZE = 4;
        private const long TAG_TYPE = 0x08000001L, SERIAL_NUMBER = 0x08000002L, RX_BLOCK = 0x04000001L, TX_BLOCK = 0x04000002L, BLOCK_SIZE_ID = 0x04000004L;
        private const string ISO_COMMAND = "03 10 08 00 01 00 00", BLOCK_ADDRESS = "03 10 09 02 02 00 00", BLOCK_COUNT = "03 10 09 04 01 00 00", SERIAL = "03 10 110 00 96 00 00";

        private class TableItem
        {
            public string Serial;
            public byte BlockSize = BLOCK_SIZE;
            public readonly Dictionary<int, byte[]> RxBlocks = new Dictionary<int, byte[]>();
            public readonly Dictionary<int, byte[]> TxBlocks = new Dictionary<int, byte[]>();
        }

        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();
        private readonly List<TableItem> _isoTable = new List<TableItem>();
        private bool _connected;

        public FedmIscReader()
        {
        }

        public bool Connected { get { return _connected; } }

        public void SetTableSize(byte table, int size1, int size2, int size3, int size4, int size5)
        {
        }

        public void SetProtocolFrameSupport(int frame)
        {
        }

        public void ConnectUSB(int deviceId)
        {
            if (deviceId != 0 || Environment.GetEnvironmentVariable(CardImageVariable) == null)
            {
                throw new FePortDriverException(ERROR_NO_USB_DEVICE, GetErrorText(ERROR_NO_USB_DEVICE));
            }
            _connected = true;
        }

        public void DisConnect()
        {
            _connected = false;
        }

        public void RemoveEventListener(FeIscListener listener, int eventId)
        {
        }

        public int SetData(string id, byte value) { _data[id] = value; return 0; }
        public int SetData(string id, bool value) { _data[id] = value; return 0; }
        public int SetData(string id, uint value) { _data[id] = value; return 0; }
        public int SetData(string id, string value) { _data[id] = value; return 0; }

        public int ResetTable(int table)
        {
            _isoTable.Clear();
            return 0;
        }

        public int GetTableLength(int table)
        {
            return _isoTable.Count;
        }

        public int GetTableData(int idx, byte table, long dataId, out string value)
        {
            value = null;
            if (idx < 0 || idx >= _isoTable.Count) return ERROR_NO_TABLE_DATA;
            if (dataId == TAG_TYPE) value = "03"; // ISO 15693
            else if (dataId == SERIAL_NUMBER) value = _isoTable[idx].Serial;
            else return ERROR_UNKNOWN_ID;
            return 0;
        }

        public int GetTableData(int idx, byte table, long dataId, out byte value)
        {
            value = 0;
            if (idx < 0 || idx >= _isoTable.Count) return ERROR_NO_TABLE_DATA;
            if (dataId != BLOCK_SIZE_ID) return ERROR_UNKNOWN_ID;
            value = _isoTable[idx].BlockSize;
            return 0;
        }

        public int GetTableData(int idx, byte table, long dataId, int blockAddr, out byte[] block)
        {
            block = null;
            if (idx < 0 || idx >= _isoTable.Count || dataId != RX_BLOCK || !_isoTable[idx].RxBlocks.TryGetValue(blockAddr, out block))
                return ERROR_NO_TABLE_DATA;
            block = (byte[])block.Clone();
            return 0;
        }

        public int SetTableData(int idx, byte table, long dataId, byte value)
        {
            if (idx < 0 || idx >= _isoTable.Count) return ERROR_NO_TABLE_DATA;
            if (dataId != BLOCK_SIZE_ID) return ERROR_UNKNOWN_ID;
            _isoTable[idx].BlockSize = value;
            return 0;
        }

        public int SetTableData(int idx, byte table, long dataId, int blockAddr, byte[] block)
        {
            if (idx < 0 || idx >= _isoTable.Count) return ERROR_NO_TABLE_DATA;
            if (dataId != TX_BLOCK) return ERROR_UNKNOWN_ID;
            _isoTable[idx].TxBlocks[blockAddr] = (byte[])block.Clone();
            return 0;
        }

        public int SendProtocol(byte cmd)
        {
            if (!_connected)
            {
                throw new FeReaderDriverException(ERROR_NOT_CONNECTED, GetErrorText(ERROR_NOT_CONNECTED));
            }
            switch (cmd)
            {
                case 0x69: // RF reset
                    return STATUS_OK;
                case 0xB0: // ISO host command
                    return IsoHostCommand();
                default:
                    return STATUS_UNKNOWN_COMMAND;
            }
        }

        public string GetErrorText(int code)
        {
            switch (code)
            {
                case ERROR_NO_USB_DEVICE: return "No USB reader found";
                case ERROR_NOT_CONNECTED: return "Reader not connected";
                case ERROR_NO_TABLE_DATA: return "No data in the table";
                case ERROR_UNKNOWN_ID: return "Unknown parameter id";
                default: return "Error " + code;
            }
        }

        private int IsoHostCommand()
        {
            string path = Environment.GetEnvironmentVariable(CardImageVariable);
            byte[] image = path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
            if (Convert.ToByte(_data[ISO_COMMAND]) == 0x01)
            {
                _isoTable.Clear();
            }
            if (image == null || image.Length < 8)
            {
                return STATUS_NO_TRANSPONDER;
            }
            string uid = BitConverter.ToString(image, 0, 8).Replace("-", "");
            switch (Convert.ToByte(_data[ISO_COMMAND]))
            {
                case 0x01: // inventory
                    _isoTable.Add(new TableItem { Serial = uid });
                    return STATUS_OK;
                case 0x23: // read multiple blocks
                case 0x24: // write multiple blocks
                    object serial;
                    TableItem item = _isoTable.Find(t => t.Serial == uid);
                    if (item == null || (_data.TryGetValue(SERIAL, out serial) && (string)serial != uid))
                    {
                        return STATUS_NO_TRANSPONDER;
                    }
                    int addr = Convert.ToInt32(_data[BLOCK_ADDRESS]), count = Convert.ToInt32(_data[BLOCK_COUNT]);
                    if (8 + (addr + count) * BLOCK_SIZE > image.Length)
                    {
                        return STATUS_ISO_ERROR;
                    }
                    for (int i = addr; i < addr + count; i++)
                    {
                        if (Convert.ToByte(_data[ISO_COMMAND]) == 0x23)
                        {
                            item.RxBlocks[i] = new byte[BLOCK_SIZE];
                            Array.Copy(image, 8 + i * BLOCK_SIZE, item.RxBlocks[i], 0, BLOCK_SIZE);
                        }
                        else
                        {
                            Array.Copy(item.TxBlocks[i], 0, image, 8 + i * BLOCK_SIZE, BLOCK_SIZE);
                        }
                    }
                    if (Convert.ToByte(_data[ISO_COMMAND]) == 0x24)
                    {
                        File.WriteAllBytes(path, image);
                    }
                    return STATUS_OK;
                default:
                    return STATUS_UNKNOWN_COMMAND;
            }
        }
    }
}
