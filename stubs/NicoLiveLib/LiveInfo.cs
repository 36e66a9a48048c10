// Stand-in for the live service's wrapper library (NicoLiveLib): the connected live's information.
namespace NicoLiveLib
{
    /// <summary>
    /// 放送情報
    /// </summary>
    public class LiveInfo
    {
        /// <summary>
        /// 放送番号(lv123 など)
        /// </summary>
        public string LiveNum { get; set; }

        /// <summary>
        /// 開始時刻(1970-01-01 UTC からの秒数)
        /// </summary>
        public long StartTime { get; set; }
    }
}
