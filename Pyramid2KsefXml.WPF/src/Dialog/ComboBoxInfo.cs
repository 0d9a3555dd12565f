/*
 * Wraps any object as a key and description pair for a combo box. Create keys a SessionHistory by
 * its ReferenceNumber and keys any other object by its ToString(), keeping the object itself as
 * Description. CreateList maps a sequence through Create. DescriptionTxt turns Description into
 * text: a string is returned as is, then a public DescForComboBox method found by reflection is
 * tried, then ToString().
 */
using System.Collections.Generic;
using System.Reflection;
using Talberix.KSeF.Communication;

namespace Pyramid2KsefXml.WPF.Dialog
{

    /// <summary>
    /// Class to return combobox value and text
    /// </summary>
    public class ComboBoxInfo
    {
        public ComboBoxInfo()
        {
        }

        public ComboBoxInfo(string key)
        {
            Key = key;
        }

        public ComboBoxInfo(string key, object desc)
        {
            Key = key;
            Description = desc;
        }

        public string Key { get; set; }

        public object Description { get; set; }

        public string DescriptionTxt
        {
            get
            {
                if (Description == null)
                {
                    return "";
                }
                if (Description is string descStr)
                {
                    return descStr;
                }
                else
                {
                    // Looks up a public method named DescForComboBox on the runtime type; it is
                    // called with no arguments and its result is cast to string.
                    MethodInfo? meth = Description.GetType().GetMethod("DescForComboBox");
                    if(meth != null)
                    {
                        // Wywołanie DescForComboBox()
                        return (string)meth.Invoke(Description, null)!;
                    }
                    return Description.ToString()!;
                }
            }
        }

        /// <summary>
        /// Wherever the item is rendered through ToString, the key is shown, not the description.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Conversion from object to ComboBoxInfo
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static ComboBoxInfo? Create(object? o)
        {
            if (o == null)
            {
                return null;
            }

            // Session history entries are keyed by their reference number rather than by
            // ToString().
            if (o is SessionHistory sessionHistory)
            {
                return new ComboBoxInfo()
                {
                    Key = sessionHistory.ReferenceNumber,
                    Description = o
                };
            }
            else
            {
                return new ComboBoxInfo(o.ToString()!, o);
            }
        }

        public static List<ComboBoxInfo>? CreateList(IEnumerable<object?>? list)
        {
            if(list == null) return null;
            List<ComboBoxInfo> res = new List<ComboBoxInfo>();
            foreach (object? o in list)
            {
                // A null element yields a null entry, so the result holds one item per input,
                // nulls included.
                res.Add(Create(o)!);
            }
            return res;
        }
    }
}
