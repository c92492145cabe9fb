namespace ZoomLa.Common
{
    public static class DataConverter
    {
        // The text as an int, 0 where it is no number.
        public static int CLng(string input)
        {
            int value;
            int.TryParse(input, out value);
            return value;
        }
    }
}
