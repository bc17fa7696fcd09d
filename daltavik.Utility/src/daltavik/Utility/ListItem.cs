/*
 * Pairs a display key with a string value; ToString returns Key, so list controls that show items
 * through ToString display the key while Value rides along.
 */
using System;

namespace daltavik.Utility
{
    public class ListItem
    {
        private string key;
        private string value;

        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public ListItem(string pKey, string pValue)
        {
            Key = pKey;
            Value = pValue;
        }

        /// <summary>
        /// Convert an instance to a string type
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null Key gives null.
            return Key;
        }

    }
}
