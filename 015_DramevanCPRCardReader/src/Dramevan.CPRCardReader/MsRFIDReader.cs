using System.Linq;

namespace CPRCardReader
{
    /// <summary>
    /// Protocol constants only, with no behaviour. Values repeat across groups, so a byte alone
    /// does not tell which constant was meant.
    /// </summary>
    class MsRFIDReader
    {
        //RFID Commands that might be sent to a MsRFIDReader
        public const byte ISO_CMD_HOST = 0xb0;
        /// <summary>
        /// ISO_CMD_HOST_CUSTOM equals CUSTOM_CMD_WRITE_SECTOR_PASSWORD (0xb1), and ISO_CMD_HOST
        /// equals RFID_CTRL_ISO_COMMAND (0xb0).
        /// </summary>
        public const byte ISO_CMD_HOST_CUSTOM = 0xb1;
        /// <summary>
        /// Same value as ISO_CMD_STAY_QUIET.
        /// </summary>
        public const byte ISO_CMD_HOST_CUSTOM_MFR_CODE = 0x02;
        public const byte ISO_CMD_INVENTORY = 0x01;
        public const byte ISO_CMD_STAY_QUIET = 0x02;
        /// <summary>
        /// The ISO command codes are written into the reader's command setting before ISO_CMD_HOST
        /// is sent. ReadSectorData uses READ_MULTIPLE_BLOCKS and WriteBlockData uses
        /// WRITE_MULTIPLE_BLOCKS.
        /// </summary>
        public const byte ISO_CMD_READ_SINGLE_BLOCK = 0x20;
        public const byte ISO_CMD_WRITE_SINGLE_BLOCK = 0x21;
        public const byte ISO_CMD_LOCK_MULTIPLE_BLOCKS = 0x22;
        public const byte ISO_CMD_READ_MULTIPLE_BLOCKS = 0x23;
        public const byte ISO_CMD_WRITE_MULTIPLE_BLOCKS = 0x24;
        public const byte ISO_CMD_SELECT = 0x25;
        public const byte ISO_CMD_RESET_TO_READY = 0x26;
        public const byte ISO_CMD_WRITE_AFI = 0x27;
        public const byte ISO_CMD_LOCK_AFI = 0x28;
        public const byte ISO_CMD_WRITE_DSFID = 0x29;
        public const byte ISO_CMD_LOCK_DSFID = 0x2a;
        public const byte ISO_CMD_GET_SYSTEM_INFO = 0x2b;
        public const byte ISO_CMD_GET_MULTIPLE_BLOCK_SECURITY_STATUS = 0x2c;
        public const byte ISO_CMD_TRANSPARENT = 0xbf;
        public const byte CUSTOM_CMD_WRITE_SECTOR_PASSWORD = 0xb1;
        public const byte CUSTOM_CMD_LOCK_SECTOR_PASSWORD = 0xb2;
        public const byte CUSTOM_CMD_PRESENT_SECTOR_PASSWORD = 0xb3;
        public const byte CUSTOM_CMD_FAST_READ_SINGLE_BLOCK = 0xc0;
        public const byte CUSTOM_CMD_FAST_INVENTORY_INITIATED = 0xc1;
        public const byte CUSTOM_CMD_FAST_INITIATE = 0xc2;
        public const byte CUSTOM_CMD_FAST_READ_MULTIPLE_BLOCK = 0xc3;
        public const byte CUSTOM_CMD_INVENTORY_INITIATED = 0xd1;
        public const byte CUSTOM_CMD_INITIATE = 0xd2;

        /// <summary>
        /// Reader commands
        /// The reader related commands use a protocol frame that completely differs from the protocol
        /// frames for external devices connected via the serial interfaces.
        /// </summary>
        /// <remarks>A reception table is used for both command types.</remarks>
        public const byte RFID_CTRL_BAUD_RATE_DETECTION = 0x52;
        /// <summary>
        /// Reader control commands are passed straight to SendProtocol. CheckCard sends RF_RESET
        /// before each poll.
        /// </summary>
        public const byte RFID_CTRL_CPU_RESET = 0x63;
        public const byte RFID_CTRL_GET_SOFTWARE_VERSION = 0x65;
        public const byte RFID_CTRL_GET_READER_INFO = 0x66;
        public const byte RFID_CTRL_RF_RESET = 0x69;
        public const byte RFID_CTRL_RF_ON_OFF = 0x6a;
        public const byte RFID_CTRL_SET_OUTPUT = 0x71;
        public const byte RFID_CTRL_READ_CONFIGURATION = 0x80;
        public const byte RFID_CTRL_WRITE_CONFIGURATION = 0x81;
        public const byte RFID_CTRL_SAVE_CONFIGURATION = 0x82;
        public const byte RFID_CTRL_SET_DEFAULT_CONFIGURATION = 0x83;
        public const byte RFID_CTRL_READER_LOGIN = 0xa0;
        public const byte RFID_CTRL_ISO_COMMAND = 0xb0;


