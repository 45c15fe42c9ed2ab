using System;
using System.Reflection;

namespace DelegateBinding
{
	
	internal class DelegateFieldBinder
	{
		internal delegate void ObjectHandler(object o);

		internal static Module ManifestModule;

		static DelegateFieldBinder()
		{
			ManifestModule = typeof(DelegateFieldBinder).Assembly.ManifestModule;
		}

		/// <summary>
		/// typemdt is a row index in the TypeDef table. 0x02000000 gives the TypeDef token.
		/// </summary>
		internal static void BindDelegateFields(int typemdt)
		{
			Type type = ManifestModule.ResolveType(33554432 + typemdt);
			FieldInfo[] fields = type.GetFields();
			foreach (FieldInfo fieldInfo in fields)
			{
				// Adding 0x06000000 turns each field token into the MethodDef token with the same
				// row number.
				MethodInfo methodInfo = (MethodInfo)ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				Delegate handler = Delegate.CreateDelegate(type, methodInfo);
				fieldInfo.SetValue(null, handler);
			}
		}
	}
}
