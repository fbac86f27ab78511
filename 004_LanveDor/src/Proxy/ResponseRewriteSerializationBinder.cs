/*
 * Lets only the two rewrite rule types be resolved from type names during deserialization; any
 * other name gets null from BindToType. Writing type names when serializing is passed unchanged to
 * Json.NET's DefaultSerializationBinder.
 */
using Newtonsoft.Json.Serialization;
using System;

namespace LanveDor.Proxy
{
	public class ResponseRewriteSerializationBinder : ISerializationBinder
	{
		static readonly DefaultSerializationBinder Binder = new DefaultSerializationBinder();

		public void BindToName(Type serializedType, out string assemblyName, out string typeName)
		{
			Binder.BindToName(serializedType, out assemblyName, out typeName);
		}

		public Type BindToType(string assemblyName, string typeName)
		{
			switch (typeName)
			{
				case "LanveDor.Proxy.RewriteResponseStatusRule":
				case "LanveDor.Proxy.RewriteResponseBodyRule":
					break;
				default:
					return null;
			}

			return Binder.BindToType(assemblyName, typeName);
		}
	}
}
