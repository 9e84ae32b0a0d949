using System.Runtime.InteropServices;

namespace rail
{
    /// <summary>
    /// Filter values are held as strings even for numeric properties; value_type says how to
    /// compare them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RoomInfoListFilterKey
    {
        public string key_name = "";
        public EnumRailPropertyValueType value_type = EnumRailPropertyValueType.NUMBER;
        public string filter_value = "";
        public EnumRailComparisonType comparison_type = EnumRailComparisonType.EQUAL;
    };

    /// <summary>
    /// Defaults sort numeric property values in descending order; close_to_value only matters for
    /// the close-to sort type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RoomInfoListSorter
    {
        /// <summary>
        /// property key will be sorted
        /// </summary>
        public string property_key = "";

        /// <summary>
        /// sort type
        /// </summary>
        public EnumRailSortType property_sort_type = EnumRailSortType.ORDER_DESC;
        
        /// <summary>
        /// property value type
        /// </summary>
        public EnumRailPropertyValueType property_value_type = EnumRailPropertyValueType.NUMBER;

        /// <summary>
        /// sort type closeto, sort result close to this value
        /// </summary>
        public double close_to_value = 0;
    };
}
