/*
 * Holds one suggestion entry in a mutable object: six strings, a nested BaiduLocationModel and two
 * longs, all plain get/set with no validation or link between them. A new instance has null
 * strings and a null Location, and zero for Cityid and Adcode. A zero there therefore cannot be
 * told apart from a value that was never set.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Baidu
{
    public sealed class BaiduSuggestionResultModel
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BaiduLocationModel location;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string province;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string city;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string district;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string business;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long cityid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long adcode;

        #endregion

        #region Public methods

        public string Name
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// Location holds a reference to a separate BaiduLocationModel, so callers must test it for
        /// null before reading Lat or Lng. The getter returns that same instance, so changes made
        /// through it show here too.
        /// </summary>
        public BaiduLocationModel Location
        {
            get => location;
            set => location = value;
        }

        public string Uid
        {
            get => uid;
            set => uid = value;
        }

        public string Province
        {
            get => province;
            set => province = value;
        }

        public string City
        {
            get => city;
            set => city = value;
        }

        public string District
        {
            get => district;
            set => district = value;
        }

        public string Business
        {
            get => business;
            set => business = value;
        }

        public long Cityid
        {
            get => cityid;
            set => cityid = value;
        }

        public long Adcode
        {
            get => adcode;
            set => adcode = value;
        }
        #endregion
    }
}
