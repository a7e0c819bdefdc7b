using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace nanostorage
{
    public partial class NanoStorageClr
        : INanoStorageClr, IDisposable
    {
        /// <summary>
        /// Maps section names to section map details.
        /// </summary>
        protected readonly cliext.SectionMap _SectionsMap;

        /// <summary>
        /// Maps section names to section sizes.
        /// </summary>
        protected readonly cliext.CloneableOrderedPairMap _SizeOfMap;


        /// <summary>
        /// Handed out as is by getSectionsNames.
        /// </summary>
        protected string[] _SectionsNames;


        /// <summary>
        /// Destructor for the nano storage api.
        /// </summary>
        private void Destroy()
        {
        }

        /// <summary>
        /// Gets all known card section names.
        /// </summary>
        /// <returns><see cref="NanoStorageClr._SectionsNames"/>. An array of string including all known card section names.</returns>
        public virtual string[] getSectionsNames()
        {
            // Returns the field itself, not a copy. A caller that changes an element changes this
            // instance's list.
            return this._SectionsNames;
        }

        /// <summary>
        /// Gets the map of section name to section detail structure.
        /// </summary>
        /// <returns><see cref="NanoStorageClr._SectionsMap"/>. The map storing all section details, mapped by the section names.</returns>
        public virtual IDictionary<string, DictionaryEntry> getSectionsMap()
        {
            return this._SectionsMap;
        }

        /// <summary>
        /// Getz the map of section names to their respective sizes.
        /// </summary>
        /// <returns><see cref="NanoStorageClr._SizeOfMap"/></returns>
        public virtual IDictionary<string, uint> getSizeOfMap()
        {
            // Hands out the live map. Reading a missing key through its indexer inserts that key,
            // so callers who only want to look should use TryGetValue or ContainsKey.
            return this._SizeOfMap;
        }



        #region Single-Section APIs


        /// <summary>
        /// Accepts a section name and an optional buffer of the section's expected size, and returns an optionally-initialized handler for the card section.
        /// The optional buffer is of data ingested into the section object's buffer after completing the object instantiation.
        /// </summary>
        /// <param name="sec">
        /// <para>Section name</para>
        /// <para>A string including the name of the section to create a handler for.</para>
        /// </param>
        /// <param name="buffer">
        /// <para>Section buffer</para>
        /// <para>An array of unsigned byte that includes the data to be ingested into the created section.</para>
        /// </param>
        /// <returns>
        /// <para>SecInstance</para>
        /// <para>An object instance handler of type SecClass, based on the given section name, if the given name is recognized, otherwise a null object.</para>
        /// </returns>
        /// <exception cref="ArgumentException" />
        public virtual IDTSection createSection(string sec)
        {
            return this.createSection(sec, null);
        }


        /// <summary>
        /// Only these five names are accepted. Each section is constructed first, then fed the
        /// optional buffer through init.
        /// </summary>
        public virtual IDTSection createSection(string sec, byte[] buffer)
        {
            // section handler to return
            IDTSection _res;

            DTSFirmwareSection fw = null;
            DTSLifetimeSection llt = null;
            DTSExchangeSection dex = null;
            DTSEpisodesSection epi = null;
            DTSFwUpdateSection upd = null;

            // Names are matched with ordinal, case-sensitive string equality. Any other name, null
            // included, reaches the throw below.
            if (sec == "FirmwareSection") // Firmware Section
            {
                fw = new DTSFirmwareSection(0x00, 0x05);
                fw.init(buffer);
                _res = fw;
            }
            else if (sec == "LifetimeSection") // Lifetime counter section
            {
                llt = new DTSLifetimeSection(0x20, 0x06);
                llt.init(buffer);
                _res = llt;
            }
            else if (sec == "ExchangeSection") // Exchange data section
            {
                dex = new DTSExchangeSection(0xE0, 0x04);
                dex.init(buffer);
                _res = dex;
            }
            else if (sec == "EpisodesSection") // Multi Section: Recorded data episodes section
            {
                // 0xA0 = 16 × 0x0A, the per-episode size used in createMultiSection. 0x40 + 0xA0 =
                // 0xE0, the first argument of the exchange section.
                epi = new DTSEpisodesSection(0x40, 0xA0); // 16 episodes of 0x0A words
                epi.init(buffer);
                _res = epi;
            }
            else if (sec == "FwUpdateSection") // Firmware update section
            {
                upd = new DTSFwUpdateSection(0x200, 0x40);
                upd.init(buffer);
                _res = upd;
            }
            else
            {
                throw new ArgumentException("Section '" + sec + "' is unknown.");
            }
            return _res;
        }


        /// <summary>
        /// Passes a null buffer, so episodes are created without data and argMap may pick the
        /// indices.
        /// </summary>
        public virtual IDTSection[] createMultiSection(string sec, IDictionary<string, string> argMap)
        {
            return this.createMultiSection(sec, null, argMap);
        }

        public virtual IDTSection[] createMultiSection(string sec)
        {
            // No buffer and no index map means all 16 episodes are created.
            return this.createMultiSection(sec, null, null);
        }


        /// <summary>
        /// Only EpisodesSection is a multi-section. Without a buffer, argMap picks which of the 16
        /// episodes to create. With a buffer, one episode is made per entry, and argMap's list, if
        /// given, names the episode for each entry in order.
        /// </summary>
        public virtual IDTSection[] createMultiSection(string sec, byte[][] buffer, IDictionary<string, string> argMap)
        {
            IDTSection[] res = null;
            int i;
            UInt32 lim;
            UInt32[] idxs = null;
            string idxsStr = null;
            UInt32[] bufferIdxs = null;
            UInt32 bufferIdx;
            DTSEpisode e1 = null,
                e2 = null;
            IDTSection[] bufferSections;

            if (sec == "EpisodesSection")
            {
                res = null;
                if (buffer == null)
                {
                    if (argMap == null || argMap.Count == 0)
                    {
                        res = new IDTSection[16];
                        for (i = 0; i < res.Length; ++i)
                        {
                            // Episode i starts at 0x40 + i × 0x0A. Episode 0 is at 0x40, episode 3
                            // at 0x5E and episode 15 at 0xD6, ending at 0xE0.
                            e1 = new DTSEpisode(((UInt32)( (i * 0x0A) + 0x40)), 0x0A);
                            e1.init(null);
                            res[i] = e1;
                        }
                    }
                    else
                    {
                        // The key must be spelled exactly "Indicies".
                        idxsStr = argMap["Indicies"];
                        if (null == idxsStr)
                        {
                            throw new ArgumentException("No index list given for Episodes data.");
                        }
                        idxs = this._uintStrListToArr(idxsStr);
                        // An empty parsed list is rejected here. In the buffer branch only a
                        // length mismatch is checked instead.
                        if (idxs.Length == 0)
                        {
                            throw new ArgumentException("The given index list is invalid. List: '" + idxsStr + "' .");
                        }
                        // Every index is checked before any episode is built, so a bad index
                        // leaves no partial result. Duplicate indices are not rejected and give
                        // repeated episodes.
                        foreach (uint idx in idxs)
                        {
                            // 0x10 = 16 episodes, so valid indices are 0 to 15. Indices are
                            // unsigned, so no lower bound is needed.
                            if (idx >= 0x10)
                            {
                                throw new ArgumentException("The given index list contains an index value greater than allowed by the card's Episodes section.");
                            }
                        }
                        res = new IDTSection[idxs.Length];
                        for (i = 0; i < idxs.Length; ++i)
                        {
                            // The result follows the order of the index list, not episode order.
                            // With idx at most 15 the product stays at most 0x96.
                            e2 = new DTSEpisode(((idxs[i] * 0x0A) + 0x40), 0x0A);
                            e2.init(null);
                            res[i] = e2;
                        }
                    }
                }
                else
                {
                    lim = (UInt32)buffer.Length;
                    // One section per buffer entry. An empty buffer array gives an empty result.
                    bufferSections = new IDTSection[(int)lim];
                    if (argMap == null || argMap.Count == 0)
                    {
                        for (bufferIdx = 0; bufferIdx < lim; ++bufferIdx)
                        {
                            // Buffer entry n goes to episode n.
                            e1 = new DTSEpisode(((bufferIdx * 0x0A) + 0x40), 0x0A);
                            e1.init(buffer[bufferIdx]);
                            bufferSections[bufferIdx] = e1;
                        }
                    }
                    else
                    {
                        idxsStr = argMap["Indicies"];
                        if (null == idxsStr)
                        {
                            throw new ArgumentException("No index list given for Episodes data.");
                        }
                        bufferIdxs = this._uintStrListToArr(idxsStr);
                        // Buffer entry i is paired with list index i, so the two lengths must
                        // match exactly.
                        if ( bufferIdxs.Length != lim )
                        {
                            throw new ArgumentException("The given index list length did not match the size of given buffer of episodes data.");
                        }
                        foreach (uint idx in bufferIdxs)
                        {
                            if (idx >= 0x10)
                            {
                                throw new ArgumentException("The given index list contains an index value greater than allowed by the card's Episodes section.");
                            }
                        }


                        for (i = 0; i < bufferIdxs.Length; ++i)
                        {
                            e2 = new DTSEpisode(((bufferIdxs[i] * 0x0A) + 0x40), 0x0A);
                            // buffer[i] is loaded into the episode named by bufferIdxs[i].
                            e2.init(buffer[i]);
                            bufferSections[i] = e2;
                        }                                                
                    }
                    res = bufferSections;
                }
                return res;
            }
            else
            {
                throw new ArgumentException("Section '" + sec + "' is not a known multi-section.");
            }
        }




        #endregion





        /// <summary>
        /// Releases the maps held by the nano storage api.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Both maps are already released, so nothing is left for a finalizer.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases the maps held by the nano storage api.
        /// </summary>
        /// <param name="disposing">True when called from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases anything. A call with false does nothing.
            if (disposing)
            {
                // The nested finally blocks dispose both maps even if Destroy or the first Dispose
                // throws. The size map goes first and the sections map last.
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {

                        // destructor of nano storage api maps members
                        ((IDisposable)this._SizeOfMap).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this._SectionsMap).Dispose();
                    }
                }
            }
        }
    }


}
