/*
 * Decodes CPR episode records from a NanoStorage RFID card into a CardData. Read first fetches the
 * lifetime section to learn the last episode index. ReadEpisodes then pulls all episode sectors
 * into one buffer and slices it per episode, using section descriptors built by the shared
 * NanoStorageClr instance. Card I/O goes through the XPonder given to the constructor. In
 * CPRCardReader.ReadData that XPonder has already passed SetUpTransponder, which sets the table
 * index and serial number these reads depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.CPRCardData;

namespace CPRCardReader
{
    class NanoStorage
    {
        XPonder nanoCard;
        /// <summary>
        /// A single section factory shared by all instances; both the lifetime and the episode
        /// section layouts come from it.
        /// </summary>
        private static nanostorage.NanoStorageClr INS = new nanostorage.NanoStorageClr();
        /// <summary>
        /// Together with sectorSize this fixes the episode buffer at 5 sectors × 32 blocks × 4
        /// bytes = 640 bytes.
        /// </summary>
        readonly ushort NumEPSectors = 5; // 5 Sectors hold Episode Data
        readonly ushort sectorSize = 32;// 32 Blocks per sector
        /// <summary>
        /// A stored last-episode index above this value is taken to mean the card holds no
        /// episodes.
        /// </summary>
        readonly uint MAX_EPISODE = 15; //Episode Number max.

        /// <summary>
        /// --Constructors--
        /// </summary>
        /// <param name="nanoCard"></param>
        public NanoStorage(XPonder nanoCard)
        {
            this.nanoCard = nanoCard;
        }

        /// <summary>
        /// Reads the NanoStorage Card and returns an object that holds epidosde data
        /// </summary>
        /// <returns></returns>
        public CardData Read()
        {
            CardData udi = new CardData();
            String lastEpisode = ReadLifetime();

            if (lastEpisode == null)
            {
                return null;
            }

            // Convert.ToInt32 throws FormatException if the property is not numeric, and that
            // exception passes out of Read and out of Import.
            int val = Convert.ToInt32(lastEpisode);
            if( val > MAX_EPISODE) 
            {
                Console.WriteLine("No Episodes Stored on Card");
                udi.Episodes = new List<Episode>(); //no episodes on card
            }
            else
            {
                // MAX_EPISODE is passed rather than val, so for any stored index from 0 to 15,
                // slots 0 through 15 are decoded (16 episodes). If a sector read fails, Episodes
                // becomes null, which Import reports as "Failed, no episodes".
                udi.Episodes = ReadEpisodes(MAX_EPISODE.ToString());    
            }
            // getSerialNum drops the first six characters of the stored serial before the byte
            // pairs are reversed here.
            udi.CardNo1 = ParseCardNo(nanoCard.getSerialNum());
            udi.CardNo2 = "2C02E0";
            
            return udi;
        }

        /// <summary>
        /// Parses the serial number into a format that the .NET protocol is expecting
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string ParseCardNo(String val)
        {
            string end = "";

            // Reverses the order of two-character pairs, e.g. "0A1B2C" becomes "2C1B0A". An empty
            // string gives "", and an odd length makes Substring throw when one character is left.
            while (val.Length > 0)
            {
                end = val.Substring(0, 2) + end;
                val = val.Remove(0, 2);
            }
            return end;
        }

        /// <summary>
        /// Reads the LifetimeSection of the NanoStorage card
        /// </summary>
        /// <returns></returns>
        private String ReadLifetime()
        {
            bool read;
            String lastEp = null;
            // The section's raw buffer only seeds the call: ReadSectorData replaces it through ref
            // with the bytes read from the card before setRawData parses them.
            nanostorage.IDTSection lifeTimeSec = INS.createSection("LifetimeSection");
            byte[] data = lifeTimeSec.getRawData();
            read = nanoCard.ReadSectorData((ushort)lifeTimeSec.rfAddr(), (ushort)lifeTimeSec.numOfRfWords(), ref data);

            if(!read) 
            {
                Console.WriteLine("Read Failed");
                return null;
            }

            lifeTimeSec.setRawData(data);
            IDictionary<string, string> properties = lifeTimeSec.getProperties();
            // The indexer throws KeyNotFoundException if the parsed section has no
            // LastEpisodeIndex property.
            lastEp = properties["LastEpisodeIndex"];

            return lastEp;
        }

        /// <summary>
        /// Reads the episode data from the set specified by the eId
        /// </summary>
        /// <param name="eId">Episode number</param>
        /// <returns></returns>
        private List<Episode> ReadEpisodes(String eId)
        {
            List<Episode> eps = null;
            nanostorage.IDTSection ESec = INS.createSection("EpisodesSection");

            //Retrieve Episode data 
            byte[] ed = new byte[NumEPSectors * sectorSize * 4];
            byte[] idata = new byte[sectorSize * 4];
            int i;
            ushort addr;
            bool read;

            for (i = 0; i < NumEPSectors; i++)
            {
                // Addresses count 4-byte blocks, so each step moves 32 blocks; with a section base
                // B the reads start at B, B+32, B+64, B+96 and B+128.
                addr = (ushort)(ESec.rfAddr() + i * sectorSize);
                read = nanoCard.ReadSectorData(addr, sectorSize, ref idata);

                if (!read)
                {
                    Console.WriteLine("Read Failed");
                    return null;
                }

                // ReadSectorData can hand back an array of any length, so this stops before CopyTo
                // would run past ed. With 128-byte sectors, the check for i = 4 is 128 + 512 =
                // 640, which still fits.
                if (idata.Length + i * sectorSize * 4 > ed.Length)
                {
                    Console.WriteLine("data returned larger than expected, Check data sizes");
                    Console.WriteLine("{0} > {1}", idata.Length + i * sectorSize * 4, ed.Length);
                    return null;
                }

                idata.CopyTo(ed, i * sectorSize * 4);
            }

            Dictionary<string, string> SqPt = new Dictionary<string, string>();
            eps = new List<Episode>();
            // The bound is inclusive: eId "15" gives 16 iterations, one Episode per index.
            for (i = 0; i <= Convert.ToInt32(eId); i++)
            {
                // The same dictionary is reused and only the index value changes before each
                // createMultiSection call; only the first section returned is used.
                SqPt["Indicies"] = i.ToString();

                nanostorage.IDTSection[] sec = INS.createMultiSection("EpisodesSection", SqPt);
                nanostorage.IDTSection epSec = sec[0];

                Episode curEp = new Episode();
                InitBins(ref curEp);
                eps.Add(curEp);

                byte[] data = epSec.getRawData();
                // Section addresses are in 4-byte words, so the word distance from the episodes
                // base times 4 gives the byte offset into ed. For example, an episode 40 words
                // past the base starts at byte 160 and copies numOfRfWords × 4 bytes.
                Array.Copy(ed, (epSec.rfAddr() - ESec.rfAddr()) * 4, data, 0, epSec.numOfRfWords() * 4);
                epSec.setRawData(data);
                IDictionary<string, string> properties = epSec.getProperties();

                // Keys are matched by substring and the first matching branch wins, so a key
                // containing several of these names goes to the earliest branch, and a key
                // matching none is ignored. Convert.ToInt32 throws on any non-numeric value, which
                // ends the whole read.
                foreach (KeyValuePair<string, string> p in properties)
                {
                    if (p.Key.Contains("AverageCompressionDepth"))
                    {
                        curEp.AvgDepth = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("AverageCompressionRate"))
                    {
                        curEp.AvgRate = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("PercentAdequateCompressionDepth"))
                    {
                        curEp.AdqDepth = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("PercentAdequateCompressionRate"))
                    {
                        curEp.AdqRate = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("PercentHandsOn"))
                    {
                        curEp.FlowTime = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("TimeStamp"))
                    {
                        DateTime tst;
                        // An unparsable timestamp is skipped and leaves TimeStamp as it was,
                        // unlike the numeric fields, which throw.
                        if (DateTime.TryParse(p.Value, out tst))
                        {
                            curEp.TimeStamp = tst.ToString("yyyy-MM-ddTHH:mm:ss");
                        }
                    }
                    else if (p.Key.Contains("TotalNumberOfCompressionCycles"))
                    {
                        curEp.SeriesTot = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("TotalNumberOfCompressions"))
                    {
                        curEp.Compressions = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains("TotalTime"))
                    {
                        curEp.Duration = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthLessThan30")))
                    {
                        // Each histogram has six bins allocated by InitBins just above, so indexes
                        // 0 to 5 are always in range.
                        curEp.DepthBins[0] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthFrom30To40")))
                    {
                        curEp.DepthBins[1] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthFrom40To50")))
                    {
                        curEp.DepthBins[2] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthFrom50To60")))
                    {
                        curEp.DepthBins[3] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthFrom60To70")))
                    {
                        curEp.DepthBins[4] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentDepthGreaterEqual70")))
                    {
                        curEp.DepthBins[5] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRateLessThan60")))
                    {
                        curEp.RateBins[0] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRate60To80")))
                    {
                        curEp.RateBins[1] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRate80To100")))
                    {
                        curEp.RateBins[2] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRate100To120")))
                    {
                        curEp.RateBins[3] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRate120To140")))
                    {
                        curEp.RateBins[4] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentRateGreaterEqual140")))
                    {
                        curEp.RateBins[5] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityLessThan5")))
                    {
                        curEp.PauseBins[0] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityFrom5To10")))
                    {
                        curEp.PauseBins[1] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityFrom10To15")))
                    {
                        curEp.PauseBins[2] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityFrom15To30")))
                    {
                        curEp.PauseBins[3] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityFrom30To60")))
                    {
                        curEp.PauseBins[4] = Convert.ToInt32(p.Value);
                    }
                    else if (p.Key.Contains(String.Format("PercentInactivityGreaterEqual60")))
                    {
                        curEp.PauseBins[5] = Convert.ToInt32(p.Value);
                    }
                }
            }
            return eps;
        }

        /// <summary>
        /// creates the depth, rate and pause bin arrays of an episode
        /// </summary>
        /// <param name="ep"></param>
        private void InitBins(ref Episode ep)
        {
            // Each histogram gets six zeroed bins, so any bin the card does not supply stays 0.
            ep.DepthBins = new int[6];
            ep.RateBins = new int[6];
            ep.PauseBins = new int[6];
        }
    }
}
