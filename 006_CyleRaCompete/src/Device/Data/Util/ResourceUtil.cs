/*
 * Maps swing templates and device positions to display strings and lists the selectable values of
 * each. GetSwingTemplateString and GetDevicePositionString look the value up in the matching map
 * and return null for values without an entry. GolfSwingDetector uses the swing lookup to label
 * its templates.
 */
using CyleRa.Compete.Device.Data.Interfaces;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Device.Data.Util
{
    public static class ResourceUtil
    {
        public static string GetSwingTemplateString(SwingTemplate swingTemplate)
        {
            // An enum value with no entry, such as an integer cast to SwingTemplate, returns null
            // instead of throwing.
            if (SwingTemplateMap.ContainsKey(swingTemplate))
            {
                return SwingTemplateMap[swingTemplate];
            }
            return null;
        }

        public static string GetDevicePositionString(DevicePosition devicePosition)
        {
            if (DevicePositionMap.ContainsKey(devicePosition))
            {
                return DevicePositionMap[devicePosition];
            }
            return null;
        }

        /// <summary>
        /// The selectable templates are all twelve mapped values except Unknown, which appears only
        /// in the map, as "Unspecified".
        /// </summary>
        public static IList<SwingTemplate> SwingTemplateList = new List<SwingTemplate>()
        {
            SwingTemplate.Driver,
            SwingTemplate.FairwayWood,
            SwingTemplate.LongIron,
            SwingTemplate.MidIron,
            SwingTemplate.FullWedge,
            SwingTemplate.HalfWedge,
            SwingTemplate.Chip,
            SwingTemplate.SandShot,
            SwingTemplate.LongPutt,
            SwingTemplate.ShortPutt,
            SwingTemplate.LargeSwing,
            SwingTemplate.SmallSwing
        };

        public static IDictionary<SwingTemplate, string> SwingTemplateMap = new Dictionary<SwingTemplate, string>()
        {
            { SwingTemplate.Unknown, "Unspecified" },
            { SwingTemplate.Driver, "Driver" },
            { SwingTemplate.FairwayWood, "Fairway Wood" },
            { SwingTemplate.LongIron, "Long Iron" },
            { SwingTemplate.MidIron, "Mid Iron" },
            { SwingTemplate.FullWedge, "Full Wedge" },
            { SwingTemplate.HalfWedge, "Half Wedge" },
            { SwingTemplate.Chip, "Chip" },
            { SwingTemplate.SandShot, "Sand Shot" },
            { SwingTemplate.LongPutt, "Long Putt" },
            { SwingTemplate.ShortPutt, "Short Putt" },
            { SwingTemplate.LargeSwing, "Large Swing" },
            { SwingTemplate.SmallSwing, "Small Swing" }
        };

        /// <summary>
        /// The selectable positions likewise leave out Unknown, which exists only in
        /// DevicePositionMap.
        /// </summary>
        public static IList<DevicePosition> DevicePositionList = new List<DevicePosition>()
        {
            DevicePosition.Wrist,
            DevicePosition.FrontRightPocket,
            DevicePosition.FrontLeftPocket
        };

        public static IDictionary<DevicePosition, string> DevicePositionMap = new Dictionary<DevicePosition, string>()
        {
            { DevicePosition.Unknown, "Unspecified" },
            { DevicePosition.Wrist, "Wrist (Either Hand)" },
            { DevicePosition.FrontRightPocket, "Front Right Pocket" },
            { DevicePosition.FrontLeftPocket, "Front Left Pocket" },
        };
    }
}
