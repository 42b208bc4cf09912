using System;
using Newtonsoft.Json.Linq;

namespace libCommon
{
    public static class libJsonSplit
    {
        /// <summary>
        /// True for a JSON object or array, false for anything else.
        /// </summary>
        public static bool IsJson(string text)
        {
            try
            {
                JToken token = JToken.Parse(text);
                return token is JObject || token is JArray;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
