using System;
using System.Collections.Generic;
using System.IO;
using LORNEBEX;

namespace CPRCardReader
{
    /// <summary>
    /// One transponder on a shared FedmIscReader. Holds the table index and serial from the last
    /// successful inventory.
    /// </summary>
    public class XPonder
    {
        readonly FedmIscReader myReader;
        Boolean xPondConnected;  //Procedure to connect was a success
        /// <summary>
        /// Stays 0 until ConnectToTransponder runs, so the -1 checks in read and write only catch a
        /// failed inventory.
        /// </summary>
        int myTableIdx;
        String myTag = "";
        String mySerNum = "";

        public XPonder(FedmIscReader reader)
        {
            this.myReader = reader;
        }

        /// <summary>
        /// Connects the XPonder (Transponder) to the RFID reader.  Returns true if read was successful.
        /// </summary>
        /// <returns></returns>
        public bool SetUpTransponder()
        {
            // The result is cached. Once connected, later calls skip the inventory and reader
            // setup and keep the first serial.
            if (!xPondConnected)
            {
                if (!ConnectToTransponder())
                {
                    return xPondConnected;
                }
                //Set Reader Params
                int mySecSize = Convert.ToByte(mySerNum.Length / 2);
                myReader.SetData("03 10 08 01 01 00 00", (byte)0x00);  //Transponder type ISO Type
                myReader.SetData("03 10 110 00 96 00 00", mySerNum);   // serial number
                myReader.SetData("03 10 08 01 01 00 03", (byte)0x01);  //ISO Type
                myReader.SetData("03 10 08 01 01 05 01", true);        //Tag write enabled
                myReader.SetData("03 10 08 01 01 04 01", false);       //Runtime write enabled
                myReader.SetData("03 10 09 00 01 00 00", (byte)mySecSize); // set send protocol byte counter
                myReader.SetData("03 10 09 01 01 00 02", (byte)0x03);      // type (0x02 = serial / 0x03 = block)
                myReader.SetData("03 10 24 00 01 00 00", (byte)0x00);      //Serial number mode Add
            }
            return xPondConnected;
        }

        /// <summary>
        /// Unlike SetUpTransponder, this rewrites the reader settings on every call, even when
        /// already connected.
        /// </summary>
        public bool SetToWrite()
        {
            if (!xPondConnected)
            {
                if (!ConnectToTransponder())
                {
                    return xPondConnected;
                }
            }
            //Set Reader Params
            int mySecSize = Convert.ToByte(mySerNum.Length / 2);
            myReader.SetData("03 10 08 01 01 00 00", (byte) 0x00);  //Transponder type ISO Type
            myReader.SetData("03 10 110 00 96 00 00", mySerNum);   // serial number
            myReader.SetData("03 10 08 01 01 00 03", (byte)0x01);  //ISO Type
            myReader.SetData("03 10 08 01 01 05 01", true);        //Tag write enabled
            myReader.SetData("03 10 08 01 01 04 01", false);       //Runtime write enabled
            myReader.SetData("03 10 09 00 01 00 00", (byte)mySecSize); // set send protocol byte counter
            myReader.SetData("03 10 09 01 01 00 02", (byte)0x03);      // type (0x02 = serial / 0x03 = block)
            myReader.SetData("03 10 24 00 01 00 00", (byte)0x00);      //Serial number mode Add
            return xPondConnected;  
        }

