/*
 * Reads CPR episode data from an RFID card through a USB reader and returns it with an error code.
 * The constructor creates the driver reader and a UsbReader. Import connects them under a lock,
 * and on success ReadData sets up the transponder and lets NanoStorage decode the card. Connect
 * failures and a missing card also come back as a CardData, with the outcome in its ErrorCode.
 * Dispose disconnects both objects.
 */
using System;
using System.Linq;
using Dramevan.CPRCardData;

using LORNEBEX;

namespace CPRCardReader
{
    /// <summary>
    /// This class implements the functionality of reading CPR Card Data from an LORNEBEX RFID transponder.
    /// The reader is initialized and the NanoStorage card is read from and all CPR Episode Data is passed back.
    /// </summary>
    public class CPRCardReader : Dramevan.CPRCardData.ICPRCardReader, IDisposable
    {
        private const int CARD_DATA_TIMEOUT_SECONDS = 60;

        private FedmIscReader _initReader;
        private ErrorCode _error;
        private UsbReader _reader;
        /// <summary>
        /// Serialises Import so only one caller drives the reader at a time; Monitor locks are
        /// reentrant, so the nested locks on this object inside Import do not block.
        /// </summary>
        private object _syncObject = new Object();

        public CPRCardReader()
        {
            try
            {
                _initReader = new FedmIscReader();
                _reader = new UsbReader();
            }
            catch (FedmException e)
            {
                _error = ErrorCode.ERR_HW_DRIVER;
                // Only the message is carried into the new exception; the original exception is
                // not attached as its inner exception.
                throw new Exception(e.Message);
            }
            catch (TypeInitializationException e)
            {
                _error = ErrorCode.ERR_HW_DRIVER;
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Closes the connection to the physical USB reader.
        /// </summary>
        public void Dispose()
        {
            _initReader.DisConnect();
            _reader.ReaderDisconnect();
        }

        /// <summary>
        /// Reads data from LORNEBEX transponder.
        /// </summary>
        /// <returns>CardData Episode data</returns>
        public CardData Import()
        {
            CardData data = new CardData();
            lock (_syncObject)
            {
                lock (_syncObject)
                {
                    // Reset on every call so an error left by an earlier import does not mask this
                    // one.
                    _error = ErrorCode.ERR_SUCCESS;
                }

                try
                {
                    if (!_reader.InitReader(_initReader))
                    {
                        lock (_syncObject)
                        {
                            _error = ErrorCode.ERR_HW_CONNECT;
                        }
                    }
                }
                catch (Exception)
                {
                    lock (_syncObject)
                    {
                        _error = ErrorCode.ERR_HW_DRIVER;
                    }
                }

                // The card is read only when the connect step left the error at success; otherwise
                // data stays an empty CardData that carries the failure code.
                if (_error == ErrorCode.ERR_SUCCESS)
                {
                    CardData tmp = ReadData(_reader);
                    if (tmp != null)
                    {
                        lock (_syncObject)
                        {
                            data = tmp.Clone();
                        }

                        if (data.Episodes == null)
                        {
                            Console.WriteLine("Failed, no episodes");
                        }
                        else
                        {
                            Console.WriteLine("Read success");
                        }
                    }
                    else
                    {
                        // ReadData returns null both when no ISO 15693 transponder is found and
                        // when NanoStorage cannot read the lifetime section, so both cases end up
                        // as CARD_NOT_FOUND.
                        _error = ErrorCode.CARD_NOT_FOUND;
                    }
                }
                data.ErrorCode = _error;
                return data;
            }
        }

        public static CardData ReadData(UsbReader reader)
        {
            XPonder nanoCard = new XPonder(reader.GetReader());
            if (nanoCard.SetUpTransponder())
            {
                NanoStorage NS = new NanoStorage(nanoCard);
                return NS.Read();
            }
            return null;            
        }
    }
}
