/*
 * Deletes the stored "city_selected" preference when it holds "mainpage" (case-sensitive) or "fp"
 * or "sender" (any case), so later reads of that key, such as PrevisioneSettimanaTodayXmlParser's
 * Location, don't get those values.
 */
using System;

namespace WelvaLio.Patch
{
    public static class Patch2_0_1
    {
        public static void Fix()
        {
            if(App.SharedPreference.HasKey("city_selected"))
            {
                if(App.SharedPreference.Read("city_selected").CompareTo("mainpage") == 0 ||
                    App.SharedPreference.Read("city_selected").ToLower().CompareTo("fp") == 0 ||
                    App.SharedPreference.Read("city_selected").ToLower().CompareTo("sender") == 0)
                {
                    App.SharedPreference.Delete("city_selected");
                }
            }
        }
    }
}
