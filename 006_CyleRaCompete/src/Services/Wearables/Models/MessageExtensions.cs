/*
 * Holds the shared JSON settings and the helpers that read and write message commands and
 * payloads. TypeNameHandling.Auto writes a $type name whenever the runtime type differs from the
 * declared one. On reading, PayloadSerializationBinder accepts only an allowlist of types and
 * rejects the rest with an exception. Every Try and As helper catches these exceptions and reports
 * them as false or null, so a bad payload never throws to the caller.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.Services.Wearables.Models
{
	/// <summary>
	/// Extension methods for additional formatting and marshalling of message payloads as needed.
	/// </summary>
	public static class MessageExtensions
	{
		/// <summary>
		/// These settings are shared by every serialize and deserialize call here and by
		/// MessageFactory, so a change affects both directions.
		/// </summary>
		public static JsonSerializerSettings SerializerSettings { get; } = new JsonSerializerSettings()
		{
			//NOTE: In order to restore unknown type instances from the JSON string, the serializer must
			//      embed the type reflection names into the JSON message so that it know what type of
			//      object to create. Having unknown objects in the parsed output are a pain because using
			//      dynamic C# won't work with unknown members without using operator overloading.
			TypeNameHandling = TypeNameHandling.Auto,
			SerializationBinder = new PayloadSerializationBinder(),

			//NOTE: The null values are excluded from the output JSON payload mostly to keep messages small
			//      to prevent hitting too much overhead related to XPC bundling large messages. This is a
			//      poor man's payload management in one mechanism.
			NullValueHandling = NullValueHandling.Ignore
		};

		private sealed class PayloadSerializationBinder : DefaultSerializationBinder
		{
			/// <summary>
			/// Called only when the JSON carries a $type name; the type is resolved first and then
			/// checked.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = base.BindToType(assemblyName, typeName);
				if (!IsAllowed(type))
				{
					throw new JsonSerializationException($"Type '{typeName}' is not permitted in message payloads.");
				}
				return type;
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays and generic arguments are checked recursively. For example, List<int>
				// passes because List comes from the core library and int is primitive, while
				// List<DateTime> fails because DateTime is neither primitive nor from an allowed
				// assembly.
				if (type.IsArray)
				{
					return IsAllowed(type.GetElementType());
				}
				if (type.IsGenericType)
				{
					Type definition = type.GetGenericTypeDefinition();
					// A generic definition must itself come from the core library or this
					// assembly, and every type argument must pass.
					if (definition.Assembly != typeof(object).Assembly && definition.Assembly != typeof(MessageExtensions).Assembly)
					{
						return false;
					}
					foreach (Type argument in type.GetGenericArguments())
					{
						if (!IsAllowed(argument))
						{
							return false;
						}
					}
					return true;
				}
				// Non-generic types pass only if they are primitive, string, or declared in this
				// assembly or in the assembly that holds IndividualLeaderBoardEntryBase.
				return type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(MessageExtensions).Assembly
					|| type.Assembly == typeof(IndividualLeaderBoardEntryBase).Assembly;
			}
		}

		public static bool TryGetCommand<T>(this Message message, out T value) where T : Enum
		{
			value = default;

			// A null message and a missing command both return false with value left at default.
			if (!(message?.Command.HasValue ?? false))
			{
				return false;
			}

			Type enumType = typeof(T);
			int command = message.Command.Value;

			// Only values defined in T count; command 7 when T has no member with value 7 returns
			// false and leaves value at default.
			bool commandExists = Enum.IsDefined(enumType, command);
			if (commandExists)
			{
				value = (T)Enum.ToObject(enumType, command);
			}

			return commandExists;
		}

		public static bool TryGetPayload<T>(this Message message, out T @object) where T : class
		{
			@object = default;

			try
			{
				// A null message or payload is read as an empty string, which Json.NET
				// deserializes to null, so the call returns true with a null object.
				string jsonString = message?.Payload ?? String.Empty;
				// A disallowed $type makes the binder throw, which lands in the catch below.
				@object = JsonConvert.DeserializeObject<T>(jsonString, MessageExtensions.SerializerSettings);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static T GetPayload<T>(this Message message) where T : class
		{
			T result;

			// A failed read and a null payload both return null, so the caller cannot tell them
			// apart.
			if (message != null && message.TryGetPayload(out result))
			{
				return result;
			}

			return default;
		}

		public static bool TrySetPayload<T>(this Message message, T @object) where T : class
		{
			try
			{
				string jsonString = JsonConvert.SerializeObject(@object, MessageExtensions.SerializerSettings);
				// A null message throws here and is reported as false.
				message.Payload = jsonString;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string AsJson(this Message message)
		{
			try
			{
				// Serializes the whole message with the same settings, so a nested payload object
				// would carry type names just as Payload does.
				return JsonConvert.SerializeObject(message, MessageExtensions.SerializerSettings);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
