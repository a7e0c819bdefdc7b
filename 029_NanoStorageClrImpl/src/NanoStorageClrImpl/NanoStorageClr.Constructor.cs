using System;
using System.Collections;
using System.Collections.Generic;

namespace nanostorage
{
    public partial class NanoStorageClr
    {
        /// <summary>
        /// Constructor of the nano storage api: fills the maps of the known card sections.
        /// </summary>
        public NanoStorageClr()
        {
            this._SectionsNames = new string[] { "FirmwareSection", "LifetimeSection", "ExchangeSection", "EpisodesSection", "FwUpdateSection" };
            this._SectionsMap = new cliext.SectionMap();
            this._SizeOfMap = new cliext.CloneableOrderedPairMap();
            foreach (string name in this._SectionsNames)
            {
                IDTSection s = this.createSection(name);
                this._SectionsMap[name] = new DictionaryEntry(s.rfAddr(), s.numOfRfWords());
                this._SizeOfMap[name] = s.numOfRfWords() * 4;
            }
        }

        /// <summary>
        /// Parses a comma separated list of unsigned numbers ("1,2,3"); an invalid list gives an empty array.
        /// </summary>
        private uint[] _uintStrListToArr(string list)
        {
            List<uint> res = new List<uint>();
            foreach (string item in list.Split(','))
            {
                uint v;
                if (!uint.TryParse(item.Trim(), out v))
                {
                    return new uint[0];
                }
                res.Add(v);
            }
            return res.ToArray();
        }
    }
}
