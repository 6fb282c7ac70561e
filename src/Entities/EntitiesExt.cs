/*
 * Flattens a Bill into the string form fields that PutBill sends, by reflecting over its public
 * properties. status is skipped, and null strings and a null error are left out. amount is written
 * with a point decimal separator and lifetime as yyyy-MM-ddTHH:mm:ss. Everything else goes through
 * ToString, so the ccy enum sends its member name.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Collections.Generic;
using System;
using System.Globalization;

namespace Renrilix.Qiwi.Entities
{
    public static class EntitiesExt
    {
        static readonly IFormatProvider provider = new NumberFormatInfo() { NumberDecimalSeparator = ".", NumberDecimalDigits = 2 };

        public static Dictionary<string, string> ToDictionary(this Bill bill)
        {
            // A null bill gives null, which MakeRequest treats as no parameters.
            if (bill == null) return null;
            var dic = new Dictionary<string, string>();
            foreach (PropertyInfo prop in bill.GetType().GetProperties())
            {
                if (prop.Name == "status") continue; //при выстании счета статус не выставляется.

                var val = prop.GetValue(bill, null);
                if (val != null)
                {
                    switch (prop.Name)
                    {
                        case "amount":
                            dic.Add(prop.Name, ((decimal)val).ToString(provider));
                            break;
                        case "lifetime":
                            dic.Add(prop.Name, ((DateTime)val).ToString("yyyy-MM-ddTHH:mm:ss"));
                            break;
                        default:
                            dic.Add(prop.Name, val.ToString());
                            break;
                    }
                }

            }

            return dic;
        }
    }
}
