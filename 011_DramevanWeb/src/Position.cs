/*
 * Tracks a replay cursor over an ordered list of files, each paired with an index page that the
 * caller supplies. It moves between the files to find the data page for a timestamp. The file
 * pointer starts at the first file, and the move methods step it and clamp it back into range when
 * they fail. JumpToFileAndPage combines these moves with IndexPage.FindPagenumberFromTimestamp.
 * Index pages start out null and are set through CurrentIndexPage for whichever file is current.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Storage
{
    public class Position
	{
        private List<KeyValuePair<string, IndexPage>>   _files     = new List<KeyValuePair<string, IndexPage>>();
        private int                                     _filePointer;      // file index
        private string                                  _currentFileId  = "";
        private uint                                    _pageSize       = 512 * 1024;  //524.288

        public ulong                                    LastStartTime { get; set; } 

        public Position(string[] fileIds)
        {
            if (fileIds == null || fileIds.Length == 0)
                throw new ArgumentException("No files specified");

            for (int i = 0; i < fileIds.Length; i++)
            {
                _files.Add(new KeyValuePair<string, IndexPage>(fileIds[i], null));
            }

            // _filePointer is still 0 here, so the first file becomes current.
            _currentFileId = fileIds[_filePointer];
        }

        public string CurrentFileId
        {
            get 
            {
                if (!this.HasFiles)
                {
                    throw new ArgumentException(string.Format("No current fileId for index {0} ( {1} )", _filePointer, _currentFileId));
                }
                return _currentFileId; 
            }
        }

        public bool IsFirstFile
        {
            get { return this._filePointer == 0; }
        }

        public IndexPage CurrentIndexPage
        {
            get 
            {
                if (!this.HasFiles)
                {
                    throw new ArgumentException(string.Format("No current fileId for index {0} ( {1} )", _filePointer, _currentFileId));
                }

                // Null until the caller has assigned an index page for this file.
                return _files[_filePointer].Value; 
            }
            set 
            { 
                // Stores the page against the current pointer and file id, replacing the null
                // placeholder.
                _files[_filePointer]    = new KeyValuePair<string, IndexPage>(_currentFileId, value); 
            }
        }

        public bool HasFiles
        {
            get 
            { 
                if (_filePointer >= 0 && _filePointer < _files.Count)
                {
                    return true;
                }

                return false;
            }
        }

        public uint PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        /// <summary>
        /// The current index page must be non-null on entry. The direction is fixed by the starting
        /// file, and each pass moves one file until a page is found; if the timestamp lies inside
        /// the current file, one pass searches only that file. A timestamp that falls between two
        /// files is snapped through ref to the later file's first timestamp. For example, with
        /// files A 100..200 and B 300..400, starting in A with 250 moves to B and snaps to 300.
        /// Starting in B with 250 steps back to A, finds nothing, returns to B and snaps to 300.
        /// </summary>
        public int JumpToFileAndPage(ref ulong newStartTimeStamp)
        {
            var moveForward     = newStartTimeStamp > this.CurrentIndexPage.LastTimeStamp;
            var moveBackward    = newStartTimeStamp < this.CurrentIndexPage.FirstTimeStamp;
            var pageNumber      = 0;
            do
            {
                // At the last file the forward move fails and the search ends with 0. Going back
                // from the first file also fails, so the timestamp is raised to that file's first
                // timestamp instead.
                if (moveForward)
                {
                    if (!this.MoveForward())
                        break;
                }
                else if (moveBackward && !this.MoveBackward())
                    if (this.CurrentIndexPage != null)
                        newStartTimeStamp = this.CurrentIndexPage.FirstTimeStamp;

                // A file whose index page has not been set ends the search with 0, leaving the
                // pointer on that file.
                if (this.CurrentIndexPage == null)
                    break;

                pageNumber = this.CurrentIndexPage.FindPagenumberFromTimestamp(newStartTimeStamp);

                if (pageNumber == 0)
                {
                    if (moveForward && newStartTimeStamp < this.CurrentIndexPage.FirstTimeStamp)
                    {
                        newStartTimeStamp = this.CurrentIndexPage.FirstTimeStamp;
                        pageNumber = this.CurrentIndexPage.FindPagenumberFromTimestamp(newStartTimeStamp);
                    }
                    else if (moveBackward && newStartTimeStamp > this.CurrentIndexPage.LastTimeStamp)
                    {
                        // The backward move landed past the end of the earlier file, so the later
                        // file is entered again and its first timestamp is used.
                        this.MoveForward();
                        newStartTimeStamp = this.CurrentIndexPage.FirstTimeStamp;
                        pageNumber = this.CurrentIndexPage.FindPagenumberFromTimestamp(newStartTimeStamp);
                    }
                }
            } while (pageNumber == 0 && (moveForward | moveBackward)) ;

            return pageNumber;
        }

        // Replay management
        public bool MoveBackward()
        {
            // Moving before the first file fails and leaves the pointer at 0.
            _filePointer--;
            return UpdatePos();
        }

        public bool MoveForward()
        {
            _filePointer++;
            return UpdatePos();
        }

        /// <summary>
        /// Takes the same steps as MoveForward.
        /// </summary>
        public bool MoveToNextFile()
        {
            _filePointer++;
            return UpdatePos();
        }

        public void Reset()
        {
            _filePointer = 0;
            UpdatePos();
        }

        /// <summary>
        /// Updates the file id when the pointer is in range. Otherwise it clamps the pointer back,
        /// keeps the old file id and returns false. For example, with three files, MoveForward from
        /// index 2 tries 3 and returns to 2.
        /// </summary>
        private bool UpdatePos()
        {
            var retVal = HasFiles;

            if (retVal)
            {
                _currentFileId = _files[_filePointer].Key;
                return retVal;
            }

            if (_filePointer < 0)
            {
                _filePointer = 0;
            }

            if (_filePointer >= _files.Count)
            {
                _filePointer = _files.Count - 1;
            }

            return retVal;
        }
    }
}
