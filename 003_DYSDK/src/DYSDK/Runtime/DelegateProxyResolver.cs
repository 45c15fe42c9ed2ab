/*
 * Fills a type's static delegate fields at runtime by resolving metadata tokens in this assembly's
 * manifest module and binding each field to a method.
 */
using System;
using System.Reflection;

namespace DYSDK.Runtime
{
	internal class DelegateProxyResolver
	{
		internal static Module module;

		static DelegateProxyResolver()
		{
			module = typeof(DelegateProxyResolver).Assembly.ManifestModule;
		}

		internal static void ResolveDelegates(int typeToken)
		{
			// Adding 0x02000000 selects the TypeDef table, so typeToken is a row number.
			Type delegateType = module.ResolveType(0x02000000 + typeToken);
			foreach (FieldInfo field in delegateType.GetFields())
			{
				MethodInfo method = (MethodInfo)module.ResolveMethod(field.MetadataToken + 0x06000000);
				field.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(delegateType, method));
			}
		}

		internal delegate void ObjectCallback(object o);
	}
}
