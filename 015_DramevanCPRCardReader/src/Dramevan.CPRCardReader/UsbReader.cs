/*
 * Wraps the driver reader used over USB. InitReader configures and connects it, CheckCard polls
 * for a card and reports only a newly seen one, and the remaining methods expose the reader and a
 * polling flag. Connecting sets the flag, while failures in CheckCard, PausePolling and DieNicely
 * clear it; CheckCard itself does not read the flag. lastSN keeps state between CheckCard calls so
 * the same card is not reported twice. The listener callbacks are empty, so protocol traffic
 * events are ignored.
 */
using System;

using LORNEBEX;

namespace CPRCardReader
{
    public class UsbReader : FeIscListener
    {
        FedmIscReader myReader;
        Boolean polling;
        String lastSN; // To keep track of last card read - so we can handle null read accordingly.

        public UsbReader()
        {
        }

        public Boolean InitReader(FedmIscReader reader)
        {
            myReader = reader;
            myReader.SetTableSize((byte)2, 5, 2047, 512, 2047, 512);
            myReader.SetProtocolFrameSupport(2);
            // Any connection already open is closed first so ConnectUSB starts fresh.
            if (myReader.Connected)
            {
                myReader.DisConnect();
            }

            // Each of the three driver exception types is logged and reported as false. Any other
            // exception reaches the caller, and Import maps that to ERR_HW_DRIVER.
            try
            {
                myReader.ConnectUSB(0);
            }
            catch (FePortDriverException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
            catch (FeReaderDriverException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
            catch (FedmException e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }

            polling = true;
            return true;
        }


        public Boolean CheckCard()
        {
            int resultProtocol = 0;
            String[] tagResult;
            Object exception = null;
            myReader.SetData("03 10 08 00 01 00 00", (byte)1);
            myReader.SetData("03 10 08 01 01 00 00", (byte)0);
            // The reception table is cleared before the inventory so rows from an earlier call are
            // not read as a current card.
            myReader.ResetTable(2);
            try
            {
                myReader.SendProtocol(MsRFIDReader.RFID_CTRL_RF_RESET);
            }
            catch (Exception e)
            {
                exception = e.ToString();
                Console.WriteLine("Exception {0}", exception);
                Console.WriteLine("No RFID Reader found, Please plug in the reader (again, if necessary) and restart the application");
                polling = false;
                return false;
            }
            try
            {
                resultProtocol = myReader.SendProtocol(MsRFIDReader.ISO_CMD_HOST);
            }
            catch (Exception e)
            {
                exception = e.ToString();
                Console.WriteLine("Exception {0}", exception);
                Console.WriteLine("No RFID Reader found, Please plug in the reader (again, if necessary) and restart the application");
                polling = false;
                return false;
            }
            // Only status 0 or the more-data status counts as a reply with table rows; any other
            // status means no card and resets lastSN to "".
            switch (resultProtocol)
            {
                case 0:
                case MsRFIDReader.RFID_STAT_IF_MORE_DATA:
                    int tableLen = myReader.GetTableLength(2);
                    tagResult = new String[tableLen];
                    if (tableLen > 0)
                    {
                        // Only the last row is examined, so with several cards in the field the
                        // one in the final row decides the result.
                        int t = tableLen - 1;
                        try
                        {
                            myReader.GetTableData(t, (byte)2, 0x08000002L, out tagResult[t]); // serial number

                        }
                        catch (Exception e)
                        {
                            exception = e.ToString();
                            Console.WriteLine("Exception with index {0}, tableLen {1}", t, tableLen);
                            Console.WriteLine("Exception {0}, index {0}", exception);
                            polling = false;
                            return false;
                        }
                        // lastSN starts null, so the first card seen is always reported as new.
                        // The same serial on later calls returns false until a non-OK status
                        // resets lastSN.
                        if (lastSN != tagResult[t].ToString())
                        { //lastSN is used to check for a new card, or a card "theoretically" left the reader, so it's important to keep the SN so we know if we saw it before.
                            lastSN = tagResult[t].ToString();
                            Console.WriteLine("New Card");
                            return true;
                        }
                    }
                    // A reply with no rows leaves lastSN unchanged, so if the same card comes back
                    // later it is not reported again.
                    break;
                default:
                    // Because lastSN begins null, a first call with no card also writes the
                    // removal message.
                    if (lastSN != "")
                    {
                        System.Diagnostics.Debug.Write("Card Removed");
                    }
                    lastSN = "";
                    break;
            }
            return false;
        }

        public FedmIscReader GetReader()
        {
            return myReader;
        }

        public Boolean Polling()
        {
            return polling;
        }
        public void PausePolling()
        {
            polling = false;
        }

        public void ResumePolling()
        {
            polling = true;
        }

        public void DieNicely()
        {
            polling = false;
            if (myReader.Connected)
            {
                myReader.RemoveEventListener(this, 3);
                myReader.RemoveEventListener(this, 2);
                myReader.RemoveEventListener(this, 1);
                myReader.RemoveEventListener(this, 2);
                myReader.ResetTable(2);
            }
        }

        public void ReaderDisconnect()
        {
            myReader.DisConnect();
            Console.WriteLine("Check the Working Mode of Reader!", "ERROR");
        }

        public void OnReceiveProtocol(FedmIscReader reader, Byte[] receiveProtocol)
        {
        }

        public void OnReceiveProtocol(FedmIscReader reader, String receiveProtocol)
        {
        }

        public void OnSendProtocol(FedmIscReader reader, Byte[] sendProtocol)
        {
        }

        public void OnSendProtocol(FedmIscReader reader, String sendProtocol)
        {
        }
    }
}
