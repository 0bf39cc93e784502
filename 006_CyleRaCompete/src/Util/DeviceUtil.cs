/*
 * Turns an iOS model identifier into a readable device name by looking it up in one fixed table.
 * Identifiers the table does not hold, and null, are returned unchanged. The table is built once
 * as a static readonly dictionary and only read afterwards.
 */
using System.Collections.Generic;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Holds no state except the table. Several identifiers can map to the same name. Keys use the
    /// default string comparer, so they must match exactly, including case.
    /// </summary>
    public static class DeviceUtil
    {
        /// <summary>
        /// Apple's model identifiers (what iOS reports as the model) and the names people know.
        /// </summary>
        private static readonly Dictionary<string, string> IOSModelNames = new Dictionary<string, string>
        {
            ["iPhone10,1"] = "iPhone 8", ["iPhone10,4"] = "iPhone 8",
            ["iPhone10,2"] = "iPhone 8 Plus", ["iPhone10,5"] = "iPhone 8 Plus",
            ["iPhone10,3"] = "iPhone X", ["iPhone10,6"] = "iPhone X",
            ["iPhone11,2"] = "iPhone XS", ["iPhone11,4"] = "iPhone XS Max", ["iPhone11,6"] = "iPhone XS Max",
            ["iPhone11,8"] = "iPhone XR",
            ["iPhone12,1"] = "iPhone 11", ["iPhone12,3"] = "iPhone 11 Pro", ["iPhone12,5"] = "iPhone 11 Pro Max",
            ["iPhone12,8"] = "iPhone SE (2nd generation)",
            ["iPhone13,1"] = "iPhone 12 mini", ["iPhone13,2"] = "iPhone 12",
            ["iPhone13,3"] = "iPhone 12 Pro", ["iPhone13,4"] = "iPhone 12 Pro Max",
            ["iPhone14,4"] = "iPhone 13 mini", ["iPhone14,5"] = "iPhone 13",
            ["iPhone14,2"] = "iPhone 13 Pro", ["iPhone14,3"] = "iPhone 13 Pro Max",
            ["iPhone14,6"] = "iPhone SE (3rd generation)",
            ["iPhone14,7"] = "iPhone 14", ["iPhone14,8"] = "iPhone 14 Plus",
            ["iPhone15,2"] = "iPhone 14 Pro", ["iPhone15,3"] = "iPhone 14 Pro Max",
            ["iPhone15,4"] = "iPhone 15", ["iPhone15,5"] = "iPhone 15 Plus",
            ["iPhone16,1"] = "iPhone 15 Pro", ["iPhone16,2"] = "iPhone 15 Pro Max",
            ["i386"] = "Simulator", ["x86_64"] = "Simulator", ["arm64"] = "Simulator",
        };

        /// <summary>
        /// The known name of an iOS model identifier such as "iPhone14,2"; an unknown identifier
        /// comes back as it is.
        /// </summary>
        public static string GetiOSDeviceModel(string model)
        {
            // The null check must come first, because TryGetValue throws on a null key, so null
            // comes back as null. For example, "iPhone14,2" gives "iPhone 13 Pro" and "iPhone99,9"
            // is returned as given.
            return model != null && IOSModelNames.TryGetValue(model, out var name) ? name : model;
        }
    }
}