        /// <summary>
        /// Definition of reader configuration addresses
        /// </summary>
        public const byte RFID_CFG_ADDR_RAM = 0x00; //(Preferred for command settings throughout reader’s operation)
        public const byte RFID_CFG_ADDR_EEPROM = 0x80; //(Use only when a reader command is intended to be permanently saved.)

        /// <summary>
        /// Definition of reader configuration parameter blocks
        /// The configuration of a reader contains more or less static parameters that remain stored in the
        /// reader and are only changed if these are explicitly modified.
        /// </summary>
        public const byte RFID_CFG1_INTERFACE = 0x01;
        public const byte RFID_CFG2_IO_GENERAL = 0x02;
        public const byte RFID_CFG3_RF_INTERFACE = 0x03;
        public const byte RFID_CFG4_TRANSPONDER_PARAMS = 0x04;
        public const byte RFID_CFG5_ANTICOLLISION = 0x05;
        public const byte RFID_CFG6_SCAN_MODE_1 = 0x06;
        public const byte RFID_CFG7_SCAN_MODE_2 = 0x07;

        /// <summary>
        /// Definition of FEDM command result
        /// Any command processed by a reader returns a more or less command-related answer that is given 
        /// back into the reader’s reception table.
        /// </summary>
        public const byte RFID_STAT_OK = 0x00;
        /// <summary>
        /// SendProtocol results. CheckCard accepts both 0 and RFID_STAT_IF_MORE_DATA as an answer,
        /// while ReadSectorData and WriteBlockData fail on anything but 0.
        /// </summary>
        public const byte RFID_STAT_TR_NO_TRANSPONDER = 0x01;
        public const byte RFID_STAT_TR_DATA_FALSE = 0x02;
        public const byte RFID_STAT_TR_WRITE_ERROR = 0x03;
        public const byte RFID_STAT_TR_ADDRESS_ERROR = 0x04;
        public const byte RFID_STAT_TR_WRONG_TRANSPONDER_TYPE = 0x05;
        public const byte RFID_STAT_PARAM_EEPROM_FAILURE = 0x10;
        public const byte RFID_STAT_PARAM_RANGE_ERROR = 0x11;
        public const byte RFID_STAT_PARAM_FIRMWARE_ACTIVATE_REQUIRED = 0x17;
        public const byte RFID_STAT_IF_UNKNOWN_COMMAND = 0x80;
        public const byte RFID_STAT_IF_LENGTH_ERROR = 0x81;
        public const byte RFID_STAT_IF_COMMAND_NOT_AVAILABLE = 0x82;
        public const byte RFID_STAT_IF_RF_COMMUNICATION_ERROR = 0x83;
        public const byte RFID_STAT_IF_UNKNOWN_PROTOCOL_FRAME = 0x87;
        public const byte RFID_STAT_IF_MORE_DATA = 0x94;
        public const byte RFID_STAT_IF_ISO_15693_ERROR = 0x95;
        /// <summary>
        /// The ISO error codes reuse the low values of the status codes (0x01, 0x02), so only the
        /// source of the byte tells them apart.
        /// </summary>
        public const byte RFID_ISO_ERR_CMD_NOT_SUPPORTED = 0x01;
        public const byte RFID_ISO_ERR_CMD_NOT_RECOGNIZED = 0x02;
        public const byte RFID_ISO_ERR_OPTION_NOT_SUPPORTED = 0x03;
        public const byte RFID_ISO_ERR_UNKNOWN = 0x0f;
        public const byte RFID_ISO_ERR_SPECIF_BLOCK_NOT_AVAIL = 0x10;
        public const byte RFID_ISO_ERR_SPECIF_BLOCK_ALREADY_LOCKED = 0x11;
        public const byte RFID_ISO_ERR_SPECIF_BLOCK_LOCKED = 0x12;
        public const byte RFID_ISO_ERR_SPECIF_BLOCK_FAILED_PRG = 0x13;
        public const byte RFID_ISO_ERR_SPECIF_BLOCK_FAILED_LOCK = 0x14;

        //useful definitions
        public const byte RFID_DB_SIZE = 4; /* Data field block size */

        public const byte MODE_NON_ADDRESSED = 0;
        public const byte MODE_ADDRESSED = 1;
        public const byte MODE_SELECTED = 2;
        public const byte MODE_EXTENDED_PRT = 32;
        public const byte MODE_SEC_STATUS = 8;
        public const byte EXTENDED_ADDRESS = 3;

        public const byte TX_PROTOCOL_OVERHEAD = 6;  // transmitter protocol frame overhead
        public const byte RX_PROTOCOL_OVERHEAD = 8;  // receiver protocol frame overhead
        public const int PROTOCOL_TIMEOUT = 500;  // default timeout for a command to receive a respond
        public const int TRANSPONDER_RESPONSE_TIMEOUT = 3000;  // timeout for reader to respond (longger than trips)

        // useful protocol frame constants
        public const byte COM_ADR = 0;  // source address of protocol frame(send)
        public const byte STX = 2;  // start of text character
    }
}
