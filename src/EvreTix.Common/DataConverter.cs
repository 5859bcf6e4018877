/*
 * Parses text as an int; overflowing input such as "99999999999" also gives 0.
 */
namespace EvreTix.Common
{
    public class DataConverter
    {
        //转换为整数，空或非数字时为0
        public static int CLng(string input)
        {
            int result;
            int.TryParse(input, out result);
            return result;
        }
    }
}