        /// <summary>
        /// This procedure connects to the transponder (XPonder) to the reader.
        /// Returns true if all worked as planned. 
        /// </summary>
        /// <returns></returns>
        private bool ConnectToTransponder()
        {
            bool success = false;
            // Both settings must be written before the inventory is sent.
            myReader.SetData("03 10 08 00 01 00 00", (byte)0x01); // Configures 'ISO' command as host command.            
            myReader.SetData("03 10 08 01 01 00 00", (byte)0x00); // Configures ISO type to ISO15693.
            try
            {
                int resp = myReader.ResetTable(2);
                // Negative codes are only logged, and execution continues.
                if (resp < 0) {Console.WriteLine(myReader.GetErrorText(resp));     }

                //Sends the request to the card
                resp = myReader.SendProtocol(MsRFIDReader.ISO_CMD_HOST); // Sends CMD_HOST (Seems to be needed for detecting cards with data)                
                if (resp < 0)  { Console.WriteLine(myReader.GetErrorText(resp)); }
                int tableLen = myReader.GetTableLength(2); // Get length of 'Reception table'.
                String[] tagResult = new String[tableLen];
                String[] serNr = new String[tableLen];
                // -1 means no entry of tag type "03" was found.
                myTableIdx = -1; //Initialize the Tag Table Index to -1 so we can test for valid index below.
                if (tableLen > 0)
                { // Loop through all received responses.
                    //Uses the serial number to query the tag
                    for (int i = 0; i < myReader.GetTableLength(2); i++)
                    {
                        myReader.GetTableData(i, (byte)2, 0x08000001L, out tagResult[i]); // tag type
                        if (tagResult[i].Equals("03"))
                        { //This is the iClass Compliant Tag Type meant for NanoStorage
                            myTableIdx = i;
                            myTag = "ISO15693";

                            myReader.GetTableData(i, (byte)2, 0x08000002L, out serNr[i]); // serial number

                            mySerNum = serNr[i].ToString();
                            success = true;
                        }

                    }
                    // With an empty table, success stays false and the method returns false below.
                    if (myTableIdx == -1)
                    {
                        Console.WriteLine("Can't find transponder index in table");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            xPondConnected = success;
            return success;
        }

        /// <summary>
        /// Reads hex data from a card starting at dBaddr and reading the specified number of blocks.
        /// </summary>
        /// <param name="dbAddr">Data address to start read operation from.</param>
        /// <param name="numBlks">The number of blocks to read from the card.</param>        
        /// <param name="sectorData">A byte array containing the data from the card.</param>
        /// <returns>Returns True if successful operation, False otherwise.</returns>
        public bool ReadSectorData(ushort dbAddr, ushort numBlks, ref byte[] sectorData)
        {
            // Address, command and block count are all written before SendProtocol, which uses the
            // current settings.
            int returnVal = myReader.SetData("03 10 09 02 02 00 00", (uint)dbAddr); //Sets the db address.
            //Set the input parameter
            myReader.SetData("03 10 08 00 01 00 00", MsRFIDReader.ISO_CMD_READ_MULTIPLE_BLOCKS); //Sets the ISO command (Read multiple block) 
            myReader.SetData("03 10 09 04 01 00 00", (uint)numBlks); //Sets the number of blocks to read
           
            try
            {
                returnVal = myReader.SendProtocol(MsRFIDReader.ISO_CMD_HOST); //Sends CMD_HOST (Seems to be needed)
            }
            catch (Exception)
            {
                Console.WriteLine("Error reading {0} blocks from addr 0x{1:X4}", numBlks, dbAddr);          
                return false;
            }

            // Any non-zero result fails the read, RFID_STAT_IF_MORE_DATA included.
            if (returnVal != 0)
            {
                Console.WriteLine("Error {0} reading from addr 0x{1:X4}", returnVal, dbAddr);
                return false;
            }

            if (myTableIdx == -1)
            {
                Console.WriteLine("Can't find transponder index in table");
                return false;
            }
            byte blockSize;
            myReader.GetTableData(myTableIdx, 2, 0x04000004L, out blockSize); // data block size
            // The size must be 4, the stride NanoStorage assumes when slicing the data.
            if (blockSize != MsRFIDReader.RFID_DB_SIZE)
            {
                Console.WriteLine("Block Size not correct, Abort");
                return false;
            }

            byte[] blockData = new byte[MsRFIDReader.RFID_DB_SIZE];
            MemoryStream dataBlock = new MemoryStream();
            // The output is always numBlks × 4 bytes, e.g. 32 blocks gives 128. A block whose
            // table read fails is logged and still appended.
            for (int i = 0; i < numBlks; i++)
            {
                ushort curAddr = (ushort)(dbAddr + i);
                returnVal = myReader.GetTableData(myTableIdx, 2, 0x04000001L, curAddr, out blockData); // received data block
                if (returnVal < 0)
                {
                    Console.WriteLine("ReadTableData error: {0}", returnVal);
                }

                dataBlock.Write(blockData, 0, blockData.Length);                
            }
            // Replaces the caller's array instead of filling it.
            sectorData = dataBlock.ToArray();
            return true;
        }

        /// <summary>
        /// Writes hex data from a card starting at the given dBaddr, writing the specified number of blocks.
        /// </summary>
        /// <param name="dbAddr">Data address to start write operation from.</param>
        /// <param name="blockData">The hex value data to store in the card at the given db Address.</param>
        /// <param name="numBlks">The number of blocks to write from the card.</param>   
        /// <returns>Returns True if successful operation, False otherwise.</returns>
        public bool WriteBlockData(ushort dbAddr, ushort numBlks, Byte[] blockData)
        {
            // Needs a prior successful ConnectToTransponder.
            if (myTableIdx == -1)
            {
                Console.WriteLine("Can't find transponder index in table");
                return false;
            }

            // set ISO parameters
            myReader.SetData("03 10 09 02 02 00 00", (uint)dbAddr); // Data address
            // Cast to byte, so block counts above 255 wrap, e.g. 256 becomes 0.
            myReader.SetData("03 10 09 04 01 00 00", (byte)numBlks); // Data block number

            // set table parameters
            myReader.SetTableData(myTableIdx, (byte)2, 0x04000004L, MsRFIDReader.RFID_DB_SIZE); // data block size

            // send ISO command
            myReader.SetData("03 10 08 00 01 00 00", MsRFIDReader.ISO_CMD_WRITE_MULTIPLE_BLOCKS); // Sets the ISO command (Write multiple blocks)

            for (int i = 0; i < numBlks; i++)
            {
                ushort curAddr = (ushort)(dbAddr + i);
                byte[] curBlock = new byte[MsRFIDReader.RFID_DB_SIZE];
                // blockData must hold at least numBlks × 4 bytes, or Array.Copy throws
                // ArgumentException.
                Array.Copy(blockData, i * MsRFIDReader.RFID_DB_SIZE, curBlock, 0, MsRFIDReader.RFID_DB_SIZE);
                // All blocks are staged in the table before the single SendProtocol below.
                int status = myReader.SetTableData(myTableIdx, (byte)2, 0x04000002L, curAddr, curBlock); // data block to send
                if (status < 0)
                {
                    Console.WriteLine("ReadTableData error: {0}", status);
                }
            }

            // send ISO Command to reader
            try
            {
                int result = myReader.SendProtocol(MsRFIDReader.ISO_CMD_HOST); // Sends CMD_HOST
                if (result != 0) 
                {
                    Console.WriteLine("Error {0} writing to addr 0x{1:X4}", result, dbAddr);
                    return false;
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Error writing {0} blocks to addr 0x{1:X4}", numBlks, dbAddr);
                return false;
            }   
            return true; 
        }

        public String getTagID()
        {
            return myTag;
        }

        public String getSerialNum()
        {
            // A serial shorter than 2 characters gives "". Otherwise the first 6 characters are
            // dropped, and lengths 2 to 5 throw ArgumentOutOfRangeException.
            if (mySerNum.Length < 2){ return ""; }
            return mySerNum.Remove(0,6);
        }
    }
}
