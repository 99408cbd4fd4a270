// Stand-in for CSkin's CCWin.SkinClass.Conversion (not served by NuGet): the three converters that
// FormBack calls on a grid cell's Value or Tag; the second argument is the fallback.
using System;

namespace CCWin.SkinClass
{
    public static class Conversion
    {
        public static int ToInt32(object data)
        {
            if (data == null || data is DBNull)
                return 0;
            int result;
            if (data is string)
                return int.TryParse((string)data, out result) ? result : 0;
            try
            {
                return Convert.ToInt32(data);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static bool ToBoolean(object data, bool defValue)
        {
            if (data == null || data is DBNull)
                return defValue;
            string text = data.ToString().Trim();
            if (text == "1")
                return true;
            if (text == "0")
                return false;
            bool result;
            return bool.TryParse(text, out result) ? result : defValue;
        }

        public static decimal ToDecimal(object data, decimal defValue)
        {
            if (data == null || data is DBNull)
                return defValue;
            try
            {
                return Convert.ToDecimal(data);
            }
            catch (Exception)
            {
                return defValue;
            }
        }
    }
}
