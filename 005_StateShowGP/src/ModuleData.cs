/*
 * Two mutable structs hold status data: a state code, CRC strings and run results for the system,
 * and input, output, encoder and lidar lists for a module. Every list is null until the matching
 * Initial method runs, and InitialModuleData allocates only the lists the given module type uses.
 * Because these are structs, setters or Initial calls on a copy leave the original unchanged,
 * though copies share the same list objects.
 */
using System.Collections.Generic;

namespace StateShowGP
{
    public struct _SystemData
    {
        #region --Parameter--

        private int _nState;          // 데이터 상태     (0: None , 1: Modified , 2: OK , 3 : Error)
        private string _sysCrc;
        private string _softwareCrc;
        private List<int> _runResultList; /// System 수행 결과.
        #endregion

        #region --Initial--
        /// <summary>
        /// Replaces any list assigned through RunResultList with a new empty one, so earlier
        /// results are dropped rather than cleared in place.
        /// </summary>
        public void InitialSystemData()
        {
            _nState = 0;
            _sysCrc = "0";
            _softwareCrc = "0";
            _runResultList = new List<int>();
        }
        #endregion

        #region --Property--

        public int DataState
        {
            get
            {
                return _nState;
            }
            set
            {
                _nState = value;
            }
        }
        public string SysCrc
        {
            get
            {
                return _sysCrc;
            }
            set
            {
                _sysCrc = value;
            }
        }
        public string SoftwareCrc
        {
            get
            {
                return _softwareCrc;
            }
            set
            {
                _softwareCrc = value;
            }
        }
        /// <summary>
        /// The setter accepts any list, including null, and a struct never initialised also returns
        /// null here.
        /// </summary>
        public List<int> RunResultList
        {
            get
            {
                return _runResultList;
            }
            set
            {
                _runResultList = value;
            }
        }
        #endregion
    }
    public struct _ModuleData
    {
        #region --Parameter--
        private int _nState;          // 데이터 상태     (0: None , 1: Modified , 2: OK , 3 : Error)

        private List<int> _inDataList;
        private List<int> _outDataList;
        private List<string> _encoderDataList;
        private List<string> _lidarDataList;

        #endregion

        #region --Initial--
        /// <summary>
        /// Nulling all four lists first means re-initialising with another type keeps no list from
        /// the earlier type.
        /// </summary>
        public void InitialModuleData(int nModuleType)
        {
            _nState = 0;
            _inDataList = null;
            _outDataList = null;
            _encoderDataList = null;
            _lidarDataList = null;

            // Type 0 gets all four lists, types 1 and 2 get only input and output, and any other
            // value, such as 3 or -1, gets only the encoder list.
            switch (nModuleType)
            {
                case 0:
                    _inDataList = new List<int>();
                    _outDataList = new List<int>();
                    _encoderDataList = new List<string>();
                    _lidarDataList = new List<string>();
                    break;
                case 1:
                case 2:
                    _inDataList = new List<int>();
                    _outDataList = new List<int>();
                    break;
                default :
                    _encoderDataList = new List<string>();
                    break;
            }
        }
        #endregion

        #region --Property--

        public int DataState
        {
            get
            {
                return _nState;
            }
            set
            {
                _nState = value;
            }
        }

        /// <summary>
        /// Returns the list itself, so callers edit it directly; it is null when the module type
        /// skipped it.
        /// </summary>
        public List<int> DataInList
        {
            get
            {
                return _inDataList;
            }
        }

        public List<int> DataOutList
        {
            get
            {
                return _outDataList;
            }
        }
        public List<string> DataEncoderList
        {
            get
            {
                return _encoderDataList;
            }
        }
        public List<string> DataLidarList
        {
            get
            {
                return _lidarDataList;
            }
        }
        #endregion
    }
}
