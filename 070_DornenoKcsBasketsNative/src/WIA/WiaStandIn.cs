// Stand-in for the Windows Image Acquisition library (WIA, whose interop types the part embeds), which is not served here: no scanner is attached, so the device manager lists no device.
using System.Collections;
using System.Collections.Generic;

namespace WIA
{
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType = 0,
        ScannerDeviceType = 1,
        CameraDeviceType = 2,
        VideoDeviceType = 3
    }

    public class DeviceManager
    {
        public DeviceInfos DeviceInfos { get; } = new DeviceInfos();
    }

    public class DeviceInfos : IEnumerable<DeviceInfo>
    {
        readonly List<DeviceInfo> _devices = new List<DeviceInfo>();

        public int Count => _devices.Count;

        public IEnumerator<DeviceInfo> GetEnumerator() => _devices.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _devices.GetEnumerator();
    }

    public class DeviceInfo
    {
        public string DeviceID { get; set; }

        public WiaDeviceType Type { get; set; }

        public Properties Properties { get; } = new Properties();

        public Device Connect() => new Device();
    }

    public class Device
    {
        public Items Items { get; } = new Items();
    }

    public class Items
    {
        readonly List<Item> _items = new List<Item> { new Item() };

        /// <summary>1-based, as WIA's collections.</summary>
        public Item this[int index] => _items[index - 1];
    }

    public class Item : IItem
    {
        public Properties Properties { get; } = new Properties();
    }

    public class Properties
    {
        readonly Dictionary<string, Property> _properties = new Dictionary<string, Property>();

        public Property this[object name]
        {
            get
            {
                var key = name.ToString();
                if (!_properties.TryGetValue(key, out var property))
                {
                    _properties[key] = property = new Property { Name = key };
                }
                return property;
            }
        }
    }

    public class Property
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ImageFile
    {
        public void SaveFile(string path)
        {
            System.IO.File.WriteAllBytes(path, new byte[0]);
        }
    }

    public class CommonDialog : ICommonDialog
    {
        public object ShowTransfer(Item Item, string FormatID = "{00000000-0000-0000-0000-000000000000}", bool CancelError = false) => new ImageFile();
    }
}
