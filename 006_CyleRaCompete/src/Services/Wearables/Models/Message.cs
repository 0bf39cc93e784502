/*
 * Defines the message passed between the app and a wearable, with JSON names taken from the
 * DataMember attributes and enums written as names. Messages can only be created through the
 * nested Builder because the constructor is protected. A request gets a random id, and a response
 * copies that id and the method from its request so the two can be matched. Payloads are stored as
 * JSON strings produced by MessageExtensions.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyleRa.Compete.Services.Wearables.Models
{
	/// <summary>
	/// This alias is added for JSON serialization consistency and ensuring member
	/// properties are serialized as camel-case.
	/// </summary>
	[DataContract]
	public class Message
	{
		/// <summary>
		/// Correlates a response with its request; null when neither ConfigureRequest nor
		/// SetRequestId was used.
		/// </summary>
		[DataMember(Name = "requestId")]
		public int? RequestId { get; set; }

		[DataMember(Name = "command")]
		public int? Command { get; set; }

		[DataMember(Name = "payload")]
		public string Payload { get; set; }

		/// <summary>
		/// Defaults to UpdateContext with phrase NoReply, so an unconfigured message is a one-way
		/// context update.
		/// </summary>
		[DataMember(Name = "method"), JsonConverter(typeof(StringEnumConverter))]
		public Method Method { get; set; } = Method.UpdateContext;

		[DataMember(Name = "phrase"), JsonConverter(typeof(StringEnumConverter))]
		public Phrase Phrase { get; set; } = Phrase.NoReply;

		/// <summary>
		/// Protected so that code outside this class hierarchy cannot create a message without the
		/// Builder.
		/// </summary>
		protected Message()
		{
		}

		public class Builder
		{
			/// <summary>
			/// The builder wraps one instance, and Build returns that same object every time, so
			/// calling a setter after Build changes the message already handed out.
			/// </summary>
			private Message message = new Message();

			public Message.Builder ConfigureRequest()
			{
				message.Phrase = Phrase.Request;
				// Random.Next never returns a negative value, so request ids are never negative.
				message.RequestId = new Random().Next();
				return this;
			}

			public Message.Builder ConfigureResponse(Message request)
			{
				if (request == null)
				{
					throw new ArgumentNullException(nameof(request));
				}

				// The method and id are copied from the request, and anything set earlier is
				// overwritten.
				message.Method = request.Method;
				message.Phrase = Phrase.Response;
				message.RequestId = request.RequestId;
				return this;
			}

			public Message.Builder SetMethod(Method command)
			{
				message.Method = command;
				return this;
			}

			public Message.Builder SetPhrase(Phrase phrase)
			{
				message.Phrase = phrase;
				return this;
			}

			public Message.Builder SetRequestId(int requestId)
			{
				message.RequestId = requestId;
				return this;
			}

			public Message.Builder SetCommand(int command)
			{
				message.Command = command;
				return this;
			}

			public Message.Builder SetCommand<T>(T value) where T : Enum
			{
				// Converts through the enum's numeric value; a value that does not fit in an int
				// throws.
				message.Command = Convert.ToInt32(value);
				return this;
			}

			public Message.Builder SetPayload(string payload)
			{
				message.Payload = payload;
				return this;
			}

			public Message.Builder SetPayload<T>(T @object) where T : class
			{
				// A serialization failure is swallowed and leaves Payload unchanged.
				message.TrySetPayload(@object);
				return this;
			}

			public Message Build()
			{
				return message;
			}
		}
	}
}
