// WCF-Proxy-Basis (wie NetCFSvcUtil sie als CFClientBase.cs erzeugt), hier über das WCF des .NET Framework
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Tools.ServiceModel
{
	/// <summary>
	/// Per-operation data: request and reply action, and whether each body is wrapped in the
	/// contract's wrapper element.
	/// </summary>
	public class CFInvokeInfo
	{
		public string Action;
		public bool RequestIsWrapped;
		public string ReplyAction;
		public bool ResponseIsWrapped;
	}

	public class CFClientBase<TChannel> where TChannel : class
	{
		/// <summary>
		/// Shared by all proxies and guarded by a lock, keyed by full type name plus the wrapped
		/// flag, e.g. "Ns.GetRequest" + "True".
		/// </summary>
		private static Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
		private Binding binding;
		private EndpointAddress remoteAddress;
		private BindingParameterCollection parameters = new BindingParameterCollection();
		/// <summary>
		/// Factory and channel are built lazily by the first call, then reused until Close or a
		/// fault.
		/// </summary>
		private IChannelFactory<IRequestChannel> factory;
		private IRequestChannel channel;

		protected CFClientBase(Binding binding, EndpointAddress remoteAddress)
		{
			this.binding = binding;
			this.remoteAddress = remoteAddress;
		}

		protected BindingParameterCollection Parameters
		{
			get { return parameters; }
		}

		// Der Aufruf wartet ohne den SynchronizationContext des UI-Threads: Monos HTTP-Kanal setzte seine Fortsetzungen sonst
		// auf den blockierten UI-Thread, und der Aufruf hinge bis zum Timeout (Netlogistik-Fehler).
		protected TResponse Invoke<TRequest, TResponse>(CFInvokeInfo info, TRequest request)
		{
			SynchronizationContext ui = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				return InvokeChannel<TRequest, TResponse>(info, request);
			}
			finally
			{
				// Restored in finally, so the UI thread gets its context back even when the call
				// throws.
				SynchronizationContext.SetSynchronizationContext(ui);
			}
		}

		private TResponse InvokeChannel<TRequest, TResponse>(CFInvokeInfo info, TRequest request)
		{
			// A faulted channel cannot be used again, so it and its factory are aborted and
			// rebuilt below.
			if (channel != null && channel.State == CommunicationState.Faulted)
			{
				channel.Abort();
				if (factory != null)
					factory.Abort();
				channel = null;
				factory = null;
			}
			if (channel == null)
			{
				factory = binding.BuildChannelFactory<IRequestChannel>(parameters);
				factory.Open();
				channel = factory.CreateChannel(remoteAddress);
				channel.Open();
			}
			FieldInfo[] fields;
			// The values are taken in the same Order-sorted field order that the serializer's
			// members use.
			XmlSerializer serializer = GetSerializer(typeof(TRequest), info.RequestIsWrapped, out fields);
			object[] values = new object[fields.Length];
			for (int i = 0; i < fields.Length; i++)
				values[i] = fields[i].GetValue(request);
			Message reply = channel.Request(Message.CreateMessage(binding.MessageVersion, info.Action, new ContractBodyWriter(serializer, values)));
			if (reply.IsFault)
			{
				// Turns a SOAP fault reply into a FaultException with the server's reason and
				// code.
				MessageFault fault = MessageFault.CreateFault(reply, 0x10000);
				throw new FaultException(fault.Reason, fault.Code);
			}
			// A reply without an action is accepted; any other action than ReplyAction is
			// rejected.
			if (reply.Headers.Action != null && reply.Headers.Action != info.ReplyAction)
				throw new ProtocolException("Unerwartete Antwort: " + reply.Headers.Action);
			serializer = GetSerializer(typeof(TResponse), info.ResponseIsWrapped, out fields);
			using (XmlDictionaryReader reader = reply.GetReaderAtBodyContents())
				values = (object[])serializer.Deserialize(reader);
			// TResponse needs a public parameterless constructor. The deserialized values are
			// copied back field by field in Order order.
			TResponse response = Activator.CreateInstance<TResponse>();
			for (int i = 0; i < fields.Length; i++)
				fields[i].SetValue(response, values[i]);
			return response;
		}

		/// <summary>
		/// After Close the next Invoke builds a new factory and channel.
		/// </summary>
		public void Close()
		{
			if (channel != null)
				channel.Close();
			if (factory != null)
				factory.Close();
			channel = null;
			factory = null;
		}

		protected static void ApplyProtection(string action, ScopedMessagePartSpecification parts, bool protection)
		{
			// When protection is true, the body is included for this action; otherwise no parts
			// are added.
			parts.AddParts(protection ? new MessagePartSpecification(true) : MessagePartSpecification.NoParts, action);
		}

		protected static bool IsSecureMessageBinding(Binding binding)
		{
			// True only when the binding's elements include a SecurityBindingElement.
			return binding != null && binding.CreateBindingElements().Find<SecurityBindingElement>() != null;
		}

		// Nachrichtenvertrag ([MessageContract] mit [MessageBodyMember]-Feldern) über den XmlSerializer abbilden
		private static XmlSerializer GetSerializer(Type type, bool wrapped, out FieldInfo[] fields)
		{
			// The fields are collected on every call, even on a cache hit, so the out parameter is
			// always set.
			List<FieldInfo> list = new List<FieldInfo>();
			foreach (FieldInfo f in type.GetFields())
				if (Attribute.IsDefined(f, typeof(MessageBodyMemberAttribute)))
					list.Add(f);
			list.Sort(delegate(FieldInfo a, FieldInfo b) { return BodyMember(a).Order.CompareTo(BodyMember(b).Order); });
			fields = list.ToArray();
			lock (serializers)
			{
				XmlSerializer serializer;
				if (serializers.TryGetValue(type.FullName + wrapped, out serializer))
					return serializer;
				MessageContractAttribute contract = (MessageContractAttribute)Attribute.GetCustomAttribute(type, typeof(MessageContractAttribute));
				XmlReflectionMember[] members = new XmlReflectionMember[fields.Length];
				for (int i = 0; i < fields.Length; i++)
				{
					MessageBodyMemberAttribute body = BodyMember(fields[i]);
					members[i] = new XmlReflectionMember();
					members[i].MemberName = fields[i].Name;
					members[i].MemberType = fields[i].FieldType;
					members[i].XmlAttributes = new XmlAttributes(fields[i]);
					// A field without its own XmlElement gets a default one, so that name and
					// namespace can come from MessageBodyMember.
					if (members[i].XmlAttributes.XmlElements.Count == 0)
						members[i].XmlAttributes.XmlElements.Add(new XmlElementAttribute());
					XmlElementAttribute element = members[i].XmlAttributes.XmlElements[0];
					// An explicit XmlElement name wins over the MessageBodyMember name, and an
					// explicit namespace wins over the body namespace.
					if (element.ElementName == "" && body.Name != null)
						element.ElementName = body.Name;
					if (element.Namespace == null)
						element.Namespace = body.Namespace;
				}
				// The wrapper name and namespace come from the type's MessageContract; wrapped
				// decides whether the members are enclosed in that element.
				XmlMembersMapping mapping = new XmlReflectionImporter().ImportMembersMapping(contract.WrapperName, contract.WrapperNamespace, members, wrapped);
				serializer = XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
				serializers[type.FullName + wrapped] = serializer;
				return serializer;
			}
		}

		private static MessageBodyMemberAttribute BodyMember(FieldInfo field)
		{
			return (MessageBodyMemberAttribute)Attribute.GetCustomAttribute(field, typeof(MessageBodyMemberAttribute));
		}

		/// <summary>
		/// Writes the message body by serializing the value array with the mapped serializer;
		/// base(true) marks the body as buffered.
		/// </summary>
		private class ContractBodyWriter : BodyWriter
		{
			private XmlSerializer serializer;
			private object[] values;

			public ContractBodyWriter(XmlSerializer serializer, object[] values) : base(true)
			{
				this.serializer = serializer;
				this.values = values;
			}

			protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
			{
				serializer.Serialize(writer, values);
			}
		}
	}
}
