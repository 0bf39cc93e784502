/*
 * Encodes location, movement or combined device records into a framed byte array. The frame is a
 * header holding a fixed marker, a content type and the data length, then the data, then a CRC-32
 * over header and data. Each part is built by WriteBytes into its own array, and the parts are
 * then written one after another. Values pass through ByteOrderUtil.SwapBytes before BinaryWriter
 * writes them.
 */
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Library.ByteOrder;
using CyleRa.Compete.Library.Checksums;
using System;
using System.IO;
using System.Linq;

namespace CyleRa.Compete.Device.Data.Serializers
{
    public class DeviceDataSerializer : IDeviceDataSerializer
    {
        public T Deserialize<T>(byte[] bytes) where T : DataItem
        {
            return default(T);
        }

        public byte[] Serialize<T>(T dataItem) where T : DataItem
        {
            try
            {
                byte[] header = null;
                byte[] data = null;
                ushort contentType = 0;
                ushort dataLength = 0;
                UInt32 crcFooter = 0;
                // Content type 1 is location, 2 is movement and 3 is combined. DeviceData does not
                // derive from the other two, so the order of these checks does not change the
                // result.
                if (dataItem is LocationData locationData)
                {
                    contentType = 1;
                    data = GetBytes(locationData);
                }
                else if (dataItem is MovementData movementData)
                {
                    contentType = 2;
                    data = GetBytes(movementData);
                }
                else if (dataItem is DeviceData deviceData)
                {
                    contentType = 3;
                    data = GetBytes(deviceData);
                }
                // Any other DataItem type leaves data null and contentType 0, which gives null.
                if (data == null || (contentType & 3) == 0)
                {
                    return null;
                }
                // The cast to ushort keeps only the low 16 bits of the array length in an
                // unchecked context.
                dataLength = (ushort)data.Length;
                header = GetHeaderBytes(contentType, dataLength);
                crcFooter = GetFooterBytes(header, data);
                // A CRC that comes out as 0 is treated as a failure and yields null.
                if (crcFooter == 0)
                {
                    return null;
                }
                return WriteBytes((writer) =>
                {
                    writer.Write(header);
                    writer.Write(data);
                    writer.Write(crcFooter);
                });
            }
            catch (Exception exception)
            {
                // Every exception is written to the console and turned into null, so callers get
                // null alike for unsupported types, a zero CRC and errors.
                Console.WriteLine($"[{GetType().Name}] Serialization Error: {exception}");
            }
            return null;
        }

        private byte[] GetHeaderBytes(ushort contentType, ushort dataLength)
        {
            return WriteBytes((writer) =>
            {
                // A fixed marker opens every frame, ahead of the type and length.
                writer.Write(ByteOrderUtil.SwapBytes(0xA5A5A5A5u));
                writer.Write(ByteOrderUtil.SwapBytes(contentType));
                writer.Write(ByteOrderUtil.SwapBytes(dataLength));
            });
        }

        private UInt32 GetFooterBytes(byte[] header, byte[] data)
        {
            // The CRC covers header and data but not itself, and it is computed before the byte
            // swap.
            return ByteOrderUtil.SwapBytes(CRC32Util.GetCRC(header.Concat(data).ToArray()));
        }

        private byte[] GetBytes(LocationData locationData)
        {
            double lat = locationData.Coordinate.Latitude;
            double lon = locationData.Coordinate.Longitude;
            double alt = locationData.Altitude;
            return WriteBytes((writer) =>
            {
                // Each double is first converted to its bit pattern, so SwapBytes works on integer
                // bits; the order is latitude, longitude, altitude.
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(lat)));
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(lon)));
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(alt)));
            });
        }

        private byte[] GetBytes(MovementData movementData)
        {
            double accelX = movementData.Acceleration.X;
            double accelY = movementData.Acceleration.Y;
            double accelZ = movementData.Acceleration.Z;
            // Only the three acceleration components are encoded, so attitude and rotation are not
            // part of the frame.
            return WriteBytes((writer) =>
            {
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(accelX)));
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(accelY)));
                writer.Write(ByteOrderUtil.SwapBytes(ByteOrderUtil.ToLongBits(accelZ)));
            });
        }

        private byte[] GetBytes(DeviceData deviceData)
        {
            // Missing parts are replaced by new empty objects, so the combined payload always
            // holds both blocks, location first.
            byte[] locationBytes = GetBytes(deviceData.Location ?? new LocationData());
            byte[] movementBytes = GetBytes(deviceData.Movement ?? new MovementData());
            return WriteBytes((writer) =>
            {
                writer.Write(locationBytes);
                writer.Write(movementBytes);
            });
        }

        private byte[] WriteBytes(Action<BinaryWriter> writeHandler)
        {
            byte[] result;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(memoryStream))
                {
                    // A null handler yields an empty array. The array is copied out of the stream
                    // before the writer and the stream are disposed.
                    writeHandler?.Invoke(writer);
                    result = memoryStream.ToArray();
                }
            }
            return result;
        }
    }
}
