/*
 * Rotates a movement sample's acceleration vector by the sample's attitude angles: pitch about X
 * first, then roll about Y, then yaw about Z. The rotated components replace the acceleration on
 * the same data object, which is then returned. The angles are passed straight to
 * Matrix4x4.CreateRotation*, which takes radians.
 */
using System.Numerics;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Device.Services.DataTransformers
{
	public class AttitudeCorrectionMovementDataTransformer : IDeviceDataTransformer<MovementData>
	{
		public MovementData TransformData(MovementData data)
		{
			var x = (float)data.Acceleration.X;
			var y = (float)data.Acceleration.Y;
			var z = (float)data.Acceleration.Z;

			var yaw = (float)data.Attitude.Yaw;
			var pitch = (float)data.Attitude.Pitch;
			var roll = (float)data.Attitude.Roll;

			Vector4 vector = new Vector4(x, y, z, 1);

			Matrix4x4 rotationX = Matrix4x4.CreateRotationX(pitch);
			Matrix4x4 rotationY = Matrix4x4.CreateRotationY(roll);
			Matrix4x4 rotationZ = Matrix4x4.CreateRotationZ(yaw);

			// Rotations do not commute, so reordering these three steps yields a different vector.
			vector = Vector4.Transform(vector, rotationX);
			vector = Vector4.Transform(vector, rotationY);
			vector = Vector4.Transform(vector, rotationZ);

			data.Acceleration = new Acceleration
			{
				X = vector.X,
				Y = vector.Y,
				Z = vector.Z
			};

			return data;
		}
	}
}
