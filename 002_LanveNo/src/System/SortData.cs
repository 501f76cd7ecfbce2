/*
 * Pairs a sort key with an array index, both starting at -1.
 */
namespace LanveNo.System
{
    /// <summary>
    /// ソートリスト
    /// </summary>
    public class SortData
    {
        public int Key = -1;
        public int ArrayNum = -1;
    }
}
